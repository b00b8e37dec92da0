/*
 * Spins the object about its Z axis by speed degrees on each frame.
 */
using UnityEngine;

public class RotationZ : MonoBehaviour {
	
	public float speed = 5f;
	
	
	void Start () {
		
	}
	void Update () {
		
		transform.Rotate (0, 0, speed);

	}
}
