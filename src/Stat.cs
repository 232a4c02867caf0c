/*
 * Holds one life value, added to each house.
 */
using UnityEngine;

public class Stat : MonoBehaviour {
	public int life;
}
