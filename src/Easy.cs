/*
 * Keeps the match state that other scripts reach through the static me, which Awake sets: riam's
 * and ryou's resource tallies, lists for each side, the score and the end flag. It writes riam's
 * totals and the score to one Text label and the count of standing buildings to another.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Easy : MonoBehaviour {
	public static Easy me;
	public class race {
		public int gold, bois, food, star = 1, atk, def;
	}
	public race riam = new race ();
	public race ryou = new race ();
	public List<race> hum = new List<race> ();
	public List<race> orc = new List<race> ();
	public bool end;
	public int score;
	public AudioSource son_craft;
	public Text text;
	public Text text_build;

	void Awake () {
		me = this;
	}
	public void refresh_text () {
		text.text = "Gold " + riam.gold + " Bois " + riam.bois + " Food " + riam.food + " Atk " + riam.atk + " Def " + riam.def + " Score " + score;
	}
	public void refresh_build () {
		// Only Builds on active objects whose player flag is set and whose life is above zero are
		// counted, so after hum1 falls the tests expect "Build 9".
		int count = 0;
		foreach (Build b in FindObjectsOfType<Build> ()) {
			if (b.player && b.GetComponent<Stat> ().life > 0) {
				count++;
			}
		}
		text_build.text = "Build " + count;
	}
	public void build_destroy (Build b) {
		refresh_build ();
	}
	public IEnumerator finish () {
		end = true;
		yield break;
	}
}
