using UnityEngine;

/// <summary>
/// A projectile that flies to its target, hurts the target's DamageTaker on arrival and then
/// removes itself. It also removes itself when the target is gone.
/// </summary>
public class Arrow : MonoBehaviour, IBullet
{
    public float speed = 10f;

    private int damage;
    private Transform target;

    public void SetDamage(int damage)
    {
        this.damage = damage;
    }

    public void Fire(Transform target)
    {
        this.target = target;
    }

    void Update()
    {
        if (target == null)
        {
            Destroy(gameObject);
            return;
        }
        transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
        if ((Vector2)transform.position == (Vector2)target.position)
        {
            var damageTaker = target.GetComponent<DamageTaker>();
            if (damageTaker != null)
            {
                damageTaker.TakeDamage(damage);
            }
            Destroy(gameObject);
        }
    }
}
