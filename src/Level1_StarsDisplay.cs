/*
 * Switches on one, two or three star objects to match the integer saved under PlayerPrefs key
 * "Level1", showing the stars earned on that level. Start only looks up a LevelManager and a
 * LevelsUnlcok object; stars appear only when displaystar is called.
 */
using UnityEngine;

public class Level1_StarsDisplay : MonoBehaviour
{
    private LevelsUnlcok  levelunlock_aux;
    private Vector3 pos;
    public GameObject star1Prefab;
    public GameObject star2Prefab;
    public GameObject star3Prefab;
    private GameObject ins;
    private LevelManager levelmanager_aux;
    // Start is called before the first frame update
    void Start()
    {
        levelmanager_aux = FindObjectOfType<LevelManager>();
        levelunlock_aux = FindObjectOfType<LevelsUnlcok>();
        pos = gameObject.GetComponent<RectTransform>().position;
        
    }

    public void displaystar()
    {
        // Each case turns on every star up to its count; any other value, such as 0, changes
        // nothing.
        if (PlayerPrefs.GetInt("Level1") == 1)
        {
            star1Prefab.SetActive(true);

        }

        if (PlayerPrefs.GetInt("Level1") == 2)
        {
            star1Prefab.SetActive(true);
            star2Prefab.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level1") == 3)
        {
            star1Prefab.SetActive(true);
            star2Prefab.SetActive(true);
            star3Prefab.SetActive(true);
        }
    }
    // Update is called once per frame
    void Update()
    {
    }


}
