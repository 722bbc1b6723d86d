using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The defenders standing at this point are its child objects.
/// </summary>
public class DefendPoint : MonoBehaviour
{
    public List<Transform> GetDefenderList()
    {
        var defenders = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            defenders.Add(transform.GetChild(i));
        }
        return defenders;
    }
}
