/*
 * Starts a device camera into a RawImage and lets a button switch between front-facing and other
 * cameras. first_function picks the first view and prefers a front camera. After that,
 * change_camera flips on each call, and change_camera_flag decides which kind it searches for.
 * Both methods keep the running WebCamTexture in cam and stop the old one before starting a new
 * one. Other scripts read cam and raw_img to stop the feed.
 */
using UnityEngine;
using UnityEngine.UI;



public class Camera_Script : MonoBehaviour
{
    /// <summary>
    /// False until the first change_camera call; each call flips it, and its value before the flip
    /// picks the kind of camera to look for.
    /// </summary>
    bool change_camera_flag = false;
    public RawImage raw_img;
    public WebCamTexture cam;
    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// A front camera is preferred, with any other camera as fallback. If several match, each
    /// starts a texture, the one before it is stopped, and the last one stays shown.
    /// </summary>
    public void first_function()
    {

        WebCamDevice[] devices = WebCamTexture.devices;
        if (devices.Length > 0)
        {
            bool no_front_camera = true;
            // Example: devices back, frontA, frontB start frontA, then stop it and show frontB.
            for (int i = 0; i < devices.Length; i++)
            {
                if (devices[i].isFrontFacing)
                {
                    if (cam != null) cam.Stop();
                    cam = new WebCamTexture(devices[i].name);
                    cam.Play();
                    raw_img.texture = cam;
                    no_front_camera = false;
                }
            }

            // no_front_camera is still true only when no front-facing camera was found.
            if(no_front_camera)
            {
                for (int i = 0; i < devices.Length; i++)
                {
                    if (!devices[i].isFrontFacing)
                    {
                        if (cam != null) cam.Stop();
                        cam = new WebCamTexture(devices[i].name);
                        cam.Play();
                        raw_img.texture = cam;
                        no_front_camera = false;
                    }
                }

            }

        }
    }

    /// <summary>
    /// cam must already hold a texture, as first_function leaves it, because Stop is called without
    /// a null check. If no camera of the wanted kind is found, the current feed keeps running but
    /// the flag still flips.
    /// </summary>
    public void change_camera()
    {
        if (!change_camera_flag)
        {
            Debug.Log("Back Camera");
            change_camera_flag = true;
            WebCamDevice[] devices = WebCamTexture.devices;
            if (devices.Length > 0)
            {
                for (int i = 0; i < devices.Length; i++)
                {
                    if (!devices[i].isFrontFacing)
                    {
                        cam.Stop();
                        cam = new WebCamTexture(devices[i].name);
                        cam.Play();
                        raw_img.texture = cam;
                    }
                }
            }

        }
        else if (change_camera_flag == true)
        {
            Debug.Log("Front Camera");
            change_camera_flag = false;
            WebCamDevice[] devices = WebCamTexture.devices;

            if (devices.Length > 0)
            {

                for (int i = 0; i < devices.Length; i++)
                {
                    if (devices[i].isFrontFacing)
                    {

                        cam.Stop();
                        cam = new WebCamTexture(devices[i].name);
                        cam.Play();
                        raw_img.texture = cam;
                    }

                }
            }
           

        }


    }
}
