using UnityEngine;

/// <summary>
/// A tower's skill icon: a click spawns the skill effect and hands it the tower and the tower's
/// range collider before the effect's Start.
/// </summary>
public class TowerActionSkill : TowerAction
{
    public GameObject effectPrefab;

    protected override void Clicked()
    {
        var effect = Instantiate(effectPrefab).GetComponent<TowerSkillEffect>();
        effect.tower = GetComponentInParent<Tower>();
        var ranged = effect.tower.GetComponentsInChildren<AttackRanged>();
        if (ranged.Length > 0)
        {
            effect.radiusCollider = ranged[0].GetComponent<CircleCollider2D>();
        }
    }
}
