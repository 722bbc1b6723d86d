/*
 * Pushes one enemy-layer collider found in the radius circle along its patrol path by
 * teleportOffset, then destroys itself. When fxPrefab is set, it shows a timed effect before and
 * after the move.
 */
using UnityEngine;

public class TeleportEffect : TowerSkillEffect
{
    public float teleportOffset = 1;
    public GameObject fxPrefab;
    public float fxDuration = 3f;

    private void Start()
    {
        var actualRadius = radiusCollider.radius *
                           Mathf.Max(radiusCollider.transform.localScale.x, radiusCollider.transform.localScale.y);

        var collider = Physics2D.OverlapCircle(radiusCollider.transform.position, actualRadius,
            1 << LayerMask.NameToLayer("Enemy"));

        if (collider != null)
        {
            if (fxPrefab != null)
            {
                var fx = Instantiate(fxPrefab);
                fx.transform.position = collider.gameObject.transform.position;
                Destroy(fx, fxDuration);
            }

            // The enemy needs an AiStatePatrol. Its destination serves as the next waypoint, so a
            // positive offset moves it ahead on the path, and z is kept from the enemy.
            var patrol = collider.gameObject.GetComponent<AiStatePatrol>();

            var newPos = patrol.path.GetOffsetPosition(patrol.destination, patrol.transform.position, teleportOffset);
            patrol.transform.position =
                new Vector3(newPos.x, newPos.y, patrol.transform.position.z);

            // Runs after the position change, so the patrol sees its new spot.
            patrol.UpdateDestination();

            if (fxPrefab != null)
            {
                // Same collider transform, now at the new position.
                var fx = Instantiate(fxPrefab);
                fx.transform.position = collider.gameObject.transform.position;
                Destroy(fx, fxDuration);
            }
        }

        Destroy(gameObject);
    }
}
