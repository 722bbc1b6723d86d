/*
 * Calls TakeDamage with each defender's hitpoints negated, for every defender at the tower's
 * defend point, and then destroys itself.
 */
using UnityEngine;

public class HealEffect : TowerSkillEffect
{
    public GameObject healFxPrefab;
    public float fxDuration = 1f;

    private void Start()
    {
        foreach (var defenderTarget in tower.GetComponent<DefendersSpawner>().defPoint.GetDefenderList())
        {
            var defenderDamageTaker = defenderTarget.GetComponent<DamageTaker>();
            defenderDamageTaker.TakeDamage(-defenderDamageTaker.hitpoints);

            if (healFxPrefab != null)
            {
                // The effect is parented to the defender and removed after fxDuration seconds.
                Destroy(Instantiate(healFxPrefab, defenderTarget.transform), fxDuration);
            }
        }

        Destroy(gameObject);
    }
}
