using UnityEngine;

/// <summary>
/// Placeholder spell icon; SpellsManager removes it when the level starts.
/// </summary>
public class UserActionIcon : MonoBehaviour
{
}
