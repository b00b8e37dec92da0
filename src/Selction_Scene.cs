/*
 * Runs the room selection screen, whose buttons each lead to one activity scene through
 * LoadingScene. Start reads the bed, spa, tv and makeup keys from PlayerPrefs and dims and
 * disables each room whose key is 1. When all four are 1, every room is unlocked again and the
 * keys are set to 2. Each button handler plays the hit burst, shows its arrow and zooms the
 * background. After 3.5 seconds it stores a scene number and loads LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class Selction_Scene : MonoBehaviour {
	public GameObject bg_Scale;

	public GameObject butn_bed;
	public GameObject butn_spa;
	public GameObject butn_tv;
	public GameObject butn_makeup;

	
	public GameObject bedglow;
	public GameObject spaglow;
	public GameObject tvglow;
	public GameObject makeupglow;
	public ParticleSystem hit;
	public GameObject callout;

	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;
	public GameObject arrow4;
	
	void Start () {
		

		
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode=tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);

		// This all-finished check has to run before the per-room checks below. If it ran after
		// them, every button would already be dimmed and disabled before being turned back on.
		if (PlayerPrefs.GetInt ("bed") == 1 && PlayerPrefs.GetInt ("spa") == 1 && PlayerPrefs.GetInt ("tv") == 1 && PlayerPrefs.GetInt ("makeup") == 1) {
			
			
			butn_bed.GetComponent<tk2dButton> ().enabled = true;
			butn_spa.GetComponent<tk2dButton> ().enabled = true;
			butn_tv.GetComponent<tk2dButton> ().enabled = true;
			butn_makeup.GetComponent<tk2dButton> ().enabled = true;
			
			butn_bed.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1f);
			butn_spa.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1f);
			butn_tv.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1f);
			butn_makeup.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1f);

			bedglow.SetActive(true);
			spaglow.SetActive(true);
			tvglow.SetActive(true);
			makeupglow.SetActive(true);

			
			// 2 is not 1, so the checks below leave every button lit, and a room has to be
			// finished again to get back to 1.
			PlayerPrefs.SetInt ("bed", 2);
			PlayerPrefs.SetInt ("spa", 2);
			PlayerPrefs.SetInt ("tv", 2);
			PlayerPrefs.SetInt ("makeup", 2);
			
		}
		
		
		

		
		
		
		// GetInt returns 0 for a missing key, so rooms not yet played stay enabled. A finished
		// room at full alpha 1 drops to 0.5 and loses its glow.
		if (PlayerPrefs.GetInt("bed") == 1) {
			butn_bed.GetComponent<tk2dButton> ().enabled = false;
			butn_bed.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, butn_bed.GetComponent<SpriteRenderer> ().color.a - 0.5f);
			bedglow.SetActive(false);
		}
		if (PlayerPrefs.GetInt("spa") == 1) {
			butn_spa.GetComponent<tk2dButton> ().enabled = false;
			butn_spa.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, butn_spa.GetComponent<SpriteRenderer> ().color.a - 0.5f);
			spaglow.SetActive(false);
		}
		if (PlayerPrefs.GetInt("tv") == 1) {
			butn_tv.GetComponent<tk2dButton> ().enabled = false;
			butn_tv.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, butn_tv.GetComponent<SpriteRenderer> ().color.a - 0.5f);
			tvglow.SetActive(false);
		}
		if (PlayerPrefs.GetInt("makeup") == 1) {
			butn_makeup.GetComponent<tk2dButton> ().enabled = false;
			butn_makeup.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, butn_makeup.GetComponent<SpriteRenderer> ().color.a - 0.5f);
			makeupglow.SetActive(false);
		}


		// The arrows stay hidden until a button is tapped, and only the tapped room's arrow is
		// shown.
		arrow1.SetActive (false);
		arrow2.SetActive (false);
		arrow3.SetActive (false);
		arrow4.SetActive (false);



		StartCoroutine ( Wait_CallOut ( 1f ));

	}
	
	/// <summary>
	/// Same timeline as on the makeup screen: the callout bounces in after one second, waits 2.5 s,
	/// then slides out to x 12 after bg_sound is raised to volume 1.
	/// </summary>
	IEnumerator Wait_CallOut (float WaitTime ){

		yield return new WaitForSeconds(WaitTime); 
		
		GameObject.Find ("room sound").GetComponent<AudioSource> ().Play ();
		
		iTween.MoveTo(callout ,iTween.Hash ("y", 2.21f ,"islocal" , true , "easetype" , iTween.EaseType.easeOutBounce ,"time", 1.5f));
		yield return new WaitForSeconds(2.5f); 
		
		GameObject.Find("bg_sound").GetComponent<AudioSource>().volume=1;
		
		iTween.MoveTo(callout ,iTween.Hash ("x", 12f,"islocal" , true , "easetype" , iTween.EaseType.easeInBack ,"time", 1.5f));
		
		
	}


	/// <summary>
	/// The 3.5 s delay outlasts the 2 s zoom to scale 1.2, so the zoom finishes before the load.
	/// The bed room uses scene number 6.
	/// </summary>
	public void  bed_btn (  ){
		arrow1.SetActive (true);

		
		hit.gameObject.transform.position = butn_bed.transform.position;
		hit.Play ();
		iTween.ScaleTo(bg_Scale,iTween.Hash ("x",1.2f,"y",1.2f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 2f));
		StartCoroutine ( LoadBedScene ( 3.5f ));
		
		
		
		
	}
	IEnumerator LoadBedScene (float waitTime ){
		yield return new WaitForSeconds ( waitTime );
		LoadingScene.SceneNumber=6;
		
		
		Application.LoadLevel ( "LoadingScene" );
	}
	
	
	
	
	
	/// <summary>
	/// Same sequence as bed_btn, using scene number 2.
	/// </summary>
	public void  spa_btn (  ){
		arrow2.SetActive (true);

		
		hit.gameObject.transform.position = butn_spa.transform.position;
		hit.Play ();
		iTween.ScaleTo(bg_Scale,iTween.Hash ("x",1.2f,"y",1.2f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 2f));
		StartCoroutine ( LoadSpaScene ( 3.5f ));
		
		
		
	}
	IEnumerator LoadSpaScene (float waitTime ){
		yield return new WaitForSeconds ( waitTime );
		LoadingScene.SceneNumber=2;
		
		
		Application.LoadLevel ( "LoadingScene" );
	}
	
	
	
	
	/// <summary>
	/// Same sequence as bed_btn, using scene number 5.
	/// </summary>
	public void  tv_btn (  ){
		arrow3.SetActive (true);

		
		hit.gameObject.transform.position = butn_tv.transform.position;
		hit.Play ();
		iTween.ScaleTo(bg_Scale,iTween.Hash ("x",1.2f,"y",1.2f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 2f));
		StartCoroutine ( LoadTvScene ( 3.5f ));
		
		
		
	}
	
	
	
	IEnumerator LoadTvScene (float waitTime ){
		yield return new WaitForSeconds ( waitTime );
		LoadingScene.SceneNumber=5;
		Application.LoadLevel ( "LoadingScene" );
	}
	
	
	
	
	/// <summary>
	/// Same sequence as bed_btn, using scene number 3.
	/// </summary>
	public void  makeup_btn (  ){
		arrow4.SetActive (true);
		
		hit.gameObject.transform.position = butn_makeup.transform.position;
		hit.Play ();
		iTween.ScaleTo(bg_Scale,iTween.Hash ("x",1.2f,"y",1.2f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 2f));
		StartCoroutine ( LoadMakeUpScene ( 3.5f ));
		
		
		
	}
	IEnumerator LoadMakeUpScene (float waitTime ){
		yield return new WaitForSeconds ( waitTime );
		LoadingScene.SceneNumber=3;
		
		Application.LoadLevel ( "LoadingScene" );
	}
	
	
}
