using UnityEngine;

public class ESCClicker : MonoBehaviour
{
    public GameObject EscCanvas;
    public GameObject GameManager;
    public GameObject destoyIcon;
    public GameMaster gameMaster;
    // Start is called before the first frame update
    void Start()
    {
        gameMaster = GameManager.GetComponent<GameMaster>();
    }

    // Update is called once per frame
    void Update()
    {
        // Time scale is set every frame from the panel's and icon's state, so hiding the panel
        // resumes the game unless it is over.
        if(EscCanvas.activeSelf||destoyIcon.activeSelf)//캔버스 유무에 따라서 타이머 활성화 비활성화
            {Time.timeScale=0;}
        else {Time.timeScale=1;}
        // GetKey fires every frame while held; opening an already open panel does nothing extra.
        if(Input.GetKey(KeyCode.Escape))//esc누르면 컨트롤 창이 on
        {
            EscCanvas.SetActive(true);
            // Score has its own flag, since Update keeps running when the time scale is zero.
            gameMaster.scoreAdd=false;
        }
    }
    public void onEscClick()//버튼 누르면 컨트롤 창이 on->상단 바에서 컨트롤 버튼 누르면 활성화
    {
        EscCanvas.SetActive(true);
        gameMaster.scoreAdd=false;
    }

    public void Return()//Return버튼 누르면 컨트롤 창이 0ff
    {
        EscCanvas.SetActive(false);
        gameMaster.scoreAdd=!destoyIcon.activeSelf;
    }
}
