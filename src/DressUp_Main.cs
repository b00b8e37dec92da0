/*
 * Drives the dress-up screen: tab buttons switch panels, and each of five item categories shows
 * one chosen option at a time. Each category keeps a static index of its visible option. A pick
 * hides that option, plays a particle burst at the pressed button, shows the new option, stores
 * its index and sets the category's istrue flag. After every pick Wait_Back checks whether all
 * five flags are set, and once they are it brings in and pulses the "back" object.
 * BackTo_Selection then records "makeup" in PlayerPrefs and loads the loading scene after a
 * second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DressUp_Main : MonoBehaviour {

    public ParticleSystem hit,hit1;
    public GameObject character;
    public GameObject[] main_grid, grid_btn;
    /// <summary>
    /// These indexes are static, so they survive a scene reload. Start therefore resets them to 0,
    /// and index 0 is the entry that the first pick in each category hides.
    /// </summary>
    public static int grid_value;
    public GameObject[] top, top_btn;
    public static int top_value;
    public GameObject[] bottom, bottom_btn;
    public static int bottom_value;
    public GameObject[] necless, necless_btn;
    public static int necless_Value;
    public GameObject[] earring, earring_btn;
    public static int earring_value;
    public GameObject[] crown, crown_btn;
    public static int crown_value;
    /// <summary>
    /// There is one flag per category, in the order top, bottom, necklace, earring, crown, and
    /// Wait_Back needs all five to be true.
    /// </summary>
    public bool istrue1, istrue2, istrue3, istrue4, istrue5;

	// Use this for initialization
	void Start () {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        grid_value=0;
        top_value=0;
        bottom_value=0;
        necless_Value=0;        
        earring_value=0;
        crown_value=0;
        istrue1=false;
        istrue2=false;
        istrue3=false;
        istrue4=false;
        istrue5=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

     /// <summary>
     /// The parameter a is 1-based: a of 3 hides main_grid[grid_value], shows main_grid[2] and
     /// stores 2. Panels 1 and 2 move the character to (-0.81, 0.87) at scale 0.35, and panels 3 to
     /// 5 move it to (-2.28, -2.62) at scale 0.9, each over one second.
     /// </summary>
     public void Grid_Fun(int a)
    {
        main_grid[grid_value].SetActive(false);
        hit.gameObject.transform.position = grid_btn[a - 1].transform.position;
        hit.Play();
        main_grid[a - 1].SetActive(true);
        grid_value = a-1;
        if (a == 1)
        {
            iTween.MoveTo(character, iTween.Hash("x", -0.81f, "y", 0.87f, "islocal", true, "easetype", iTween.EaseType.linear, "time",1f));
            iTween.ScaleTo(character, iTween.Hash("x", 0.35f, "y", 0.35f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        if (a == 2)
        {
            iTween.MoveTo(character, iTween.Hash("x", -0.81f, "y", 0.87f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            iTween.ScaleTo(character, iTween.Hash("x", 0.35f, "y",0.35f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        if (a == 3)
        {
            iTween.MoveTo(character, iTween.Hash("x", -2.28f, "y", -2.62f,"islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            iTween.ScaleTo(character, iTween.Hash("x", 0.9f, "y", 0.9f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        if (a == 4)
        {
            iTween.MoveTo(character, iTween.Hash("x", -2.28f, "y", -2.62f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            iTween.ScaleTo(character, iTween.Hash("x", 0.9f, "y", 0.9f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
        if (a == 5)
        {
            iTween.MoveTo(character, iTween.Hash("x", -2.28f, "y", -2.62f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
            iTween.ScaleTo(character, iTween.Hash("x", 0.9f, "y", 0.9f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 1f));
        }
    }

     /// <summary>
     /// Example: with top_value 0, calling Top_Fun(2) hides top[0], shows top[1] and sets top_value
     /// to 1, which the next pick hides. Picking the current option again hides it and shows it
     /// again.
     /// </summary>
     public void Top_Fun(int a)
     {
         istrue1 = true;
         top[top_value].SetActive(false);
         hit.gameObject.transform.position = top_btn[a - 1].transform.position;
         hit.Play();
         hit1.Play();
         top[a - 1].SetActive(true);
         top_value = a - 1;
         Wait_Back();
     }

     /// <summary>
     /// Hides the object named "top1 (1)" by disabling its SpriteRenderer, which leaves the object
     /// itself active.
     /// </summary>
     void back()
     {
         GameObject.Find("top1 (1)").GetComponent<SpriteRenderer>().enabled = false;
     }

     public void Bottom_Fun(int a)
     {
         istrue2 = true;
         bottom[bottom_value].SetActive(false);
         hit.gameObject.transform.position = bottom_btn[a - 1].transform.position;
         hit.Play();
         hit1.Play();
         bottom[a - 1].SetActive(true);
         bottom_value = a - 1;
         Wait_Back();
     }
     public void Necless_Fun(int a)
     {
         // The mask Animator is disabled, rebound and then re-enabled after the swap, so its
         // animation restarts from the default pose on every pick.
         GameObject.Find("neclace_mask").GetComponent<Animator>().enabled = false;
         GameObject.Find("neclace_mask").GetComponent<Animator>().Rebind();
         istrue3 = true;
         necless[necless_Value].SetActive(false);
         hit.gameObject.transform.position = necless_btn[a - 1].transform.position;
         hit.Play();
         hit1.Play();
         necless[a - 1].SetActive(true);
         necless_Value = a - 1;
         GameObject.Find("neclace_mask").GetComponent<Animator>().enabled = true;
         Wait_Back();
     }
     public void Earring_Fun(int a)
     {
         GameObject.Find("Earring_mask").GetComponent<Animator>().enabled = false;
         GameObject.Find("Earring_mask").GetComponent<Animator>().Rebind();
         istrue4 = true;
         earring[earring_value].SetActive(false);
         hit.gameObject.transform.position = earring_btn[a - 1].transform.position;
         hit.Play();
         hit1.Play();
         earring[a - 1].SetActive(true);
         earring_value = a - 1;
         GameObject.Find("Earring_mask").GetComponent<Animator>().enabled = true;
         Wait_Back();
     }
     public void Crown_Fun(int a)
     {
         GameObject.Find("crown_mask").GetComponent<Animator>().enabled = false;
         GameObject.Find("crown_mask").GetComponent<Animator>().Rebind();
         istrue5 = true;
         crown[crown_value].SetActive(false);
         hit.gameObject.transform.position = crown_btn[a - 1].transform.position;
         hit.Play();
         hit1.Play();
         crown[a - 1].SetActive(true);
         crown_value = a - 1;
         GameObject.Find("crown_mask").GetComponent<Animator>().enabled = true;
         Wait_Back();
     }

     /// <summary>
     /// This runs after every pick, so once all five flags are true, each further pick calls both
     /// tweens on "back" again.
     /// </summary>
     void Wait_Back()
     {
         if (istrue1  && istrue2 && istrue3 && istrue4 && istrue5)
         {
             iTween.MoveTo(GameObject.Find("back"), iTween.Hash("x",3.84f,"y",2.58f, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "time", 1f));
             iTween.ScaleTo(GameObject.Find("back"), iTween.Hash("x", 0.4f, "y", 0.4f, "islocal", true, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear, "time", 1f));
         }
     }

     /// <summary>
     /// The PlayerPrefs value is set at once, while the scene switch in BackTo waits one second
     /// before setting LoadingScene.SceneNumber to 1 and loading "LoadingScene".
     /// </summary>
     void BackTo_Selection()
     {
         StartCoroutine(BackTo(1f));
         GameObject.Find("Hit_03").gameObject.transform.position = GameObject.Find("back").transform.position;
         GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
         PlayerPrefs.SetInt("makeup", 1);
     }

     IEnumerator BackTo(float waitTime)
     {
         yield return new WaitForSeconds(waitTime);
         LoadingScene.SceneNumber = 1;
         Application.LoadLevel("LoadingScene");
     }
}
