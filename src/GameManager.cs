using UnityEngine;

public class GameManager : MonoBehaviour {

    public static GameManager Instance;
    // Where the item being dragged started, so Drag can return it on release.
    public Vector3 is_old_position;

	void Awake () {
        Instance = this;
	}
}
