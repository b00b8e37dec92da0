/*
 * Keeps this object alive across scene loads by marking it at Start.
 */
using UnityEngine;

public class BgSoundScript : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {
        
    }
}
