/*
 * Holds a shot's damage, 1 by default, and whether an enemy fired it.
 */
using UnityEngine;

public class ShotScripts : MonoBehaviour
{
    public int damage = 1;
    public bool isEnemyShot;
}
