/*
 * Holds the chosen side in select, reachable through the static me.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static GameManager me;
	public int select = 1;//1 - human 2 - orc

	void Awake () {
		me = this;
	}
}
