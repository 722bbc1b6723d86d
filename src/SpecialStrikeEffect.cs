/*
 * Fires one shot of this effect's projectile through the ranged attack at a single enemy-layer
 * collider within the scaled radius, then restores the previous projectile. Nothing fires when no
 * enemy is in range, and the object destroys itself either way.
 */
using UnityEngine;

public class SpecialStrikeEffect : TowerSkillEffect
{
    public GameObject bulletPrefab;

    private void Start()
    {
        var attackRanged = radiusCollider.GetComponent<AttackRanged>();
        var actualRadius = radiusCollider.radius * Mathf.Max(radiusCollider.transform.localScale.x,
            radiusCollider.transform.localScale.y);

        var collider = Physics2D.OverlapCircle(radiusCollider.transform.position, actualRadius,
            1 << LayerMask.NameToLayer("Enemy"));

        if (collider != null)
        {
            var arrowPref = attackRanged.arrowPrefab;
            attackRanged.arrowPrefab = bulletPrefab;

            attackRanged.Fire(collider.gameObject.transform);

            attackRanged.arrowPrefab = arrowPref;
        }

        Destroy(gameObject);
    }
}
