/*
 * On an Arrow-tagged hit, flags the linked bamboo as popped, destroys the balloon that bamboo
 * references, and adds one point via the Logic-tagged LogicScript.
 */
using UnityEngine;

public class BalloonScript : MonoBehaviour
{
    public BambooScript bambooScript;
    public LogicScript logicScript;

    void Start()
    {
        logicScript = GameObject.FindGameObjectWithTag("Logic").GetComponent<LogicScript>();
    }


    void Update()
    {

    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag == "Arrow")
        {
            bambooScript.BalloonPop = true;
            Destroy(bambooScript.Balloon);
            logicScript.addScore(1);
        }
    }
}
