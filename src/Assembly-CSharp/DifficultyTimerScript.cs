/*
 * Ramps difficulty by elapsed time, raising the referenced bamboo's moveSpeed and shortening the
 * spawner's interval at fixed thresholds.
 */
using UnityEngine;

public class DifficultyTimerScript : MonoBehaviour
{
    public BambooScript BambooScript;
    public SpawnScript spawnScript;
    public float timer;

    void Start()
    {
        timer = 0;
        BambooScript.moveSpeed = 2f;
        spawnScript.spawnRate = 3;
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer + Time.deltaTime;

        // The checks are not exclusive: after 60 seconds both the 4 and the 6 assignments run each
        // frame, and the later one wins.
        if (timer > 30)
        {
            BambooScript.moveSpeed = 4f;
        }
        if (timer > 45)
        {
            spawnScript.spawnRate = 2.5f;

        }
        if (timer > 60)
        {
            BambooScript.moveSpeed = 6f;
        }
        if (timer > 90)
        {
            spawnScript.spawnRate = 2;
        }

    }
}
