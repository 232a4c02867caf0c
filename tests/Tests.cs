/*
 * Runs xUnit checks on the example scene, rebuilt for each test by the constructor and then driven
 * by frames from Program.run and by EasyButton events. The tests share static state in the engine
 * and in Easy.me, so the assembly turns off parallel runs. Tuples let one assertion check several
 * related values.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts one frame into a fresh scene.
public class Tests {
	Easy easy;

	/// <summary>
	/// LoadLevel destroys every object and timer left by the last test; Awake sets Easy.me as the
	/// scene is built, and the step runs Start.
	/// </summary>
	public Tests () {
		Application.LoadLevel ("test");
		Program.scene ();
		Program.run (0.25f);
		easy = Easy.me;
	}

	[Fact]
	public void base_spins_takes_hits_ends_the_match_and_is_repaired () {
		Base home = Object.FindObjectsOfType<Base> ()[0];
		// run(10) is 40 steps, over which the head's y should grow by 50 while x reads 270.
		float y = home.head.transform.eulerAngles.y;
		Program.run (10);
		Assert.Equal (new Vector3 (270, y + 50, 0), home.head.transform.eulerAngles);
		home.takedmg (Program.missile (999));
		// 999 damage leaves life 1, so the base starts at 1000, and the score rises by the damage
		// dealt.
		Assert.Equal ((1, 999, false), (home.life, easy.score, easy.end));
		home.takedmg (Program.missile (1));
		// The last point ends the match: life 0, score 1000, and one boom besides the template.
		Assert.Equal ((0, 1000, true, 2), (home.life, easy.score, easy.end, Program.count ("boom")));
		Program.run (2);
		home.takedmg (Program.missile (5));
		// Two seconds on, the spawned boom is gone, and a hit after the end adds no score.
		Assert.Equal ((1000, 1), (easy.score, Program.count ("boom")));
		home.repair ();
		// Repair brings life back to 1000 and hides Heal.
		Assert.Equal ((1000, false), (home.life, home.Heal.activeSelf));
	}

	[Fact]
	public void buildings_are_placed_get_ready_and_pay_their_side () {
		Build gold = Program.building ("hum0"), theirs = Program.building ("orc0");
		// hum0 starts at 50 life and hum9 at 500.
		Assert.Equal ((50, 500, true, false), (gold.stat.life, Program.building ("hum9").stat.life, gold.player, theirs.player));
		// Each Build points iam at its side's list, shows its texture in the child renderer and
		// parents its icon under itself.
		Assert.Equal ((easy.hum, easy.orc, gold.texture, gold.transform), (gold.iam, theirs.iam, gold.sprite.sprite, gold.obj.transform.parent));
		Assert.Contains (Object.FindObjectsOfType<Transform> (), t => t.gameObject.name == "Smoke" && t.position.Equals (new Vector3 (3, 5, 0)));
		Assert.False (gold.obj.activeSelf);
		easy.riam.star = 3;
		gold.build_now ();
		Program.run (4.75f);
		// Collecting before the building is ready pays nothing; at 5 s it is still not ready, and
		// by 7.25 s it is.
		Assert.Equal ((0, false), (easy.riam.gold, gold.ready));
		Program.run (2.25f);
		Assert.Equal ((true, true, true, false), (gold.ready, gold.obj.activeSelf, theirs.ready, theirs.obj.activeSelf));
		theirs.build_now ();
		// Collecting the other side's building pays ryou, not riam, and plays no sound.
		Assert.Equal ((1, 0, false), (easy.ryou.gold, easy.riam.gold, easy.son_craft.isPlaying));
		foreach (Build b in Object.FindObjectsOfType<Build> ()) b.build_now ();
		Assert.Equal ((3, 3, 3, 1, 1, true), (easy.riam.gold, easy.riam.bois, easy.riam.food, easy.riam.atk, easy.riam.def, easy.son_craft.isPlaying));
		// With star at 3, each payment is 3; the count includes the unit template, so 7 means six
		// units, and the collected building drops back to not ready with its icon hidden.
		Assert.Equal ((7, false, false), (Program.count ("unit"), gold.ready, gold.obj.activeSelf));
		Assert.Equal (("Gold 3 Bois 3 Food 3 Atk 1 Def 1 Score 0", "Build 10"), (easy.text.text, easy.text_build.text));
		// Readiness returns between 4.75 s and 5 s after a collection.
		Program.run (4.75f);
		Assert.False (gold.ready);
		Program.run (0.25f);
		Assert.True (gold.ready);
		// Debug.Log prints to the console here, so swapping Console's writer captures what OnDeal
		// logs.
		System.IO.StringWriter log = new System.IO.StringWriter ();
		System.Console.SetOut (log);
		gold.OnDeal ();
		Assert.Equal ("tyep", log.ToString ().Trim ());
	}

	[Fact]
	public void a_building_falls_to_missiles () {
		Build target = Program.building ("hum1");
		target.takedmg (Program.missile (30));
		Program.run (0.25f);
		// 30 damage takes hum1 from 50 to 20, and the missile is gone after one step.
		Assert.Equal ((20, 0), (target.stat.life, Program.count ("missile")));
		target.takedmg (Program.missile (30));
		// The fatal hit updates the label at once, before the step that removes the building.
		Assert.Equal ("Build 9", easy.text_build.text);
		Program.run (0.25f);
		Assert.Equal ((0, 0), (Program.count ("hum1"), Program.count ("missile")));
	}

	[Fact]
	public void the_pad_sets_its_axes_and_loads_levels () {
		control pad = easy.GetComponent<control> ();
		// haut and bas set vertical to 1 and -1, gauche and droite set horizontal; the last key
		// held wins, and releasing either key of a pair zeroes that axis.
		EasyButton.hold ("haut");
		EasyButton.hold ("gauche");
		Assert.Equal ((1f, -1f), (pad.vertical, pad.horizontal));
		EasyButton.hold ("bas");
		EasyButton.hold ("droite");
		Assert.Equal ((-1f, 1f), (pad.vertical, pad.horizontal));
		EasyButton.release ("haut");
		EasyButton.release ("droite");
		Assert.Equal ((0f, 0f), (pad.vertical, pad.horizontal));
		// back loads Menu, which destroys the Game object too.
		EasyButton.release ("back");
		Assert.Equal (("Menu", 0), (Application.loadedLevelName, Program.count ("Game")));
		// The scene is rebuilt so that a live pad receives next.
		Program.scene ();
		EasyButton.release ("next");
		Assert.Equal ("level", Application.loadedLevelName);
	}

	[Fact]
	public void a_disabled_pad_changes_nothing () {
		control pad = easy.GetComponent<control> ();
		// With its object inactive, the pad's events change neither its axes nor the level.
		pad.gameObject.SetActive (false);
		EasyButton.hold ("haut");
		EasyButton.release ("next");
		Assert.Equal ((0f, "test"), (pad.vertical, Application.loadedLevelName));
	}
}
