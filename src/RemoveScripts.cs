/*
 * Deactivates any object tagged Enemies that enters this object's 2D trigger.
 */
using UnityEngine;

public class RemoveScripts : MonoBehaviour
{

    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject && coll.gameObject.tag.Equals("Enemies"))
        {
            coll.gameObject.SetActive(false);
        }
    }
}
