using UnityEngine;

public class MiddleScript : MonoBehaviour
{
    public LogicScript logic;


    // Start is called before the first frame update
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<LogicScript>();
    }

    /// <summary>
    /// A trigger, so the bear passes through and scores one point per entry.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Bear")
        {
            logic.addScore(1);
        }
    }
}
