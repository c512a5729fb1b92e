using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class scenereturn : MonoBehaviour {
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void StartHome()
    {
        // The name is case-sensitive and must match the scene in build settings.
        SceneManager.LoadScene("home");
    }
}
