/*
 * Removes one pimple when the object named pimple_remove enters its trigger. Each hit plays the
 * tool and eyebrow animations, then 0.3 s later plays this pimple's own animation and deactivates
 * it a second after that. The fourth removal across all pimples shows the last lip sprite, brings
 * in the back button and stores spa as 1.
 */
using UnityEngine;

public class Pimple_Remove : MonoBehaviour {
	/// <summary>
	/// Static, so every pimple instance shares one tally.
	/// </summary>
	public static int count;
	public GameObject closeeyes; 
	public GameObject lip; 
	public GameObject lip2; 
	public GameObject lip3; 

	void Start () {
				count = 0;

		}

	public void  OnTriggerEnter ( Collider col  )  {
		
		if ( col.gameObject.name == "pimple_remove")
		{
			
			
			
			// The collider goes off so that this pimple counts only once before it is hidden.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			lip.SetActive(false);
			lip2.SetActive(true);
			
			

			GameObject.Find ("pimple_remove").GetComponent<Animator>().enabled=true;
			GameObject.Find ("pimple_sound").GetComponent<AudioSource>().Play();

			GameObject.Find ("eyebrows").GetComponent<Animator>().enabled=true;
			closeeyes.SetActive(true);
			count ++;
			
			
			
			
			
			print (count);
			// Runs even on the fourth removal, so the last pimple still plays out and hides
			// itself.
			Invoke("trueanimate",0.3f);
			if(count >=4){
				
				count = 0;
				lip2.SetActive(false);
				lip3.SetActive(true);
				
				
				iTween.MoveTo(GameObject.Find("back"),iTween.Hash ("x",2.931004f,"islocal" , true , "easetype" , iTween.EaseType.easeInBounce ,"time", 1f));

				// Selction_Scene treats a value of 1 as a finished room and dims the spa button.
				PlayerPrefs.SetInt("spa",1);
				
				
				
			}
			
			
			
			
		}
	}
	
	void trueanimate(){
		gameObject.GetComponent<Animator>().enabled=true;
			
			GameObject.Find ("pimple_remove").GetComponent<Animator>().enabled=false;
		GameObject.Find ("pimple_sound").GetComponent<AudioSource>().Stop();
		GameObject.Find ("eyebrows").GetComponent<Animator>().enabled=false;
		closeeyes.SetActive(false);
		Invoke("wait_false",1f);
	}
	void   wait_false(){
		
		gameObject.SetActive(false);
		
	}
}
