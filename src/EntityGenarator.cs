/*
 * Spawns an enemy prefab every half second after a five-second delay, and creates one extra copy
 * of another prefab after 63 seconds.
 */
using UnityEngine;

public class EntityGenarator : MonoBehaviour
{
    public GameObject enemyPrefab;
    public EntityMoveUP script;
    public GameObject genaratorPrefab;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Spawn",5f,0.5f);
        Invoke("SpawnGenarator",63f);
    }

    void Spawn()
    {
        // Integer Random.Range excludes its upper bound, so x is a whole number from -10 to 9.
        Vector3 enemyPosition=new Vector3(Random.Range(-10,10),this.transform.position.y,this.transform.position.z);//장애물 수직생성
        Instantiate<GameObject>(enemyPrefab,enemyPosition,this.transform.rotation);//0.5초마다 장애물생성
    }
    void SpawnGenarator()
    {Instantiate<GameObject>(genaratorPrefab,this.transform.position,this.transform.rotation);}
}
