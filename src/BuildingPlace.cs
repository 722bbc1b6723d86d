using UnityEngine;

public class BuildingPlace : MonoBehaviour
{
    /// <summary>
    /// Towers built here draw on the front layer.
    /// </summary>
    public bool SortingFront;
}
