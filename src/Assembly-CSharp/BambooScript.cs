/*
 * Scrolls this bamboo left each frame and removes it past the deadzone. Once a balloon hit sets
 * BalloonPop, it also slides the top and bottom pieces apart.
 */
using UnityEngine;

public class BambooScript : MonoBehaviour
{
    public GameObject BamTop;
    public GameObject BamBottom;
    public GameObject Balloon;
    public GameObject Arrow;

    public float travelSpeed = 2f;
    public float moveSpeed = 1f;
    public float deadzone = -25f;

    public bool BalloonPop = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        transform.position = transform.position + (Vector3.left * moveSpeed) * Time.deltaTime;

        // Movement is scaled by deltaTime, so at moveSpeed 1 a bamboo starting at x 0 passes the
        // default deadzone of -25 after about 25 seconds.
        if(transform.position.x < deadzone)
        {
            Destroy(gameObject);
            Debug.Log("Bamboo destroyed");
        }
        // Nothing here resets the flag, so the two halves keep separating every frame until the
        // bamboo is destroyed.
        if(BalloonPop == true)
        {
            BamTop.transform.position = BamTop.transform.position + (Vector3.up * travelSpeed) * Time.deltaTime;
            BamBottom.transform.position = BamBottom.transform.position + (Vector3.down * travelSpeed) * Time.deltaTime;
        }
    }
}
