using UnityEngine;

public class WeaponScripts : MonoBehaviour
{
    /// <summary>
    /// Index 0 is the starting shot; 1 to 17 are the shop's shots, picked by PlayerPrefs "BulletSet".
    /// </summary>
    public Transform[] shotPrefabs;
    public float shootingRate = 0.25f;

    float shootCooldown;

    void Update()
    {
        if (shootCooldown > 0)
        {
            shootCooldown -= Time.deltaTime;
        }
    }

    public void Attack(bool isEnemy)
    {
        if (shootCooldown <= 0f)
        {
            shootCooldown = shootingRate;
            Transform shotTransform = Instantiate(shotPrefabs[PlayerPrefs.GetInt("BulletSet")], transform.position, Quaternion.identity);
            shotTransform.GetComponent<ShotScripts>().isEnemyShot = isEnemy;
        }
    }
}
