/*
 * Lets a collider-bearing object be dragged with the mouse and keeps its release point inside a
 * rectangle. A press stores the start position in GameManager.Instance.is_old_position and records
 * the cursor-to-object offset. Dragging moves the object by that offset, and release clamps x and
 * y to the min/max fields. Each phase then raises its matching event if anything subscribed.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]	//this is not really necessary,
										//but we put it to avoid the mistake of forgeting to add a collider
public class Drag_Generic : MonoBehaviour {

	public float max_x,min_x,max_y,min_y;

	private Vector3 screenPoint;
	private Vector3 offset;

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;


	void OnMouseDown()
	{
        GameManager.Instance.is_old_position = gameObject.transform.position;
        // Storing the offset keeps the grab point under the cursor, so the object's centre does
        // not jump to the mouse when the drag starts.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;

		if (ActionDownEvent != null)
			ActionDownEvent ();

	}
	
	void OnMouseDrag()
	{
		Vector3 screenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(screenPoint) + offset;
		
		transform.position = curPosition;

		if (ActionMoveEvent != null)
			ActionMoveEvent ();
	}

	void OnMouseUp() 
	{
        // Each bound is checked on its own and z is set to 0. For example, with max_y 3 and min_x
        // -2, a release at (-2.5, 4.2) becomes (-2.5, 3, 0) and then (-2, 3, 0).
        if (gameObject.transform.position.y > max_y)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, max_y, 0);
        }
        if (gameObject.transform.position.y < min_y)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, min_y, 0);
        }
        if (gameObject.transform.position.x > max_x)
        {
            gameObject.transform.position = new Vector3(max_x, gameObject.transform.position.y, 0);
        }
        if (gameObject.transform.position.x < min_x)
        {
            gameObject.transform.position = new Vector3(min_x, gameObject.transform.position.y, 0);
        }
		Cursor.visible = true;

		if (ActionUpEvent != null)
			ActionUpEvent ();
	}	
}
