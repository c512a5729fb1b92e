using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject phase1Title;
    public GameObject phase2Title;
    // Start is called before the first frame update
    void Start()
    {
        // Invoke times are scaled, so the title timers pause with the game.
        Invoke("Phase1", 1f);
        Invoke("Phase2",60f);
    }
    void Phase1(){
        phase1Title.SetActive(true);
        // The title is destroyed rather than hidden, so it shows only once per scene load.
        Destroy(phase1Title,1f);
    }
    void Phase2()
    {
        phase2Title.SetActive(true);
        Destroy(phase2Title,1f);
    }
    // Update is called once per frame
    void Update()
    {
    }
    public void ReStart()
    {
        // click Restart
        SceneManager.LoadScene("Play");
    }
}
