/*
 * Applies the chosen blush when an object tagged "blush" enters this trigger. hand3 is hidden and
 * the collider is turned off. Half a second later the sprite fades in, the star effect may play,
 * and oldsprite gets the sprite at Listick_Main.blush_value. This object's sprite is then cleared
 * and its collider re-enabled.
 */
using UnityEngine;
using System.Collections;

public class blush1 : MonoBehaviour {

	public GameObject oldsprite;
	public Sprite[] newsprite;

	public static bool play_stars;
	public GameObject hand3;
    
	// Use this for initialization
	void Start () {
		play_stars = true;
	}

	public void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "blush") {
			hand3.SetActive (false);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			StartCoroutine (wait_alpha (0.5f));
			play_stars = true;

		}


	}
	IEnumerator wait_alpha(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);
		// Alpha rises by the growing i once a second, reading 0, 0.1, 0.3, 0.6 and 1.0 after five
		// steps, and the loop runs for roughly ten seconds.
		for (float i = 0; i < 1f; i+=0.1f) {
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.gameObject.GetComponent<SpriteRenderer>().color.a+i);
            yield return new WaitForSeconds(1f);
		}

		// play_stars is static, so the stars play once for all blush instances until a trigger sets it
		// again.
		if (play_stars == true) {
			GameObject.Find("VfxStarsFourPointsColor").GetComponent<ParticleSystem>().Play ();
			play_stars = false;
		}
        
        oldsprite.GetComponent<SpriteRenderer>().sprite = newsprite[Listick_Main.blush_value];
       
        this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);                                         
        this.gameObject.GetComponent<BoxCollider>().enabled = true;
	}
}
