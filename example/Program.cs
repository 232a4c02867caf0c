// The start: does the engine's part, laying out the scene with blank placeholder prefabs, and plays.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class Program {
	public static void scene () {
		GameObject sprite = new GameObject ("sprite");
		// The renderer sits on a child object, so copies of this template carry it along with the
		// children.
		new GameObject ("SpriteRenderer").AddComponent<SpriteRenderer> ().transform.parent = sprite.transform;
		// Templates live in Resources.assets by name; they are live scene objects too, so they
		// turn up in counts.
		Resources.assets["sprite"] = sprite;
		Resources.assets["Smoke"] = new GameObject ("Smoke");

		GameObject game = new GameObject ("Game");
		// With select 1, the tests expect hum0 to report player true and orc0 false.
		game.AddComponent<GameManager> ().select = 1;
		Easy easy = game.AddComponent<Easy> ();
		easy.son_craft = game.AddComponent<AudioSource> ();
		easy.text = game.AddComponent<Text> ();
		easy.text_build = game.AddComponent<Text> ();
		// The pad shares the Game object with Easy, so it is found later through
		// easy.GetComponent.
		game.AddComponent<control> ();

		Base home = new GameObject ("Base").AddComponent<Base> ();
		home.head = new GameObject ("head");
		home.Heal = new GameObject ("Heal");
		home.prefab_destroy = new GameObject ("boom");

		GameObject unit = new GameObject ("unit");
		foreach (string side in new[] { "hum", "orc" }) {
			for (int n = 0; n <= 9; n++) {
				// Names run hum0 to hum9 and orc0 to orc9, each tagged with its side and placed at
				// x equal to its number.
				GameObject house = new GameObject (side + n) { tag = side };
				house.transform.position = new Vector3 (n, 0, 0);
				house.AddComponent<Stat> ();
				Build b = house.AddComponent<Build> ();
				b.build = n;
				b.texture = new Sprite ();
				// Every house shares this one unit template.
				b.craft = unit;
				b.pos = house;
			}
		}
	}

	public static void run (float seconds) {
		// Frames are 0.25 s while the running total is below seconds, so run(5) makes 20 steps and
		// run(0.3) makes 2.
		for (float t = 0; t < seconds; t += 0.25f) MonoBehaviour.step (0.25f);
	}
	/// <summary>
	/// First throws when no active Build has that name, as after hum1 has been destroyed.
	/// </summary>
	public static Build building (string name) => Object.FindObjectsOfType<Build> ().First (b => b.gameObject.name == name);
	public static Missile missile (int atk) {
		Missile m = new GameObject ("missile").AddComponent<Missile> ();
		m.atk = atk;
		return m;
	}
	/// <summary>
	/// Every GameObject has a Transform, so this counts live objects by name, templates included;
	/// that is why Smoke, unit and boom counts subtract one.
	/// </summary>
	public static int count (string name) => Object.FindObjectsOfType<Transform> ().Count (t => t.gameObject.name == name);

	public static void Main () {
		scene ();
		// One frame lets Start run on every behaviour before values are read.
		run (0.25f);
		Easy easy = Easy.me;
		Build hum = building ("hum0"), orc = building ("orc0");
		Console.WriteLine ($"placed: life {hum.stat.life}/{building ("hum9").stat.life}, smokes {count ("Smoke") - 1}, player {hum.player}/{orc.player}");
		hum.OnDeal ();
		run (5);
		Console.WriteLine ($"5 s on: ready {orc.ready}, icon {hum.obj.activeSelf}/{orc.obj.activeSelf}");
		foreach (Build b in Object.FindObjectsOfType<Build> ()) b.build_now ();
		Console.WriteLine ($"collected: {easy.text.text}; ryou gold {easy.ryou.gold}; units {count ("unit") - 1}");
		// hum1 starts at 50 life in the tests, so three 20-point missiles bring it down.
		Build target = building ("hum1");
		while (target.stat.life > 0) target.takedmg (missile (20));
		// One step lets the pending Destroys fall due.
		run (0.25f);
		Console.WriteLine ($"hum1 fell: {easy.text_build.text}, missiles {count ("missile")}, hum1 {count ("hum1")}");
		Base home = Object.FindObjectsOfType<Base> ()[0];
		// Hits go on past the end of the match, printing life, score and spawned booms each time.
		while (home.life > -300) {
			home.takedmg (missile (300));
			Console.WriteLine ($"base hit: life {home.life}, score {easy.score}, end {easy.end}, booms {count ("boom") - 1}");
		}
		run (2);
		home.repair ();
		Console.WriteLine ($"2 s on: booms {count ("boom") - 1}, head y {home.head.transform.eulerAngles.y} at {Time.time} s; repaired: life {home.life}, Heal {home.Heal.activeSelf}");
		control pad = easy.GetComponent<control> ();
		foreach (string key in new[] { "haut", "droite", "bas", "-haut", "-droite", "-next" }) {
			// A leading minus means release, so "-next" releases "next".
			if (key[0] == '-') EasyButton.release (key.Substring (1)); else EasyButton.hold (key);
			Console.WriteLine ($"{key}: axes {pad.vertical}/{pad.horizontal}, level {Application.loadedLevelName}, Game {count ("Game")}");
		}
	}
}
