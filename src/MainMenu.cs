/*
 * Runs the main menu: Start calls TeldetixAli.ShowAddBanner at the bottom position, sets the
 * tk2dCamera to stretch to fit and pulses the two link buttons. The play button plays a particle
 * burst and, one second later, sets LoadingScene.SceneNumber to 1 and loads "LoadingScene". The
 * other two buttons play the burst at their own position and open an external page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class MainMenu : MonoBehaviour {

    public GameObject rate_us, more_game;
    public ParticleSystem hit1;
    public GameObject palybtn;
	// Use this for initialization
	void Start () {
        TeldetixAli.ShowAddBanner((TeldetixAli.TeldetixAdPostion.Bottom));
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        // The ping-pong loop scales each button back and forth between its current size and 0.8
        // every half second for as long as the menu is shown.
        iTween.ScaleTo(rate_us, iTween.Hash("x", 0.8f, "y", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 0.5f));
        iTween.ScaleTo(more_game, iTween.Hash("x", 0.8f, "y", 0.8f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "time", 0.5f));
	}

    public void playbtn()
    {
        hit1.gameObject.transform.position = palybtn.transform.position;
        hit1.Play();
        StartCoroutine(LoadScene(1f));
    }

    IEnumerator LoadScene(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        LoadingScene.SceneNumber = 1;
        Application.LoadLevel("LoadingScene");
    }

    public void Rate_Us()
    {
        hit1.gameObject.transform.position = rate_us.transform.position;
        hit1.Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.decorate.home.doll.games");
    }

    public void More_Game()
    {
        hit1.gameObject.transform.position = more_game.transform.position;
        hit1.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

}
