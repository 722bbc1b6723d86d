/*
 * Contract for a projectile that takes a damage value and a target.
 */
using UnityEngine;

public interface IBullet
{
    void SetDamage(int damage);
    void Fire(Transform target);
}
