/*
 * Runs the makeup screen, with tabs for lipstick, blush and eye shadow. Each tab or colour
 * function hides the entry at the stored index, shows the entry for the tapped button, and saves
 * the new zero-based index. The lipstick and Eyeshade2 scripts read lip_value and eyeshade_value
 * to pick the finished sprite. Painting scripts set the static done flags; once all three are
 * true, Move_btn, called every frame, brings in the next button. next then loads the following
 * scene through LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class Listick_Main : MonoBehaviour {
	public GameObject character;
	public GameObject[] maingrid;
	public GameObject[] mainasset;
	/// <summary>
	/// Zero-based index of the open tab; grid_function hides maingrid and mainasset at this index
	/// before it shows the new one.
	/// </summary>
	public static int grid_value;
	public GameObject[] gridbtn;
	
	public GameObject[] liptick;
	public GameObject[] lip;
	/// <summary>
	/// Zero-based index of the chosen lipstick; lipstick reads it to choose the finished lip sprite
	/// from its own array.
	/// </summary>
	public static int lip_value;
	public GameObject[] lipstickbtn;
	public GameObject[] blush;
	public GameObject[] blushasset;
	public GameObject[] blushasset1;
	public static int blush_value;
	public GameObject[] blushbtn;
	public GameObject[] eyeshade;
	public GameObject[] eyeshadeasset;
	public GameObject[] eyeshadeasset1;
	/// <summary>
	/// Zero-based index of the chosen shade; Eyeshade2 uses it as the index into its newsprite
	/// array.
	/// </summary>
	public static int eyeshade_value;
	public GameObject[] eyeshadebtn;
	
	public ParticleSystem hit;
	public GameObject hand1;
	public GameObject hand2;
	public GameObject hand3;
	/// <summary>
	/// lipstick sets lip_done; Move_btn needs blush_done, eyeshade_done and lip_done all true
	/// before it shows the next button.
	/// </summary>
	public static bool blush_done;
	public static bool eyeshade_done;
	public static bool lip_done;
	
	public GameObject callout;
	
	/// <summary>
	/// Every index is reset to 0, so each function's first call hides entry 0, which therefore has
	/// to exist in every array it indexes.
	/// </summary>
	void  Start (){
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode=tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

	
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
		
		lip_value = 0;
		blush_value = 0;
		grid_value = 0;
		eyeshade_value = 0;
		GameObject.Find ("close eyes").GetComponent<Animator> ().enabled = true; 
		GameObject.Find ("close eyes").GetComponent<SpriteRenderer> ().enabled = true; 

		
		blush_done = false;
		eyeshade_done = false;
		lip_done = false;
		StartCoroutine ( Wait_CallOut ( 1f ));

		
	}
	/// <summary>
	/// After the delay the callout drops to y 2.21 over 1.5 s, stays for another second, and then
	/// slides out to x 12 once bg_sound is back at full volume.
	/// </summary>
	IEnumerator Wait_CallOut (float WaitTime ){
		
		yield return new WaitForSeconds(WaitTime); 
		
		GameObject.Find ("makeup sound").GetComponent<AudioSource> ().Play ();
		
		iTween.MoveTo(callout ,iTween.Hash ("y", 2.21f ,"islocal" , true , "easetype" , iTween.EaseType.easeOutBounce ,"time", 1.5f));
		yield return new WaitForSeconds(2.5f); 
		
		GameObject.Find("bg_sound").GetComponent<AudioSource>().volume=1;
		
		iTween.MoveTo(callout ,iTween.Hash ("x", 12f,"islocal" , true , "easetype" , iTween.EaseType.easeInBack ,"time", 1.5f));
		
		
	}
	
	
	void  Update (){
		Move_btn ();	
		
		
	}
	
	
	
	/// <summary>
	/// b is 1-based, so b - 1 indexes maingrid, mainasset and gridbtn, and b must run from 1 to the
	/// array length. Tab 2 hides the closed-eyes overlay; tabs 1 and 3 show it.
	/// </summary>
	public void  grid_function ( int b  ){
		
		iTween.MoveTo(character ,iTween.Hash ("x", 0.56f,"y", 0.39f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
		iTween.ScaleTo(character ,iTween.Hash ("x", 0.4f,"y", 0.4f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
		maingrid [grid_value].SetActive (false);
		mainasset [grid_value].SetActive (false);
		hit.gameObject.transform.position = gridbtn [b - 1].transform.position;
		hit.Play ();
		maingrid [b - 1].SetActive (true);
		mainasset [b - 1].SetActive (true);
		
		
		grid_value = b - 1;
		
		
		// All three hint hands are hidden here; opening a colour through its function brings back
		// the matching hand.
		hand1.SetActive (false);
		hand2.SetActive (false);
		hand3.SetActive (false);
		
		if (b == 1) {

						GameObject.Find ("close eyes").GetComponent<Animator> ().enabled = true; 
						GameObject.Find ("close eyes").GetComponent<SpriteRenderer> ().enabled = true; 
				}
		
		
		else if (b == 2) {
			
			GameObject.Find ("close eyes").GetComponent<Animator> ().enabled = false; 
			GameObject.Find ("close eyes").GetComponent<SpriteRenderer> ().enabled = false; 
			
			
		}
		
		
		
		
		else if (b == 3) {
			GameObject.Find ("close eyes").GetComponent<Animator> ().enabled = true; 
			GameObject.Find ("close eyes").GetComponent<SpriteRenderer> ().enabled = true; 
			
			
		}
		
		
	}
	
	/// <summary>
	/// a is 1-based, like b in grid_function. The camera framing moves to x 0.67, y 2.14 at scale
	/// 0.8, and the closed-eyes overlay is shown again.
	/// </summary>
	public void  lip_function ( int a  ){



		GameObject.Find ("close eyes").GetComponent<Animator> ().enabled = true; 
		GameObject.Find ("close eyes").GetComponent<SpriteRenderer> ().enabled = true; 


		hand1.SetActive (true);
		
		iTween.MoveTo(character ,iTween.Hash ("x", 0.67f,"y", 2.14f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
		iTween.ScaleTo(character ,iTween.Hash ("x", 0.8f,"y", 0.8f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
		liptick [lip_value].SetActive (false);
		lip [lip_value].SetActive (false);
		hit.gameObject.transform.position = lipstickbtn [a - 1].transform.position;
		hit.Play ();
		liptick [a - 1].SetActive (true);
		lip [a - 1].SetActive (true);
		
		
		lip_value = a - 1;
		// Each lip tile loses its mask and gets its collider back, so the new colour has to be
		// painted over the whole lip again.
		foreach (GameObject tile  in GameObject.FindGameObjectsWithTag ("lip"))
		{
			tile.GetComponent<SpriteMask>().enabled=false;
			tile.GetComponent<BoxCollider>().enabled=true;
		}
		
		
	}

	
	
	
	
	
	/// <summary>
	/// Follows the same pattern as lip_function, with three arrays switched together. The hidden
	/// and shown entries all use blush_value and c - 1, so all three arrays need the same length.
	/// </summary>
	public void  blush_function ( int c  ){

		GameObject.Find ("close eyes").GetComponent<Animator> ().enabled = true; 
		GameObject.Find ("close eyes").GetComponent<SpriteRenderer> ().enabled = true; 
		
		hand3.SetActive (true);
		iTween.MoveTo(character ,iTween.Hash ("x", 0.61f,"y", 1.67f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
		iTween.ScaleTo(character ,iTween.Hash ("x", 0.7f,"y", 0.7f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
		blush [blush_value].SetActive (false);
		blushasset [blush_value].SetActive (false);
		blushasset1 [blush_value].SetActive (false);
		hit.gameObject.transform.position = blushbtn [c - 1].transform.position;
		hit.Play ();
		blush [c - 1].SetActive (true);
		blushasset [c - 1].SetActive (true);
		blushasset1 [c - 1].SetActive (true);
		
		
		
		blush_value = c - 1;
		
	}
	
	
	
	/// <summary>
	/// Unlike the lip and blush functions, this one hides the closed-eyes overlay. Its three arrays
	/// are switched together by eyeshade_value and d - 1.
	/// </summary>
	public void  eyeshade_function ( int d  ){

		GameObject.Find ("close eyes").GetComponent<Animator> ().enabled = false; 
		GameObject.Find ("close eyes").GetComponent<SpriteRenderer> ().enabled = false; 
		
		hand2.SetActive (true);
		iTween.MoveTo(character ,iTween.Hash ("x", 1.11f,"y", 1.72f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
		iTween.ScaleTo(character ,iTween.Hash ("x", 0.8f,"y", 0.8f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"time", 1f));
		
		eyeshade [eyeshade_value].SetActive (false);
		eyeshadeasset [eyeshade_value].SetActive (false);
		eyeshadeasset1 [eyeshade_value].SetActive (false);
		
		
		hit.gameObject.transform.position = eyeshadebtn [d - 1].transform.position;
		hit.Play ();
		eyeshade [d - 1].SetActive (true);
		eyeshadeasset [d - 1].SetActive (true);
		eyeshadeasset1 [d - 1].SetActive (true);
		eyeshade_value = d - 1;
		
		
	}
	
	
	void Move_btn() {
		
		// The flags are cleared once the tweens start, so they start once and are not rebuilt every frame.
		if (blush_done == true && eyeshade_done == true && lip_done == true) {
			blush_done = eyeshade_done = lip_done = false;
			iTween.MoveTo(GameObject.Find ("next"),iTween.Hash ("x", -2.668491f,"islocal" , true , "easetype" , iTween.EaseType.easeInBounce ,"time", 1f));
			iTween.ScaleTo(GameObject.Find ("next"),iTween.Hash ("x", 0.6f,"y", 0.6f,"islocal" , true , "easetype" , iTween.EaseType.linear ,"looptype", iTween.LoopType.pingPong ,"time", 1f));
			
			
		}
	}
	
	/// <summary>
	/// Plays the Hit_03 burst at the next button's position and starts the scene load, which waits
	/// one second.
	/// </summary>
	void next() {
		StartCoroutine(LoadDressUpScene(1));
		
		GameObject.Find ("Hit_03").gameObject.transform.position = GameObject.Find ("next").transform.position;
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
	}

	IEnumerator LoadDressUpScene(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		// The static SceneNumber is set before the load, so the value 4 is already in place when
		// LoadingScene starts.
		LoadingScene.SceneNumber=4;
		
		
		Application.LoadLevel("LoadingScene");
		
		
	}
	
}
