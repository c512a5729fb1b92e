using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class scenechangehomeplay: MonoBehaviour {
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Loads by scene name, so "Play" must be in the build settings or the load fails.
    /// </summary>
    public void StartPlay()
    {
        // click Play
        SceneManager.LoadScene("Play");
    }
}
