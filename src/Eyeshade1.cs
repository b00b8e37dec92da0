/*
 * Applies the chosen eyeshade when an object tagged "eyeshade" enters this trigger. It hides hand2
 * and disables its own collider. Half a second later it fades its sprite in, may play a star
 * effect, and copies the chosen sprite onto oldsprite. It then clears its own sprite, re-enables
 * the collider and sets Listick_Main.eyeshade_done.
 */
using UnityEngine;
using System.Collections;

public class Eyeshade1 : MonoBehaviour {


	public GameObject oldsprite;
	public  Sprite[] newsprite;

	public static bool play_stars;
	public GameObject hand2;
    
	// Use this for initialization
	void Start () {
		play_stars = true;
	}

	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "eyeshade") {
			hand2.SetActive (false);
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			StartCoroutine (wait_alpha (0.5f));
			play_stars = true;
		}

	}

	IEnumerator wait_alpha(float WaitTime)
	{
		yield return new WaitForSeconds (WaitTime);
		// Each step adds the growing i to the current alpha, so starting from 0 the alpha reads 0,
		// 0.1, 0.3, 0.6 and 1.0 over the first five one-second steps. The loop keeps waiting for
		// roughly ten seconds in all.
		for (float i = 0; i < 1f; i+=0.1f) {
                this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.gameObject.GetComponent<SpriteRenderer>().color.a + i);
            yield return new WaitForSeconds(1f);
		}

		if (play_stars == true) {
			GameObject.Find("VfxStarsFourPointsColor").GetComponent<ParticleSystem>().Play ();
			play_stars = false;
		}
        

        // newsprite must have an entry at Listick_Main.eyeshade_value.
        oldsprite.GetComponent<SpriteRenderer>().sprite = newsprite[Listick_Main.eyeshade_value];
        this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        this.gameObject.GetComponent<BoxCollider>().enabled = true;        
        Listick_Main.eyeshade_done = true;
	}
}
