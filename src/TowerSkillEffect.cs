using UnityEngine;

/// <summary>
/// Fields that skill effects read in Start, hidden from the inspector.
/// </summary>
public class TowerSkillEffect : MonoBehaviour
{
    [HideInInspector] public CircleCollider2D radiusCollider;

    [HideInInspector] public Tower tower;
}
