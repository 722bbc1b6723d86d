/*
 * Contract for anything that attacks a given target Transform.
 */
using UnityEngine;

public interface IAttack
{
    void Attack(Transform target);
}
