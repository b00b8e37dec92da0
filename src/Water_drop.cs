/*
 * Shows a drop when the shower touches it and fades it as the towel wipes it. towel_value, shared
 * by every drop, counts removed drops; at 8 the towel is put away, facedot is shown and bowl-1 is
 * enabled and pulsed.
 */
using UnityEngine;

public class Water_drop : MonoBehaviour {


	public static int towel_value;
	public GameObject facedot;

	void Start () {
	
		towel_value = 0;
	}

	public void OnTriggerEnter( Collider col  ) {
	
		if(col.gameObject.tag == "shower")
		{
			GetComponent<SpriteRenderer>().enabled = true;
		
		}
		else if(col.gameObject.tag == "towel")
		{
			// Each wipe takes 0.3 off alpha: from 1.0 it goes 0.7, 0.4, then 0.1, so the third
			// wipe removes the drop.
			GetComponent<SpriteRenderer>().color = new Color (1.0f, 1.0f, 1.0f, GetComponent<SpriteRenderer>().color.a - 0.3f);
			if(GetComponent<SpriteRenderer>().color.a < 0.3f)
			{
				towel_value ++;
			
				gameObject.SetActive(false);
				
			}
			if(towel_value == 8)
			{
				GameObject.Find("towel_sound").GetComponent<AudioSource>().Stop();
				
				GameObject.Find("towel-on-table").SetActive(false);
				facedot.SetActive(true);
				GameObject.Find("bowl-1").GetComponent<BoxCollider>().enabled = true;
				iTween.ScaleTo(GameObject.Find("bowl-1"),iTween.Hash("x",0.6f, "y",0.6f, "islocal",true, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"time", 1.0f));
				
			}

		}

	}
}
