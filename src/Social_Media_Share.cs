/*
 * Opens Android's share chooser with the last screenshot file and the link text. ShareBtnPress
 * starts ShareScreenshot only when no share is running, and isProcessing stays set until the app
 * has focus again, which OnApplicationFocus reports.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;

public class Social_Media_Share : MonoBehaviour
{
    bool isProcessing = false;
    bool isFocus = false;
    public string link = string.Empty;
    public string destination = string.Empty;
    
    public void ShareBtnPress()
    {
        if (!isProcessing)
            StartCoroutine(ShareScreenshot());
    }

    IEnumerator ShareScreenshot()
    {

        isProcessing = true;
        yield return new WaitForEndOfFrame();
        // destination holds only the file name set by ElneRex_ScreenShot; here it becomes the full
        // path under persistentDataPath.
        destination = Path.Combine(Application.persistentDataPath, destination);

        // The Java calls run only on a device; in the editor only the focus wait is done.
        if (!Application.isEditor)
        {
            AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
            intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));





            AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), link);
            intentObject.Call<AndroidJavaObject>("setType", "image/jpeg");

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Explore More Creativity");
            currentActivity.Call("startActivity", chooser);
            // Gives the chooser time to take focus, so the WaitUntil below does not pass at once
            // while isFocus is still true.
            yield return new WaitForSecondsRealtime(1);
        }

        yield return new WaitUntil(() => isFocus);
        isProcessing = false;
    }
    void OnApplicationFocus(bool focus)
    {
        isFocus = focus;
    }
}
