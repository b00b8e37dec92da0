/*
 * Paints one lip tile when an object tagged lipstick enters its trigger, and marks lip_done for
 * Listick_Main. All tiles share one counter; at 116 hits the base lip sprite switches to the
 * chosen colour.
 */
using UnityEngine;

public class lipstick : MonoBehaviour {
	public static int sprite_switch;
	public GameObject oldsprite;
	public Sprite[] newsprite;
	public GameObject hand1;
	void  Start (){
		sprite_switch = 0;

		}
	public void  OnTriggerEnter ( Collider col  )  {
		if ( col.gameObject.tag == "lipstick")
		{
			hand1.SetActive (false);


			sprite_switch++;
			print (sprite_switch);

			gameObject.GetComponent<SpriteMask>().enabled=true;
			
			gameObject.GetComponent<BoxCollider>().enabled=false;
			Listick_Main.lip_done = true;
			
			// Uses ==, so the swap happens once per 116 hits, and then the counter starts again
			// from zero.
			if(sprite_switch==116){

			
				oldsprite.GetComponent<SpriteRenderer>().sprite  = newsprite [Listick_Main.lip_value];
				GameObject.Find ("VfxStarsFourPointsColor").GetComponent<ParticleSystem> ().Play ();
				sprite_switch = 0;


					}

		}


	}
}
