/*
 * Moves the player bear: Update reads input, jumps on W and fires arrows on Space with a reload
 * delay, and FixedUpdate applies that input as horizontal velocity. Hitting bamboo or a balloon
 * triggers game over and stops input handling.
 */
using UnityEngine;

public class BearMoveScript : MonoBehaviour
{
    public Rigidbody2D MyRigidBody;
    float speed = 4;
    private float PlayerInput;
    bool CanFire = true;
    float reloadTime = 0.5f;
    float Timer;
    public bool isAlive = true;

    public GameObject ArrowProjectile;
    public Transform CrossbowSpawn;

    public LogicScript logic;

    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<LogicScript>();
        MyRigidBody = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
   if(isAlive)   {
        
            PlayerInput = Input.GetAxisRaw("Horizontal");
            if (Input.GetKeyDown(KeyCode.W))
            {
                // This replaces vertical velocity instead of adding to it, so every W press gives
                // the same upward speed of 2.
                MyRigidBody.velocity = Vector2.up * 2;
            }
            if (Input.GetKeyDown(KeyCode.Space) && CanFire == true)
            {
                spawnArrow();
                CanFire = false;
            }
            // After a shot, Timer accumulates until it passes 0.5 seconds. Then firing is
            // re-enabled and Timer resets, allowing about two shots per second.
            if (CanFire == false)
            {
                Timer = Timer + Time.deltaTime;
            }
            if (Timer > reloadTime)
            {
                CanFire = true;
                Timer = 0;
            }
        }
    }
    private void FixedUpdate()
    {
        // Horizontal speed is input times 4, while y keeps whatever gravity and jumps produced.
        MyRigidBody.velocity = new Vector2(PlayerInput * speed, MyRigidBody.velocity.y);
    }
    void spawnArrow()
    {
        Instantiate(ArrowProjectile, CrossbowSpawn.position,CrossbowSpawn.rotation);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.collider.tag == "Bamboo")
        {
            logic.gameOver();
            isAlive = false;
            Debug.Log("Bear died");
        }
        if (collision.collider.tag == "Balloon")
        {
            logic.gameOver();
            isAlive = false;
            Debug.Log("Bear died");
        }
    }
}
