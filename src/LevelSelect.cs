/*
 * Disables level buttons beyond the furthest level reached, read from PlayerPrefs
 * "nextLevelReached1" with a default of 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelect : MonoBehaviour
{
    public Button[] buttons;
 
    
    void Start()
    {
        int levelReached = PlayerPrefs.GetInt("nextLevelReached1", 1);
        for (int i = 0; i < buttons.Length; i++)
        {
            // Button i is level i+1, so with 3 reached, buttons 0-2 stay usable.
            if (i + 1 > levelReached)
                buttons[i].interactable = false;
        }

    }

    // Update is called once per frame
    void Update()
    {
        
        
    }
}
