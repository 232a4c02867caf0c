/*
 * Holds only atk, the damage one hit carries.
 */
using UnityEngine;

public class Missile : MonoBehaviour {
	public int atk;
}
