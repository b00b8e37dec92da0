/*
 * Plays a random _BtnSound clip through the attached AudioSource; the first instance to start
 * becomes the shared instance and survives scene loads.
 */
using UnityEngine;

public class BtnSoundManager : MonoBehaviour
{

    public static BtnSoundManager instance;



    public AudioClip[] _BtnSound;

    void Start()
    {

        if (instance == null)
        {
            DontDestroyOnLoad(this);
            instance = this;
        }

    }

    void Update()
    {
    }

    public void PlayBtnSound()
    {


        // Integer Random.Range excludes its maximum, so rand is always a valid index.
        int rand = Random.Range(0, _BtnSound.Length);
        GetComponent<AudioSource>().PlayOneShot(_BtnSound[rand]);




    }

}
