/*
 * Sets each enemy's velocity from a movement pattern chosen by its Enemy number: types 3 and 4
 * spin in timed bursts, 5 and 11 bounce sideways between min and max, and 6 zigzags downward.
 * Update computes movement, and FixedUpdate applies it scaled by the global ButtonScript.speed.
 * HealthScripts reads Enemy and RO to decide how a hit lands.
 */
using UnityEngine;

public class MoveScripts : MonoBehaviour
{

    //인스펙터 창에서 수정 가능
    public Vector2 speed = new Vector2(2, 2);
    public Vector2 direction = new Vector2(0, -1);
    public int Enemy;
    public float max = 1f;
    public float min = -1f;
    Vector2 movement;

    Rigidbody2D rigidbodyComponent;

    public float Invoketime;
    /// <summary>
    /// True while spinning; HealthScripts reads this flag and can clear it.
    /// </summary>
    public bool RO;

    public int rotatioN;
    public float deltaro;
    public bool rightmove;

    void Start()
    {
        RO = false;
        deltaro = 0;
        if (Enemy == 3 || Enemy==4)
        {
            // ToggleSpin runs every 0.5 seconds starting after Invoketime.
            InvokeRepeating("ToggleSpin", Invoketime, 0.5f);
        }
        if (Enemy == 5)
        {
            direction.x = 1.5f;
            rightmove = true;
        }
        if(Enemy == 6)
        {
            direction.y = 0.5f;
            rightmove = true;
        }
        if(Enemy == 11)
        {
            direction.x = 2.5f;
        }
    }
    void Update()
    {
        if (Enemy == 3||Enemy==4)
        {
            if (RO==true)
            {
                // deltaro grows every frame and is used as that frame's rotation, so the spin
                // keeps speeding up; only Start resets deltaro.
                transform.Rotate(0, 0,deltaro += Time.deltaTime * 80);
            }
        }
        if(Enemy == 5)
        {
            if(transform.position.x >= max)
            {
                direction.x = -1.5f;
                rightmove = false;
            }
            if(transform.position.x <= min)
            {
                direction.x = 1.5f;
                rightmove = true;
            }
        }
        if(Enemy == 6)
        {
            if (transform.position.y >= max && direction.y == 0.5f)
            {
                direction.y = -1f;
                // Each turn lowers the band by 0.5. With max 1 and min -1, one full cycle leaves
                // max 0.5 and min -1.5, so the enemy drifts down. The direction.y checks stop
                // repeated flips while the enemy is still past a bound.
                min -= 0.5f;
                rightmove = true;
            }
            if (transform.position.y <= min && direction.y == -1f)
            {
                direction.y = 0.5f;
                max -= 0.5f;
                rightmove = false;
            }
        }
        if(Enemy == 11)
        {
            if(transform.position.x >= max)
            {
                direction.x = -2.5f;
            }
            if (transform.position.x <= min)
            {
                direction.x = 2.5f;
            }
        }
        movement = new Vector2(speed.x * direction.x, speed.y * direction.y);
    }

    void FixedUpdate()
    {
        // The Rigidbody2D is fetched on the first physics step and then reused.
        if (rigidbodyComponent == null) rigidbodyComponent = GetComponent<Rigidbody2D>();
        rigidbodyComponent.velocity = movement * ButtonScript.speed;
    }
    void ToggleSpin()
    {
        // Counting from zero, the second tick with RO off starts a spin and the next tick ends it,
        // so each spin lasts 0.5 s followed by 1 s off.
        if (RO == false)
        {
            rotatioN++;
            if (rotatioN==2)
            {
                RO = true;
            }
        }
        else if (RO==true)
        {
            rotatioN = 0;
            RO = false;
        }
    }
}
