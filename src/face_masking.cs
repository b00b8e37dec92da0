/*
 * Handles one face tile in the spa steps, with one instance per tile sharing static counters. A
 * lemon tool entering the trigger reveals the tile's mask, and the shower washes it off. Each tile
 * disables its collider after a hit, so it counts only once per pass. When the shared count
 * reaches the pass total, the finishing tile ends the step. It resets the counter, re-arms every
 * tile tagged lip and sets up the next tool.
 */
using UnityEngine;

public class face_masking : MonoBehaviour {
	/// <summary>
	/// Shared tile counter for the current pass. Every branch compares it with ==, so a step
	/// finishes only when exactly 262, 265 or 270 hits have been counted since the last reset.
	/// </summary>
	public static int lemon_plus;
	public GameObject lemonmask;
	public GameObject blackmask;
	public static int pimple_plus;
	/// <summary>
	/// Set when the lemon1 pass ends and used up by the next shower pass, which turns it into
	/// pimple_plus = 1.
	/// </summary>
	public static bool ispimple;
	public   GameObject gloweffect;
void 	Start () {
		
		lemon_plus = 0;
		pimple_plus=0;
		ispimple = false;
		
		
}
	
	
	public void  OnTriggerEnter ( Collider col  )  {
		if ( col.gameObject.tag == "lemon")
		{
			gameObject.GetComponent<SpriteMask>().enabled=true;
			
			gameObject.GetComponent<BoxCollider>().enabled=false;
			lemon_plus++;
			// On the 262nd tile, the lemon stops dragging and is parked, and the shower button
			// starts glowing and pulsing.
			if(lemon_plus==262)
			{
				
				GameObject.Find ("mask_Sound").GetComponent<AudioSource>().Stop();
				
				
				lemon_plus=0;
				
				
				Destroy (GameObject.Find("lemon").GetComponent<Drag>());
				GameObject.Find("lemon").transform.position = new Vector3(-0.68f,-1.99f,0);
				GameObject.Find("shower_BTN").GetComponent<BoxCollider>().enabled=true;
				
				
				
				
				gloweffect.SetActive(true);
				
				iTween.ScaleTo(GameObject.Find("shower_BTN"),iTween.Hash ("x",0.75f,"y",0.75f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"looptype", iTween.LoopType.pingPong ,"time", 1f));
				
				// Turns the mask on for every lip-tagged tile, so the whole face shows the paste,
				// and re-arms the colliders for the shower pass.
				foreach (GameObject patch  in GameObject.FindGameObjectsWithTag ("lip"))
				{
					patch.GetComponent<BoxCollider>().enabled=true;
					
					patch.GetComponent<SpriteMask>().enabled=true;
					
				}			
				
			}
		}
		
		else if ( col.gameObject.tag == "lemon1")
		{
			gameObject.GetComponent<SpriteMask>().enabled=true;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			lemon_plus++;
			// Same ending as the lemon pass, but for lemon2 at 265 tiles. It also sets ispimple
			// and hides the lemon2 props.
			if(lemon_plus==265)
			{
				
				GameObject.Find ("mask_Sound").GetComponent<AudioSource>().Stop();

				lemon_plus=0;

				
				Destroy (GameObject.Find("lemon2").GetComponent<Drag>());
				GameObject.Find("lemon2").transform.position = new Vector3(-0.68f,-1.99f,0);
				
				ispimple = true;
				gloweffect.SetActive(true);
				GameObject.Find("shower_BTN").GetComponent<BoxCollider>().enabled=true;
				iTween.ScaleTo(GameObject.Find("shower_BTN"),iTween.Hash ("x",0.75f,"y",0.75f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"looptype", iTween.LoopType.pingPong ,"time", 1f));
				
				foreach (GameObject patch  in GameObject.FindGameObjectsWithTag ("lip"))
				{
					patch.GetComponent<BoxCollider>().enabled=true;
					
					patch.GetComponent<SpriteMask>().enabled=true;
					
				}			
				
				GameObject.Find ("lemon-brush1").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find ("2-lemon11").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find ("front11").GetComponent<SpriteRenderer>().enabled=false;
				GameObject.Find ("bowel2").GetComponent<SpriteRenderer>().enabled=false;
				
				
			}
		}
		
		
		else if ( col.gameObject.tag == "shower")
		{
			lemon_plus++;
			gameObject.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<SpriteMask>().enabled=false;
			
			// On the 270th tile, the shower tools are hidden, the tiles are re-armed with masks
			// off for the next lemon pass, and bowel2 and lemon2 are brought in.
			if(lemon_plus==270)
			{
				
				GameObject.Find ("shower_sound").GetComponent<AudioSource>().Stop();
				
				
				lemon_plus=0;
				
				
				
				GameObject.Find ("shower_1").transform.position = new Vector3(-3.55f,-1.69f,0);
				GameObject.Find ("shower_1").SetActive(false);
				GameObject.Find("cucam").SetActive(false);
				GameObject.Find ("close eyes").GetComponent<Animator>().enabled=true;
				
				foreach (GameObject patch  in GameObject.FindGameObjectsWithTag ("lip"))
				{
					patch.GetComponent<BoxCollider>().enabled=true;

					patch.GetComponent<SpriteMask>().enabled=false;
					
				}
				
				iTween.MoveTo(GameObject.Find("bowl-1"),iTween.Hash ("x",-6.78f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
				
				iTween.MoveTo(GameObject.Find("lemon"),iTween.Hash ("x",-6.78f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
				
				iTween.MoveTo(GameObject.Find("bowel2"),iTween.Hash ("x",-2.54f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1.5f));
				iTween.MoveTo(GameObject.Find("lemon2"),iTween.Hash ("x",-0.68f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1.5f));
				iTween.ScaleTo(GameObject.Find("bowel2"),iTween.Hash ("x",0.6f,"y",0.6f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"looptype", iTween.LoopType.pingPong ,"time", 1f));
				lemonmask.SetActive(false);
				blackmask.SetActive(true);
				// This is only true after a lemon1 pass, so pimple_plus becomes 1 only when the
				// shower follows lemon2.
				if (ispimple == true)
				{
					pimple_plus = 1;
					ispimple = false;
					
					
					
					
					
				}
				
			}
			
			
			
		}
	}
}
