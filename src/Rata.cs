/*
 * Spins the object 3 degrees per frame times ButtonScript.speed, toward negative z when R is set.
 */
using UnityEngine;

public class Rata : MonoBehaviour
{

    public bool R;

    void Update()
    {
        if (R)
        {
            transform.Rotate(0, 0, -3*ButtonScript.speed);
        }
        else
        {
            transform.Rotate(0, 0, 3 * ButtonScript.speed);
        }
    }
}
