/*
 * Drives the room decoration screen: a main menu of category buttons opens one panel at a time,
 * and each of eight categories shows a chosen item. Each pick plays two particle systems at the
 * pressed button, swaps the visible item using a static index and sets that category's istrue
 * flag. back() runs after every pick, and once all eight flags are set it drops in and pulses the
 * "back" object. Back_Fun then stores "bed" in PlayerPrefs and loads the loading scene after one
 * second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Main_bg : MonoBehaviour {

    public ParticleSystem hit, hit1;
    public GameObject[] main_grid, grid_btn;
    /// <summary>
    /// current keeps the 1-based panel number from the last Main_Fun call. grid_value keeps the
    /// 0-based index of the panel that Cross_Fun closes.
    /// </summary>
    public static int grid_value, current;
    public GameObject main, cross;
    public GameObject point;

    public GameObject[] bg, bg_btn;
    public static int bg_value;

    public GameObject[] bg_texture, bg_textbtn;
    public static int bg_textvalue;

    public GameObject[] bookrack, bookrackbtn;
    public static int bookrack_value;

    public GameObject[] sofa, sofa_btn;
    public static int sofa_value;

    public GameObject[] carpet, Carpet_btn;
    public static int Carpet_value;

    public GameObject[] fans, fansbtn;
    public static int fan_value;

    public GameObject[] bed, bed_btn;
    public static int bed_value;

    public GameObject[] Toys, toy_btn;
    public static int toy_value;

    /// <summary>
    /// These flags are set by Bg_Fun through Toy_Fun in declaration order, one flag per method, and
    /// back() needs all eight to be true.
    /// </summary>
    public bool istrue1, istrue2, istrue3, istrue4, istrue5, istrue6, istrue7, istrue8;

	// Use this for initialization
	void Start () {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        // These fields are static and outlive a scene reload, so Start resets every index to 0 and
        // clears the flags each time the screen opens.
        bg_value = 0;
        bg_textvalue = 0;
        bookrack_value = 0;
        sofa_value = 0;
        Carpet_value = 0;
        fan_value = 0;
        bed_value = 0;
        grid_value = 0;
        toy_value = 0;
        istrue1 = false;
        istrue2 = false;
        istrue3 = false;
        istrue4 = false;
        istrue5 = false;
        istrue6 = false;
        istrue7 = false;
        istrue8 = false;
	}

    /// <summary>
    /// Example: with grid_value 0, Main_Fun(3) hides main_grid[0], shows main_grid[2] and sets
    /// current to 3 and grid_value to 2. It also hides the main menu and shows the cross button.
    /// </summary>
    public void Main_Fun(int a)
    {
        main_grid[grid_value].SetActive(false);
        hit.gameObject.transform.position = grid_btn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        current = a;
        main_grid[a-1].SetActive(true);
        grid_value = a - 1;
        cross.SetActive(true);
        main.SetActive(false);
    }
    /// <summary>
    /// Closes whichever panel grid_value points at and brings the main menu back, leaving the item
    /// choices as they are.
    /// </summary>
    public void Cross_Fun()
    {
        main_grid[grid_value].SetActive(false);
        main.SetActive(true);
        cross.SetActive(false);
    }
    /// <summary>
    /// The parameter a is 1-based: Bg_Fun(2) hides bg[bg_value], shows bg[1] and stores 1, so the
    /// next pick hides bg[1].
    /// </summary>
    public void Bg_Fun(int a)
    {
        istrue1 = true;
        bg[bg_value].SetActive(false);
        hit.gameObject.transform.position = bg_btn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        bg[a - 1].SetActive(true);
        bg_value = a - 1;
        back();
    }
    public void Bg_TextFun(int a)
    {
        istrue2 = true;
        bg_texture[bg_textvalue].SetActive(false);
        hit.gameObject.transform.position = bg_textbtn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        bg_texture[a - 1].SetActive(true);
        bg_textvalue = a - 1;                
        back();
    }
    
    public void Bookrack_Fun(int a)
    {
        // The Animator is turned off, rebound and turned on again after the new bookrack is shown,
        // so the mask animation restarts from its default pose on every pick.
        GameObject.Find("bookRack_mask").GetComponent<Animator>().enabled = false;
        GameObject.Find("bookRack_mask").GetComponent<Animator>().Rebind();
        istrue3 = true;
        bookrack[bookrack_value].SetActive(false);
        hit.gameObject.transform.position = bookrackbtn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        bookrack[a - 1].SetActive(true);
        GameObject.Find("bookRack_mask").GetComponent<Animator>().enabled = true;
        bookrack_value = a - 1;
        back();
    }

    public void Sofa_Fun(int a)
    {
        GameObject.Find("Sofa_MAsk").GetComponent<Animator>().enabled = false;
        GameObject.Find("Sofa_MAsk").GetComponent<Animator>().Rebind();
        istrue4 = true;
        sofa[sofa_value].SetActive(false);
        hit.gameObject.transform.position = sofa_btn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        sofa[a - 1].SetActive(true);
        sofa_value = a - 1;
        GameObject.Find("Sofa_MAsk").GetComponent<Animator>().enabled = true;
        back();
    }
    public void Carpet_Fun(int a)
    {
        GameObject.Find("Carpet_MAsk").GetComponent<Animator>().enabled = false;
        GameObject.Find("Carpet_MAsk").GetComponent<Animator>().Rebind();
        istrue5 = true;
        carpet[Carpet_value].SetActive(false);
        hit.gameObject.transform.position = Carpet_btn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        carpet[a - 1].SetActive(true);
        GameObject.Find("Carpet_MAsk").GetComponent<Animator>().enabled = true;
        Carpet_value = a - 1;
        back();
    }

    public void Fain_Fun(int a)
    {
        istrue6 = true;
        fans[fan_value].SetActive(false);
        hit.gameObject.transform.position = fansbtn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        fans[a - 1].SetActive(true);
        fan_value = a - 1;
        back();
    }
    public void Bed_Fun(int a)
    {
        GameObject.Find("Bed_Mask").GetComponent<Animator>().enabled = false;
        GameObject.Find("Bed_Mask").GetComponent<Animator>().Rebind();
        istrue7 = true;
        bed[bed_value].SetActive(false);
        hit.gameObject.transform.position = bed_btn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        bed[a - 1].SetActive(true);
        GameObject.Find("Bed_Mask").GetComponent<Animator>().enabled = true;
        bed_value = a - 1;
        back();
    }
    /// <summary>
    /// Unlike the other pickers, this one never hides the previous toy, so every toy picked stays
    /// active and several can show at once. toy_value only records the latest pick.
    /// </summary>
    public void Toy_Fun(int a)
    {
        istrue8 = true;
        hit.gameObject.transform.position = toy_btn[a - 1].transform.position;
        hit.Play();
        hit1.Play();
        Toys[a - 1].SetActive(true);
        toy_value = a - 1;        
        back();
    }

    /// <summary>
    /// Moves "back" to local y 2.233 with a bounce and loops its scale between its current size and
    /// 0.4 each second. Each pick made after all eight flags are set calls both tweens again.
    /// </summary>
    void back()
    {
        if (istrue1 && istrue2 && istrue3 && istrue4 && istrue5 && istrue6 && istrue7 && istrue8)
        {
            iTween.MoveTo(GameObject.Find("back"), iTween.Hash("y", 2.233f, "islocal", true, "easetype", iTween.EaseType.easeInBounce, "time", 1f));
            iTween.ScaleTo(GameObject.Find("back"), iTween.Hash("x", 0.4f, "y", 0.4f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 1f));
        }
    }
    /// <summary>
    /// PlayerPrefs "bed" is set to 1 at once, while Load_SelectionScene waits one second before
    /// setting LoadingScene.SceneNumber to 1 and loading "LoadingScene".
    /// </summary>
    void Back_Fun()
    {
        hit.gameObject.transform.position = GameObject.Find("back").transform.position;
        hit.Play();
        hit1.Play();
        StartCoroutine(Load_SelectionScene(1f));
        PlayerPrefs.SetInt("bed", 1);
    }

    IEnumerator Load_SelectionScene(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        LoadingScene.SceneNumber = 1;
        Application.LoadLevel("LoadingScene");
    }
}
