using UnityEngine;

/// <summary>
/// Marks a tower's root object.
/// </summary>
public class Tower : MonoBehaviour
{
}
