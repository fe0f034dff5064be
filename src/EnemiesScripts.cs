/*
 * Keeps an enemy's MoveScripts disabled until its sprite is first seen by the main camera, then
 * lets it move. When it touches enemies or map objects, ordinary enemy types are moved off to x =
 * -100. On contact with other enemies, types 5 and 6 reverse direction instead.
 */
using UnityEngine;

public class EnemiesScripts : MonoBehaviour
{
    private bool hasSpawn;
    private MoveScripts moveScript;
    private SpriteRenderer rendererComponent;

    void Awake()
    {
        // The components are cached in Awake so they exist before Start disables movement.
        moveScript = GetComponent<MoveScripts>();
        rendererComponent = GetComponent<SpriteRenderer>();
    }

    // Use this for initialization
    void Start()
    {
        hasSpawn = false;
        moveScript.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // hasSpawn makes Spawn run once; later visibility checks are skipped.
        if (hasSpawn == false && rendererComponent.IsVisibleFrom(Camera.main))
        {
            Spawn();
        }
    }

    private void Spawn()
    {
        hasSpawn = true;
        moveScript.enabled = true;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag.Equals("Enemies") || collision.gameObject.tag.Equals("Mapobj"))
        {
            // Types 5 and 6 are exempt from relocation and bounce in the block below.
            if(moveScript.Enemy != 5 && moveScript.Enemy != 6)
            {
                transform.position = new Vector2(-100.0f,0.0f);
            }
            
        }
        if(collision.gameObject.tag.Equals("Enemies"))
        {
            // Type 5 flips horizontal speed between 1.5 and -1.5. Type 6 flips vertical speed
            // between 0.5 and -1, so it moves down twice as fast as it moves up.
            if(moveScript.Enemy == 5 && moveScript.rightmove == true)
            {
                moveScript.rightmove = false;
                moveScript.direction.x = -1.5f;
            }
            else if(moveScript.Enemy == 5 && moveScript.rightmove == false)
            {
                moveScript.rightmove = true;
                moveScript.direction.x = 1.5f;
            }
            else if(moveScript.Enemy == 6 && moveScript.rightmove == true)
            {
                moveScript.rightmove = false;
                moveScript.direction.y = -1f;
            }
            else if(moveScript.Enemy == 6 && moveScript.rightmove == false)
            {
                moveScript.rightmove = true;
                moveScript.direction.y = 0.5f;
            }
        }
    }
}
