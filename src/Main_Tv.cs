/*
 * Plays a timed TV scene. Start stretches the tk2d camera to fit, shows a bottom banner and starts
 * two coroutines in the same frame. One shows the callout and sound at 1s. The other starts the
 * camera animation at 4s, then zooms and pans the background and brings in the doll and a pulsing
 * remote. Remote_btn shows the pictures and a pulsing back button; BackTo_Selection plays a hit
 * effect, stores "tv" as 1 and loads the loading scene a second later.
 */
using UnityEngine;
using System.Collections;

public class Main_Tv : MonoBehaviour {

 public GameObject camera_mov;
 public GameObject doll;
 public GameObject bg;
 public GameObject pics;
 public GameObject callout;

	void Start () {

		GameObject.Find ("tk2dCamera").GetComponent <tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);

		StartCoroutine(Camera_Move(4.0f));
		StartCoroutine(Wait_CallOut(1.0f));
		
		
	}

	IEnumerator Camera_Move(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);

			camera_mov.GetComponent<Animator>().enabled = true;

		yield return new WaitForSeconds(13.0f);

		// Each wait below is a little longer than the tween before it (for example 2.2s after a
		// 2.0s move), so each bg tween ends before the next starts; counted from Start, the doll
		// moves at 4+13+2.5+2.2+4.2+2.5+3.5 = 31.9s.
		iTween.ScaleTo(bg,iTween.Hash("x",1.23f, "y",1.23f, "islocal",true, "easetype",iTween.EaseType.linear, "time",1.5f));

		yield return new WaitForSeconds(2.5f);
		
		iTween.MoveTo(bg,iTween.Hash("x",1f, "islocal",true, "easetype",iTween.EaseType.linear, "time",2.0f));
		yield return new WaitForSeconds(2.2f);
		
		// Moving from x 1 to -1 covers twice the distance of the 2s moves, so 4s keeps the pan
		// speed the same.
		iTween.MoveTo(bg,iTween.Hash("x",-1f, "islocal",true, "easetype",iTween.EaseType.linear, "time",4.0f));
		
		yield return new WaitForSeconds(4.2f);
		
		iTween.MoveTo(bg,iTween.Hash("x",0f, "islocal",true, "easetype",iTween.EaseType.linear, "time",2.0f));
		
		yield return new WaitForSeconds(2.5f);

		iTween.ScaleTo(bg,iTween.Hash("x",1f, "y",1f, "islocal",true, "easetype",iTween.EaseType.linear, "time",1.5f));
		yield return new WaitForSeconds(3.5f);
		iTween.MoveTo(doll,iTween.Hash("x",-1.23f, "y",-1.186014f, "islocal",true, "easetype",iTween.EaseType.linear, "time",1.5f));
		
		
		iTween.MoveTo(GameObject.Find("remote"),iTween.Hash("x",3.36f, "y",-2.35f, "islocal",true, "easetype",iTween.EaseType.easeInBounce, "time",1.0f));
		// With pingPong, this pulse repeats until the tween is stopped.
		iTween.ScaleTo(GameObject.Find("remote"),iTween.Hash("x",0.6f, "y",0.6f, "islocal",true,"looptype", iTween.LoopType.pingPong,  "easetype",iTween.EaseType.linear, "time",1.0f));

		   
		
	}

	public void Remote_btn()
	{
		pics.SetActive (true);
		iTween.MoveTo(GameObject.Find("back"),iTween.Hash("x",-3.89f, "y",-2.35f, "islocal",true, "easetype",iTween.EaseType.easeInBounce, "time",1.0f));
		iTween.ScaleTo(GameObject.Find("back"),iTween.Hash("x",0.6f, "y",0.6f, "islocal",true,"looptype", iTween.LoopType.pingPong,  "easetype",iTween.EaseType.linear, "time",1.0f));
	}

	IEnumerator Wait_CallOut(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		GameObject.Find("tv sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(callout,iTween.Hash("y",2.21f, "islocal",true, "easetype",iTween.EaseType.easeOutBounce, "time", 1.5f));
		
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("bg_sound").GetComponent<AudioSource>().volume = 1.0f;
		
		iTween.MoveTo(callout,iTween.Hash("x",15f, "islocal",true, "easetype",iTween.EaseType.easeInBack, "time", 1.5f));
		
	
		
	}

	void BackTo_Selection()
	{
		// The 1s delay in BackTo lets the Hit_03 particles play at the back button before the
		// scene changes.
		StartCoroutine(BackTo(1.0f));
		GameObject.Find("Hit_03").gameObject.transform.position= GameObject.Find("back").transform.position;
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		PlayerPrefs.SetInt("tv",1);

	}

	IEnumerator BackTo(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		
		LoadingScene.SceneNumber = 1;
		Application.LoadLevel ("LoadingScene");
	}
}
