/*
 * On Start, removes every UserActionIcon and UserActionIconFire under the spells folder. It then
 * instantiates there each entry in the allowedSpells of the LevelManager it finds.
 */
using UnityEngine;

public class SpellsManager : MonoBehaviour
{
    public Transform spellsFolder;

    private void Start()
    {
        var level = FindObjectOfType<LevelManager>();
        foreach (var userActionIcon in spellsFolder.GetComponentsInChildren<UserActionIcon>())
        {
            Destroy(userActionIcon.gameObject);
        }

        foreach (var userActionIconFire in spellsFolder.GetComponentsInChildren<UserActionIconFire>())
        {
            Destroy(userActionIconFire.gameObject);
        }
        
        foreach (var spell in level.allowedSpells)
        {
            Instantiate(spell, spellsFolder);
        }
    }
}
