using UnityEngine;

public class Projectile : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        EnemyController enemy = other.GetComponent<EnemyController>();

        // only an enemy takes the hit
        if (enemy != null)
        {
            enemy.ProjectileHit(this);
        }
    }
}
