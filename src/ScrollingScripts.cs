/*
 * Moves the object each frame along speed times direction; optionally moves the main camera by the
 * same amount.
 */
using UnityEngine;

public class ScrollingScripts : MonoBehaviour
{
    public bool isLinkedToCamera = false;
    public Vector2 speed = new Vector2(4, 4);
    public Vector2 direction = new Vector2(0, -1);
	
	void Update ()
    {
        Vector3 movement = new Vector3(
            speed.x * direction.x,
            speed.y * direction.y,
            0);

        // With the defaults, movement is (0,-4) units per second, multiplied by the shared
        // ButtonScript.speed factor.
        movement *= Time.deltaTime * ButtonScript.speed;
        transform.Translate(movement);

        if(isLinkedToCamera)
        {
            Camera.main.transform.Translate(movement);
        }

        
    }
}
