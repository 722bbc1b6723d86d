/*
 * Switches on one, two or three star objects to match the integer saved under PlayerPrefs key
 * "Level11", showing the stars earned on that level. Start does no display work; stars appear only
 * when displaystar is called.
 */
using UnityEngine;

public class Level11_StarsDisplay : MonoBehaviour
{
    private LevelsUnlcok levelunlock_aux;
    private Vector3 pos;
    public GameObject star1Prefab;
    public GameObject star2Prefab;
    public GameObject star3Prefab;
    private GameObject ins;
    // Start is called before the first frame update
    void Start()
    {
        levelunlock_aux = FindObjectOfType<LevelsUnlcok>();
        pos = gameObject.GetComponent<RectTransform>().position;
    }

    public void displaystar()
    {
        // Each case turns on every star up to its count; any other value changes nothing.
        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            star1Prefab.SetActive(true);

        }

        if (PlayerPrefs.GetInt("Level11") == 2)
        {
            star1Prefab.SetActive(true);
            star2Prefab.SetActive(true);
        }

        if (PlayerPrefs.GetInt("Level11") == 3)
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
