/*
 * Tracks a base's life, spins its head, and on missile hits lowers life and adds score until the
 * game ends; repair restores life to 1000.
 */
using UnityEngine;

public class Base : MonoBehaviour {
	public GameObject head;
	public GameObject Heal;
	public int life = 1000;
	public GameObject prefab_destroy;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		head.transform.eulerAngles = new Vector3 (270, Time.time * 5, 0);
	}
	public void repair(){
		Heal.SetActive (false);
		life = 1000;
	}
	public void takedmg(Missile missile){
		life -= missile.atk;
		if (!Easy.me.end) {
			Easy.me.score += missile.atk;
		}
		// True only on the hit that crosses zero: life 30 and atk 50 gives -20, and -20+50 > 0, so
		// later hits don't trigger this again.
		if (life <= 0 && life + missile.atk > 0) {
			Easy.me.StartCoroutine ("finish");
			if( prefab_destroy != null){
				GameObject expo = Instantiate(prefab_destroy,this.gameObject.transform.position,this.gameObject.transform.rotation) as GameObject;
				Destroy (expo, 2);
			}
		}
	}
}
