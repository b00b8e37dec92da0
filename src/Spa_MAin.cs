/*
 * Drives a spa scene as a chain of tool buttons. Start pulses the soap button, and each handler
 * shows its tool, disables its own button collider so it fires once, fixes the button's scale and
 * stops its pulse. Saop_bubble and Water_drop enable the later buttons when their counters finish.
 * Update shows the pimple when face_masking raises its static flag. The two bowl handlers hide
 * eyes_off, show cucam and run a brush animation for 4.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class Spa_MAin : MonoBehaviour {

	public GameObject soap;
	public GameObject butn_soap;
	public GameObject shower;
	public GameObject buton_shower;
	public GameObject showerglow;
	public GameObject towel;
	public GameObject buton_towel;
	public GameObject bowel_btn;
	public GameObject lemon_brush;
	public GameObject bowel_btn1;
	public GameObject lemon_brush1;
	public GameObject pimple;
	public GameObject cucam;
	public GameObject eyes_off;
	public GameObject callout;


	void Start () {

		GameObject.Find ("tk2dCamera").GetComponent <tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);

		StartCoroutine(Wait_CallOut(1.0f));
		pimple.SetActive(false);
		iTween.ScaleTo(butn_soap,iTween.Hash("x",0.65f, "y",0.65f, "islocal",true, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong,"time", 1.0f));

	}


	IEnumerator Wait_CallOut(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		GameObject.Find("spa sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(callout,iTween.Hash("y",2.21f, "islocal",true, "easetype",iTween.EaseType.easeOutBounce, "time", 1.5f));

		yield return new WaitForSeconds(2.5f);
		GameObject.Find("bg_sound").GetComponent<AudioSource>().volume = 1.0f;

		iTween.MoveTo(callout,iTween.Hash("x",12f, "islocal",true, "easetype",iTween.EaseType.easeInBack, "time", 1.5f));

		
	}


	/// <summary>
	/// Clearing the flag back to 0 after acting means the pimple is switched on once each time the
	/// flag is set to 1.
	/// </summary>
	void Update () {

		if (face_masking. pimple_plus == 1) {

			pimple.SetActive (true);
			face_masking.pimple_plus = 0;
		}

	}

	public void soap_btn()
	{
		soap.SetActive (true);
		// Stopping a looping pulse would leave the button at whatever size it had reached, so a
		// fixed scale is set here.
		butn_soap.transform.localScale = new Vector3(0.78f,0.78f,0.78f);
		iTween.Stop(butn_soap);
		GameObject.Find ("soap-glow").SetActive (false);
		butn_soap.GetComponent<BoxCollider> ().enabled = false;

	}

	public void shower_btn()
	{
		shower.SetActive (true);
		buton_shower.GetComponent<BoxCollider> ().enabled = false;
		
		buton_shower.transform.localScale = new Vector3(0.9f,0.9f,0.9f);
		iTween.Stop(buton_shower);
		showerglow.SetActive (false);


	}
	public void Towel_btn()
	{
		towel.SetActive(true);
		buton_towel.GetComponent<BoxCollider>().enabled = false;

		buton_towel.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
		iTween.Stop(buton_towel);
		GameObject.Find ("towel-glow").SetActive (false);

	}


	public void bowel1(){
		
		eyes_off.GetComponent<Animator>().enabled = false;
		eyes_off.GetComponent<SpriteRenderer>().enabled = false;
		
		cucam.SetActive (true);
		bowel_btn.GetComponent<BoxCollider>().enabled = false;
		
		lemon_brush.GetComponent<Animator>().enabled = true;
		lemon_brush.GetComponent<BoxCollider>().enabled = true;
		bowel_btn.transform.localScale = new Vector3(0.76f,0.76f,0.76f);
		iTween.Stop(bowel_btn);
		
		// After 4.5s, wait_brush disables only the animator, so the brush keeps its collider
		// enabled.
		StartCoroutine(wait_brush(4.5f));
		
		
	}
	
	IEnumerator wait_brush(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		lemon_brush.GetComponent<Animator>().enabled = false;
	}
	
	/// <summary>
	/// Mirrors bowel1 for the second bowl, using bowel_btn1, lemon_brush1 and its own timer
	/// wait_brush1.
	/// </summary>
	public void bowel2(){
		
		eyes_off.GetComponent<Animator>().enabled = false;
		eyes_off.GetComponent<SpriteRenderer>().enabled = false;
		
		
		cucam.SetActive (true);
		bowel_btn1.GetComponent<BoxCollider>().enabled = false;
		
		lemon_brush1.GetComponent<Animator>().enabled = true;
		
		lemon_brush1.GetComponent<BoxCollider>().enabled = true;
		
		bowel_btn1.transform.localScale = new Vector3(0.76f,0.76f,0.76f);
		
		iTween.Stop(bowel_btn1);
		
		
		
		StartCoroutine(wait_brush1(4.5f));
		
		
	}
	
	IEnumerator wait_brush1(float WaitTime)
	{
		yield return new WaitForSeconds(WaitTime);
		lemon_brush1.GetComponent<Animator>().enabled = false;
	}

	void backto_selectiom()
	{
		// Waits 2s, then sets LoadingScene.SceneNumber to 1 before loading "LoadingScene".
		StartCoroutine(LoadScene(2.0f));
	}
	
	IEnumerator LoadScene(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		
		LoadingScene.SceneNumber = 1;
		Application.LoadLevel ("LoadingScene");
	}

}
