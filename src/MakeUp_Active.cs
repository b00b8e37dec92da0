/*
 * Sets up the makeup result screen. Start calls TeldetixAli.ShowAddBanner, starts the callout
 * coroutine and shows only the lipstick, eyeshade and blush objects whose indexes are stored in
 * Listick_Main. The coroutine bounces the callout down with a sound, then after 2.5 seconds sets
 * bg_sound to full volume and slides the callout out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MakeUp_Active : MonoBehaviour {

    public GameObject[] lipstick;
    public GameObject[] eyeshade;
    public GameObject[] blush;
    public GameObject callout;


    // Use this for initialization
    void Start()
    {
        TeldetixAli.ShowAddBanner((TeldetixAli.TeldetixAdPostion.Bottom));
        StartCoroutine(Wait_CallOut(1f));
        // Every entry is hidden first, so exactly one entry per array ends up active.
        // Listick_Main.lip_value must be a valid index into lipstick, and the same holds for the
        // other two arrays.
        for(int i=0; i<this.lipstick.Length; i++)
        {
            this.lipstick[i].SetActive(false);
        }
        this.lipstick[Listick_Main.lip_value].SetActive(true);

        for (int i = 0; i < eyeshade.Length; i++)
        {
            eyeshade[i].SetActive(false);
        }
        eyeshade[Listick_Main.eyeshade_value].SetActive(true);

        for(int i=0; i<blush.Length; i++)
        {
            blush[i].SetActive(false);
        }
        blush[Listick_Main.blush_value].SetActive(true);
    }

    IEnumerator Wait_CallOut(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);

        iTween.MoveTo(callout, iTween.Hash("y", 2.21f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "time", 1.5f));
        GameObject.Find("dressup sound").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(2.5f);
        GameObject.Find("bg_sound").GetComponent<AudioSource>().volume = 1f;
        iTween.MoveTo(callout, iTween.Hash("x", 12f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));
    }

    // Update is called once per frame
    void Update () {
    }
}
