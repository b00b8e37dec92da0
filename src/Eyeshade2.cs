/*
 * Fades an eye-shadow overlay in when an object tagged eyeshade enters its trigger, then copies
 * the chosen shade onto the face. OnTriggerEnter hides the hint hand and disables the collider so
 * a fade cannot restart midway. wait_alpha then sets the base sprite from
 * Listick_Main.eyeshade_value, clears the overlay and re-arms the collider.
 */
using UnityEngine;
using System.Collections;

public class Eyeshade2 : MonoBehaviour {
	public GameObject oldsprite;

	public Sprite[] newsprite;
	
	public static bool play_stars;
	public GameObject hand2;
	void  Start (){

		play_stars = true;
}
	
	public void  OnTriggerEnter ( Collider col  )  {
		if ( col.gameObject.tag == "eyeshade")
		{

			hand2.SetActive (false);
			gameObject.GetComponent<BoxCollider>().enabled=false;
			StartCoroutine ( wait_alpha ( 0.5f ));

			play_stars = true;
		}
}
	

	IEnumerator wait_alpha (float WaitTime ){

	
		yield return new WaitForSeconds ( WaitTime );




		// Alpha grows by the rising i after each one-second wait, so starting at alpha 0 it reads
		// 0, 0.1, 0.3, 0.6, 1.0 over the first five steps.
		for (float i = 0; i < 1; i +=0.1f) { 
			gameObject.GetComponent<SpriteRenderer>().color= new Color(1,1,1,gameObject.GetComponent<SpriteRenderer>().color.a+i);

			yield return new WaitForSeconds(1); 
		}

		// play_stars is static and shared, so the stars burst plays at most once per fade, no matter
		// how many overlays finish together.
		if (play_stars)
		{
			GameObject.Find ("VfxStarsFourPointsColor").GetComponent<ParticleSystem> ().Play ();
			play_stars = false;

		}
		
		oldsprite.GetComponent<SpriteRenderer>().sprite  = newsprite [Listick_Main.eyeshade_value];
		
		gameObject.GetComponent<SpriteRenderer>().color= new Color(1,1,1,0);
		gameObject.GetComponent<BoxCollider>().enabled=true;
		
		
	}
}
