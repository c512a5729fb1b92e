using UnityEngine;
using UnityEngine.UI;
public class GameMaster : MonoBehaviour
{
	public Text scoreText;
	private int score=0;
    public bool scoreAdd = true;
	// Start is called before the first frame update
	void Start()
	{
		scoreText.text="SCORE : " +score;
	}

	// Update is called once per frame
	void Update()
	{
        if(scoreAdd)//디폴트: true
        {score+=2;}
		
		scoreText.text="SCORE : " +score;
    }
}
