using System.Collections.Generic;
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Spell icon prefabs this level offers, in the order SpellsManager places them.
    /// </summary>
    public List<GameObject> allowedSpells = new List<GameObject>();
}
