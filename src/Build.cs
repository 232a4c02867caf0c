/*
 * Runs one production building. Start sets its life, spawns smoke and a hidden child sprite,
 * decides ownership, and starts a 5-second timer. Each tick, craft_now marks the building ready
 * and shows the sprite for the player's buildings. build_now then applies the effect chosen by
 * build, hides the sprite and restarts the timer. Missile hits lower stat.life until the building
 * is reported to Easy and destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
public class Build : MonoBehaviour {
	public SpriteRenderer sprite;
	public Sprite texture;
	public GameObject obj;
	public int build = 0;//0 - money 1- boi 2- food 3-fighter 4-arrow 5- spear 6 - awm 7 - asm 8 - wizard
	public GameObject craft;
	public GameObject pos;
	public GameObject build_sfx;

	public List<Easy.race> iam;

	public Stat stat;
	public bool player = false;
	public bool ready = false;
	// Use this for initialization
	void Start () {
		stat = GetComponent<Stat> ();
		stat.life = 50;
		if (build == 9 ) {
			stat.life = 500;
		}
		build_sfx = Resources.Load("Smoke") as GameObject;

		Instantiate(build_sfx,new Vector3(this.transform.position.x,5,this.transform.position.z),Quaternion.identity);
		// The loaded prefab must have a child named SpriteRenderer, or the lookup on the next line
		// fails.
		obj = Instantiate(Resources.Load("sprite"), transform.position, Quaternion.identity) as GameObject;
			sprite = obj.transform.Find("SpriteRenderer").GetComponent<SpriteRenderer>();
		sprite.sprite = texture;
		obj.transform.parent = this.transform;
		obj.SetActive (false);
		InvokeRepeating ("craft_now", 5, 5);
		if (this.gameObject.tag == "hum") {
			iam = Easy.me.hum;
		} else if( this.gameObject.tag == "orc"){
			iam = Easy.me.orc;
		}

		// Select 1 makes hum buildings the player's and select 2 makes orc ones the player's; any
		// other value keeps the player value already set.
		if (GameManager.me.select == 1) {
			if (this.gameObject.tag == "hum") {
				player = true; 
			} else {
				player = false;
			}

		}else if (GameManager.me.select == 2) {
			if (this.gameObject.tag == "orc") {
				player = true; 
			}else {
				player = false;
			}

		} 
}
	void refresh ()
	{
		
	}
	public void build_now ()
	{
		if (ready) {

			// Player-owned buildings credit riam and play the craft sound, while others credit
			// ryou; resource codes add star, and codes 6 and 7 add one.
			if (build == 0) {
				if (player) {
					Easy.me.riam.gold += Easy.me.riam.star;
					Debug.Log ("Money");
					Easy.me.son_craft.Play ();
				} else if ( !player ) {
					Easy.me.ryou.gold += Easy.me.ryou.star;
				}

			} else if (build == 1) {
				if(player){ Easy.me.riam.bois += Easy.me.riam.star;Easy.me.son_craft.Play();} else if( !player ){ Easy.me.ryou.bois += Easy.me.ryou.star;}

			} else if (build == 2) {
				if(player){ Easy.me.riam.food += Easy.me.riam.star;Easy.me.son_craft.Play();} else if( !player ){ Easy.me.ryou.food += Easy.me.ryou.star;}
			} else if (build == 3) {
				// Codes 3 to 5 spawn the craft prefab at pos, so both must be assigned.
				Instantiate (craft, pos.transform.position, Quaternion.identity);
			} else if (build == 4) {
				Instantiate (craft, pos.transform.position, Quaternion.identity);
			} else if (build == 5) {
				Instantiate (craft, pos.transform.position, Quaternion.identity);
			} else if (build == 6) {
				if(player){ Easy.me.riam.atk ++;Easy.me.son_craft.Play();} else if( !player ){ Easy.me.ryou.atk++;}
			} else if (build == 7) {
				if(player){ Easy.me.riam.def ++;Easy.me.son_craft.Play();} else if( !player ){ Easy.me.ryou.def++;}
			}
			ready = false;
			// Restarting the timer makes the next ready state come five seconds after use rather
			// than on the old schedule.
			CancelInvoke ("craft_now");
			InvokeRepeating ("craft_now", 5, 5);
			obj.SetActive (false);
			Easy.me.refresh_text ();
			Easy.me.refresh_build ();
		}
	
	}
	void craft_now ()
	{
		ready = true;
		// ready is set for every building, so non-player buildings can be used too; only the
		// sprite cue is player-only.
		if (player) {

		if (build == 0) {
			obj.SetActive (true);
		} else if (build == 1) {
			obj.SetActive (true);
		} else if (build == 2) {
			obj.SetActive (true);
		} else if (build == 3) {
			obj.SetActive (true);
		} else if (build == 4) {
			obj.SetActive (true);
		} else if (build == 5) {
			obj.SetActive (true);
		} else if (build == 6) {
			obj.SetActive (true);
		} else if (build == 7) {
			obj.SetActive (true);
		} else if (build == 8) {
			obj.SetActive (true);
		} else if (build == 9) {
			obj.SetActive (true);
		}		
		
		}
	}

	public void takedmg(Missile missile){
		Debug.Log (" Build Take Dmg");
		Destroy (missile.gameObject);
		stat.life-=missile.atk;
		if (stat.life <= 0) {
			// Easy is told before the object is destroyed.
			Easy.me.build_destroy (this);
			Destroy (this.gameObject);
		}
	}
	public void OnDeal(){
		Debug.Log ("tyep");
	}
	public bool cost ()
	{
		return false;
	}


	// Update is called once per frame
	void Update () {
		
	}
}
