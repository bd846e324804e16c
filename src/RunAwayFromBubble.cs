/*
 * Turns the attached enemy's movement direction away from a projectile.
 */
using UnityEngine;

public class RunAwayFromBubble : MonoBehaviour
{
    // heads straight away from the bubble
    public void Setup(Projectile projectile)
    {
        EnemyController enemy = GetComponent<EnemyController>();
        // Unit vector from projectile to enemy; equal positions give zero.
        enemy.currentDirection = (transform.position - projectile.transform.position).normalized;
    }
}
