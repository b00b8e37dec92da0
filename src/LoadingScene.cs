using UnityEngine;

public class LoadingScene : MonoBehaviour {

    // Build index of the scene to load next; set just before the loading scene is loaded.
    public static int SceneNumber;

	void Start () {
        Application.LoadLevel(SceneNumber);
	}
}
