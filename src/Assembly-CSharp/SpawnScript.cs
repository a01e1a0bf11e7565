/*
 * Spawns a bamboo at start and then every spawnRate seconds, placing it at this object's x with a
 * random height within spawnOffset of its y.
 */
using UnityEngine;

public class SpawnScript : MonoBehaviour
{
    public GameObject Bamboo;
    public float spawnRate = 3;
    public float timer = 0;
    public float spawnOffset = 10;

    // Start is called before the first frame update
    void Start()
    {
        spawn();
    }

    // Update is called once per frame
    void Update()
    {
       if( timer < spawnRate)
        {
            timer = timer + Time.deltaTime;
        }
       else
        {
            spawn();
            timer = 0;
        }
    }
    void spawn()
    {
        // For example, with y at 0 and an offset of 10, heights fall between -10 and 10.
        float lowestpoint = transform.position.y - spawnOffset;
        float highestpoint = transform.position.y + spawnOffset;
        
        Instantiate(Bamboo,new Vector3(transform.position.x,Random.Range(lowestpoint,highestpoint), 0), transform.rotation);
    }
}
