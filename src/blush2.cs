/*
 * Applies the blush in the same way as blush1 but keeps its own static play_stars flag, and at the
 * end it also sets Listick_Main.blush_done to true. On a "blush" trigger it hides hand3 and
 * disables its collider. Half a second later it fades its sprite in for roughly ten seconds before
 * swapping in the chosen sprite.
 */
using UnityEngine;
using System.Collections;

public class blush2 : MonoBehaviour {


	public GameObject oldsprite;
	public Sprite[] newsprite;

	/// <summary>
	/// This flag is static, so every blush2 instance shares it. Start and each trigger set it to
	/// true, and the first coroutine to finish plays the stars and clears it.
	/// </summary>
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
		for (float i = 0; i < 1f; i+=0.1f) {
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.gameObject.GetComponent<SpriteRenderer>().color.a +i);
            yield return new WaitForSeconds(1f);
		}

		if (play_stars == true) {
			GameObject.Find("VfxStarsFourPointsColor").GetComponent<ParticleSystem>().Play ();
			play_stars = false;
		}
        oldsprite.GetComponent<SpriteRenderer>().sprite = newsprite[Listick_Main.blush_value];
		this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        this.gameObject.GetComponent<BoxCollider>().enabled = true;
        Listick_Main.blush_done = true;
	} 
}
