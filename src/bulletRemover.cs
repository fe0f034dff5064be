/*
 * Destroys any object tagged "bullet" that enters this object's 2D trigger.
 */
using UnityEngine;

public class bulletRemover : MonoBehaviour
{
    /* coll - 삭제될 오브젝트를 지정하기 위한 충돌체 */
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag.Equals("bullet"))
        {
            Destroy(coll.gameObject);
        }
    }
}
