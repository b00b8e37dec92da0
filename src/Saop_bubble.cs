/*
 * Counts bubbles touched first by the soap and then by the shower, with static counters shared by
 * every bubble. At 85 soaped bubbles the soap is put away and the shower button is enabled and
 * pulsed. At 85 rinsed bubbles the shower is put away and the towel button is enabled.
 */
using UnityEngine;

public class Saop_bubble: MonoBehaviour {

	public static int soap_plus;
	public static int shower_off;

	void Start () {

		soap_plus = 0;
		shower_off = 0;
	}


	public void OnTriggerEnter( Collider col  ) {

		if (col.gameObject.tag == "soap" ) {
		
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
			// Disabling this bubble's collider means it counts only once toward soap_plus.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			
			soap_plus++;
			if (soap_plus == 85) {

		    Destroy (GameObject.Find ("soap").GetComponent<Drag> ());
			GameObject.Find("soap").transform.localPosition =  new Vector3(2.77f ,-1.63f ,0.0f);
		    // This must come after the Find calls above, since GameObject.Find returns only active
		    // objects.
		    GameObject.Find ("soap").SetActive (false);
			GameObject.Find("soupp1").GetComponent<AudioSource>().Stop();

				foreach (GameObject go in GameObject.FindGameObjectsWithTag("soap"))
				{
					go.GetComponent<BoxCollider> ().enabled = true;
				}
				GameObject.Find("shower_BTN").GetComponent<BoxCollider>().enabled = true;
				iTween.ScaleTo(GameObject.Find("shower_BTN"),iTween.Hash("x",0.75f, "y",0.75f, "islocal",true, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"time", 1.0f));

			}

		}
		else if(col.gameObject.tag == "shower" ) {

			gameObject.SetActive(false);
			shower_off ++;
			if(shower_off == 85)
			{
				GameObject.Find("shower_1").transform.position = new Vector3(-3.55f ,-1.69f ,0.0f);
				GameObject.Find("shower_1").SetActive(false);
				GameObject.Find("shower_sound").GetComponent<AudioSource>().Stop();
				GameObject.Find("towel_btn").GetComponent<BoxCollider>().enabled = true;
				iTween.ScaleTo(GameObject.Find("towel_btn"),iTween.Hash("x",0.7f, "y",0.7f, "islocal",true, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"time", 1.0f));

			}
		
		}
		
	}
}
