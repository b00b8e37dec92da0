/*
 * Runs the camera screen's panels, takes screenshots and pages through saved ones.
 * Start_Screenshot_btn shows the camera panels and starts Camera_Script's feed, and back_to_scene
 * stops it again. TakeAShot hides UI_Elements, captures the frame and hands the file name to
 * Social_Media_Share on the same object. LOAD_GALLERY_FUN lists the PNG files in
 * persistentDataPath, and NextPicture and PreviousPicture step through that list with wraparound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
public class ElneRex_ScreenShot : MonoBehaviour
{
    [SerializeField] GameObject Gallery_Canvas;
    public GameObject menu;

    [SerializeField] GameObject pic_panel;

    public GameObject glow;

    public AudioSource capture_sound;

    public List<GameObject> UI_Elements = new List<GameObject>();


    public GameObject start_panel;
    public GameObject menu_panel;
    public GameObject camera_panel;
    public GameObject screen_capture_button;
    public GameObject fb_share_button;
    public RawImage no_camera;

    private string[] files;
    /// <summary>
    /// Index into files; it is kept between gallery openings rather than reset.
    /// </summary>
    private int whichScreenShotIsShown;
    private Sprite shownPicture;
    void Start()
    {



    }
    public void Start_Screenshot_btn()
    {
        start_panel.SetActive(false);
        camera_panel.SetActive(true);
        menu_panel.SetActive(true);
        gameObject.GetComponent<Camera_Script>().first_function();
    }
    public void LOAD_GALLERY_FUN()
    {

        menu.SetActive(false);
        Gallery_Canvas.SetActive(true);
        // The list is read only here, so shots taken after the gallery opened are not seen until
        // it is opened again.
        files = Directory.GetFiles(Application.persistentDataPath + "/", "*.png");
        if (files.Length > 0)
        {
            GetPictureAndShowIt();
        }


    }

    void GetPictureAndShowIt()
    {
        string theFile = files[whichScreenShotIsShown];
        Texture2D tex = GetScreenshotImage(theFile);
        Sprite s = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(.5f, .5f));

        pic_panel.GetComponent<Image>().sprite = s;
        // The picture shown before is let go, so paging does not keep every shot in memory.
        if (shownPicture != null)
        {
            Destroy(shownPicture.texture);
            Destroy(shownPicture);
        }
        shownPicture = s;
    }
    /// <summary>
    /// Returns null when the file is gone. The 2 by 2 size is a placeholder, since LoadImage
    /// resizes the texture to the PNG's own size.
    /// </summary>
    Texture2D GetScreenshotImage(string filePath)
    {

        Texture2D tex = null;


        if (File.Exists(filePath))
        {
            var fileData = File.ReadAllBytes(filePath);


            tex = new Texture2D(2, 2, TextureFormat.RGB24, false);
            tex.LoadImage(fileData);
        }

        return tex;
    }

    public void NextPicture()
    {
        if (files.Length > 0)
        {
            whichScreenShotIsShown++;
            // Wraps past the end: with 3 files, index 2 goes to 3 and then back to 0.
            if (whichScreenShotIsShown > files.Length - 1)
            {
                whichScreenShotIsShown = 0;
            }
            GetPictureAndShowIt();
        }
    }
    public void PreviousPicture()
    {
        if (files.Length > 0)
        {
            whichScreenShotIsShown--;
            // With 3 files, index 0 goes to -1 and wraps to 2.
            if (whichScreenShotIsShown < 0)
            {
                whichScreenShotIsShown = files.Length - 1;
            }
            GetPictureAndShowIt();
        }
    }

    public void TakeAShot()
    {
        screen_capture_button.SetActive(false);
        // The coroutine is started by name, so renaming CaptureIt breaks this call.
        StartCoroutine("CaptureIt");
    }

    IEnumerator CaptureIt()
    {

        // UI_Elements are hidden first so they do not appear in the picture.
        foreach (var item in UI_Elements)
        {
            item.SetActive(false);
        }



        var timeStamp = System.DateTime.Now.ToString("dd-MM-yyyy-HH-mm-ss");

        string fileName = "Screenshot" + timeStamp + ".png";


        gameObject.GetComponent<Social_Media_Share>().destination = fileName;
        // With a relative name, ScreenCapture writes under persistentDataPath on mobile, where the
        // gallery and the share code look. The file is taken at the end of the frame, which is why
        // the flash is shown only after that wait.
        ScreenCapture.CaptureScreenshot(fileName);

        yield return new WaitForEndOfFrame();

        glow.SetActive(true);
        capture_sound.Play();
        yield return new WaitForSeconds(.5f);
        glow.SetActive(false);
        foreach (var item in UI_Elements)
        {
            item.SetActive(true);
        }
        fb_share_button.SetActive(true);

    }

    public void Gallery_OUT()
    {
        Gallery_Canvas.SetActive(false);
        menu.SetActive(true);
        foreach (var item in UI_Elements)
        {
            item.SetActive(true);
        }
    }

    public void close_camera()
    {
        camera_panel.SetActive(false);

    }
    public void back_to_scene()
    {
        // Relies on Camera_Script being on this same object with cam already set by
        // first_function.
        gameObject.GetComponent<Camera_Script>().cam.Stop();
        gameObject.GetComponent<Camera_Script>().raw_img.texture = no_camera.texture;
        menu_panel.SetActive(false);
        camera_panel.SetActive(false);
        screen_capture_button.SetActive(true);
        start_panel.SetActive(true);

    }
}
