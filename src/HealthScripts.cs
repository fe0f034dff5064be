/*
 * Tracks hit points for a shootable object. A trigger hit from a shot of the opposite side calls
 * Damage, and the effect of that hit depends on the sibling MoveScripts enemy type and spin flag.
 * A depleted object is moved aside, and 0.2 s later it raises the death-sound flag.
 */
using UnityEngine;

public class HealthScripts : MonoBehaviour
{
    public GameObject EnemyShot;
    public GameObject Enemy12;
    public int hp = 1;
    /// <summary>
    /// A separate one-point counter used while score1 is 200 or less, so any positive damage in
    /// that range ends a non-type-12 enemy at once.
    /// </summary>
    int starthp = 1;
    public bool isEnemy = true;
    public void Damage(int damageCount)
    {
        MoveScripts moveScript = GetComponent<MoveScripts>();

        // A spinning type-3 enemy gains the damage as hp instead of losing it.
        if (moveScript.Enemy == 3 && moveScript.RO)
        {
            hp += damageCount;
        }
        else if(moveScript.Enemy == 4 && moveScript.RO)
        {
                // A spinning type-4 enemy answers a hit by firing EnemyShot and stopping its spin,
                // and takes no damage.
                Instantiate(EnemyShot, transform.position, new Quaternion(0, 0, 180, 0));
                moveScript.RO = false;
        }
        else
        {
            GameManager.Enemyhitsound = true;
            if (score.score1 > 200)
            {
                hp -= damageCount;
            }
            else if (moveScript.Enemy != 12)
            {
                starthp -= damageCount;
            }
        }
        
        if (hp <= 0 || starthp <= 0)
        {
            Invoke("enemydie",0.2f);
            if (moveScript.Enemy == 120)
            {
                // Type 120 moves its Enemy12 object instead of itself; the object is parked at x
                // -100 rather than destroyed, so the delayed enemydie call still runs.
                Enemy12.transform.position = new Vector2(-100, 0);   
            }
            else
                transform.position = new Vector2(-100, 0);
        }
    }

    void OnTriggerEnter2D(Collider2D otherCollider)
    {
        ShotScripts shot = otherCollider.gameObject.GetComponent<ShotScripts>();
        if (shot != null)
        {
            // Only shots from the other side count, and each counted shot is destroyed after it
            // deals damage.
            if (shot.isEnemyShot != isEnemy)
            {
                Damage(shot.damage);
                Destroy(shot.gameObject);
            }
        }

    }

    void enemydie()
    {
        GameManager.Enemydiesound = true;
    }
}
