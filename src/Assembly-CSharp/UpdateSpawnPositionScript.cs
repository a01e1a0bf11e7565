using UnityEngine;

public class UpdateSpawnPositionScript : MonoBehaviour
{
    public GameObject parent;
    public GameObject self;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = transform.position;
    }
}
