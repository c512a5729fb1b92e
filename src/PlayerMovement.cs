using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public SpriteRenderer spRenderer;
    public GameObject destoyIcon;
    public GameObject GameManager;
    public GameMaster gameMaster;
    public int horizontalSpeed = 4;
    // Start is called before the first frame update
    void Start()
    {
        spRenderer = GetComponent<SpriteRenderer>();
        gameMaster = GameManager.GetComponent<GameMaster>();
    }

    // Update is called once per frame
    void Update()
    {
        float input_Horizontal = Input.GetAxis("Horizontal");//x축 기준으로 플레이어 움직임

        if (input_Horizontal < 0)
        { spRenderer.flipX = true; }
        else if (input_Horizontal > 0)
        { spRenderer.flipX = false; }
        // The axis is in the range -1 to 1; at full input the player moves horizontalSpeed units
        // per second.
        this.transform.position += new Vector3(input_Horizontal, 0, 0) * Time.deltaTime * horizontalSpeed;
        if(destoyIcon.activeSelf)
            {Time.timeScale=0;}
        
    }
    /// <summary>
    /// Any trigger contact counts as a hit, with no check on what the other object is.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)//파괴됨
    { DestroyIvent(); }//플레이어 의존성 제거 해서 다른 오브젝트에도 붙이기 가능
    public void DestroyIvent()
    {
        Destroy(this.gameObject);
        // Destroy takes effect at the end of the frame, so the lines after it still run.
        destoyIcon.SetActive(true);
        gameMaster.scoreAdd=false;
    }
}
