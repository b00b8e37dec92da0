using UnityEngine;
using UnityEngine.SceneManagement;

public class BackButton : MonoBehaviour
{
    public string goToScene;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is the Android back key. GetKeyDown is true only on the frame the key goes down.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            DorbeVan.ShowUnityAd();
            SceneManager.LoadSceneAsync(goToScene, LoadSceneMode.Single);
        }
    }
}
