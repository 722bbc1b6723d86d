/*
 * Fires one shot from the ranged attack on the radius collider's object at every enemy-layer
 * collider inside the circle, with this effect's projectile swapped in, then destroys itself in
 * its first Start.
 */
using UnityEngine;

public class FlurryStrikeEffect : TowerSkillEffect
{
    public GameObject bulletPrefab;

    private void Start()
    {
        var attackRanged = radiusCollider.GetComponent<AttackRanged>();
        // The larger of the X and Y scales is used, so a radius of 2 with scale (1.5, 1) searches
        // 3 units.
        var actualRadius = radiusCollider.radius * Mathf.Max(radiusCollider.transform.localScale.x,
            radiusCollider.transform.localScale.y);

        var colliders =
            Physics2D.OverlapCircleAll(radiusCollider.transform.position, actualRadius,
                1 << LayerMask.NameToLayer("Enemy"));

        var arrowPref = attackRanged.arrowPrefab;
        attackRanged.arrowPrefab = bulletPrefab;

        foreach (var targetCollider in colliders)
        {
            attackRanged.Fire(targetCollider.gameObject.transform);
        }

        // The saved prefab is put back so later ordinary shots keep their own projectile.
        attackRanged.arrowPrefab = arrowPref;
        Destroy(gameObject);
    }
}
