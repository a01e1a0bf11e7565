using UnityEngine;

public class ArrowScipt : MonoBehaviour
{
    public Rigidbody2D body;
    float speed = 20;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves right in world space at speed units per second, ignoring the body and rotation.
        transform.position = transform.position + (Vector3.right * speed)*Time.deltaTime;
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag == "Balloon")
        {
            Destroy(gameObject);
        }
        if (collision.collider.tag == "Bamboo")
        {
            Destroy(gameObject);
        }
    }


}
