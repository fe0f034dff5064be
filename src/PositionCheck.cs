/*
 * Latches WellOn to true when an object tagged Player enters the trigger.
 */
using UnityEngine;

public class positioncheck : MonoBehaviour
{
    public bool WellOn;

    private void Start()
    {
        WellOn = false;
    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag.Equals("Player"))
        {
            WellOn = true;
        }
    }
}
