using UnityEngine;

public class EntityMoveUP : MonoBehaviour
{
    public int entitySpeed = 10;
    // Start is called before the first frame update
    void Start()
    {
        // The lifetime must be long enough for the obstacle to pass the player first.
        Destroy(this.gameObject,5f);//5초후파괴
    }

    // Update is called once per frame
    void Update()
    {
        // Scaled by deltaTime, so the fall stops while the time scale is zero.
        this.transform.position-=new Vector3(0,entitySpeed*Time.deltaTime,0);
    }
}
