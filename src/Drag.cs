/*
 * Lets the player drag an object with the mouse or a touch and springs it back to where the drag
 * began on release. OnMouseDown stores the start position in the shared
 * GameManager.Instance.is_old_position and records the grab offset. OnMouseDrag moves the object,
 * and OnMouseUp restores it; each then raises its matching event for listeners. On press a sound
 * starts, chosen by the object's name, and for shower_1 a particle effect starts too; both stop on
 * release.
 */
using System;
using UnityEngine;
/// <summary>
/// Unity sends the OnMouse messages only to objects with a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;
    void OnMouseDown()
    {
        sound_Play();
        if (gameObject.name == "shower_1")
        {
            GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();

        }
        GameManager.Instance.is_old_position = this.gameObject.transform.position;
        
        // Keeps the grab point under the cursor: an object at x 2 and a cursor at world x 1.5 give
        // offset 0.5, so a cursor moved to 3 puts the object at 3.5.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
    void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 CursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        transform.position = CursorPosition;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }
    void OnMouseUp()
    {
        sound_Stop();
        if (gameObject.name == "shower_1")
        {
            GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();

        }
        // Every drag ends here, so the object never stays where it was dropped; listeners to
        // ActionUpEvent see it already back in place.
        this.gameObject.transform.position = GameManager.Instance.is_old_position;
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {

            ActionUpEvent();
        }
    }
    /// <summary>
    /// Sound objects are looked up by name on each press, so they must exist and be active in the
    /// scene; lemon and lemon2 share one.
    /// </summary>
    void sound_Play()
    {
        if (this.gameObject.name == "soap")
        {
            GameObject.Find("soupp1").GetComponent<AudioSource>().Play();

        }
        else if (this.gameObject.name == "shower_1")
        {
            GameObject.Find("shower_sound").GetComponent<AudioSource>().Play();


        }
        else if (this.gameObject.name == "towel-on-table")
        {
            GameObject.Find("towel_sound").GetComponent<AudioSource>().Play();


        }
        else if (this.gameObject.name == "lemon")
        {
            GameObject.Find("mask_Sound").GetComponent<AudioSource>().Play();

        }
        else if (this.gameObject.name == "lemon2")
        {
            GameObject.Find("mask_Sound").GetComponent<AudioSource>().Play();

        }

    }
    void sound_Stop()
    {
        if (this.gameObject.name == "soap")
        {
            GameObject.Find("soupp1").GetComponent<AudioSource>().Stop();

        }
        else if (this.gameObject.name == "shower_1")
        {
            GameObject.Find("shower_sound").GetComponent<AudioSource>().Stop();


        }
        else if (this.gameObject.name == "towel-on-table")
        {
            GameObject.Find("towel_sound").GetComponent<AudioSource>().Stop();


        }
        else if (this.gameObject.name == "lemon")
        {
            GameObject.Find("mask_Sound").GetComponent<AudioSource>().Stop();

        }
        else if (this.gameObject.name == "lemon2")
        {
            GameObject.Find("mask_Sound").GetComponent<AudioSource>().Stop();

        }

    }
}
