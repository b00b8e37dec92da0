/*
 * Runs the room's opening sequence and the arrow controls that scroll the background. Start
 * launches one coroutine that waits a second, slides two covers apart, reveals the arrow, ok and
 * backing objects, bounces a callout in with a sound, then sends it off to the right. It ends by
 * enabling four masks and stopping the Animator on contant. The arrow methods are press and
 * release pairs that start and stop a tween on bg.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Bed_Room : MonoBehaviour {

    public GameObject bg, cover1, cover2, callout, mask1, mask2, mask3, mask4, right, left, ok, mainbg, contant;

	// Use this for initialization
	void Start () {
        StartCoroutine(Wait_CallOut(1f));
	}

    IEnumerator Wait_CallOut(float WaitTime)
    {
        yield return new WaitForSeconds(WaitTime);

        iTween.MoveTo(cover1, iTween.Hash("x", 15.02f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));
        iTween.MoveTo(cover2, iTween.Hash("x", -15.02f, "islocal", true, "easetype", iTween.EaseType.linear, "time", 3f));

        // This wait begins while the 3-second cover slide is still running, so the controls appear
        // one second before the covers finish.
        yield return new WaitForSeconds(2f);

        right.SetActive(true);
        left.SetActive(true);
        ok.SetActive(true);
        mainbg.SetActive(true);

        iTween.MoveTo(callout, iTween.Hash("y", 1.21f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "time", 1.5f));
        GameObject.Find("decorate room").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(2.5f);
        GameObject.Find("bg_sound").GetComponent<AudioSource>().volume = 1f;
        iTween.MoveTo(callout, iTween.Hash("x", 15.02f, "islocal", true, "easetype", iTween.EaseType.easeInBack, "time", 1.5f));

        yield return new WaitForSeconds(1.5f);
        mask1.SetActive(true);
        mask2.SetActive(true);
        mask3.SetActive(true);
        mask4.SetActive(true);
        contant.GetComponent<Animator>().enabled = false;
    }

	// Update is called once per frame
	void Update () {
        
    }

    /// <summary>
    /// Pressing moves bg toward local x 2.1 at speed 2 rather than over a fixed time, so the
    /// duration depends on the distance left. Releasing through upright stops bg wherever it is.
    /// </summary>
    public void downright()
    {
        iTween.MoveTo(bg, iTween.Hash("x", 2.1f, "islocal", true, "easetype", iTween.EaseType.linear, "speed", 2f));
    }
    public void upright()
    {
        iTween.Stop(bg);
    }
    public void downleft()
    {
        iTween.MoveTo(bg, iTween.Hash("x",-2.1f,"islocal",true,"easetype",iTween.EaseType.linear,"speed",2f));
    }
    public void upleft()
    {
        iTween.Stop(bg);
    }
}
