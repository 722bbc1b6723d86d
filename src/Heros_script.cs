/*
 * Spawns one of five hero prefabs at a fixed point, chosen by the string saved under PlayerPrefs
 * key "Heros". It does this once when the scene starts and again on each hero() call. A value that
 * matches none of the five names spawns nothing, and each call adds a new instance rather than
 * replacing an earlier one.
 */
using UnityEngine;
using UnityEngine.UI;

public class Heros_script : MonoBehaviour
{
    public GameObject hero1_prefab;
    public GameObject hero2_prefab;
    public GameObject hero3_prefab;
    public GameObject hero4_prefab;
    public GameObject hero5_prefab;
    private Options options_script;

    // Start is called before the first frame update
    void Start()
    {
        options_script = FindObjectOfType<Options>();


        // The if-else chain stops at the first match, so at most one hero is spawned per pass.
        if (PlayerPrefs.GetString("Heros") == "Hero11")
        {

            // All branches share the position (4.2, 0.3, 0) and zero rotation; only the prefab
            // differs.
            Instantiate(hero1_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }

        else if (PlayerPrefs.GetString("Heros") == "Hero21")
        {

            Instantiate(hero2_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }

        else if (PlayerPrefs.GetString("Heros") == "Hero31")
        {

            Instantiate(hero3_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }

        else if (PlayerPrefs.GetString("Heros") == "Hero41")
        {

            Instantiate(hero4_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }
        else if(PlayerPrefs.GetString("Heros") == "Hero51")
        {

            Instantiate(hero5_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }
    }
    /// <summary>
    /// Repeats Start's selection so another hero can be spawned later in the same scene.
    /// </summary>
    public void hero()
    {

        if (PlayerPrefs.GetString("Heros") == "Hero11")
        {

            Instantiate(hero1_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }

        else if (PlayerPrefs.GetString("Heros") == "Hero21")
        {

            Instantiate(hero2_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }

        else if (PlayerPrefs.GetString("Heros") == "Hero31")
        {

            Instantiate(hero3_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }

        else if (PlayerPrefs.GetString("Heros") == "Hero41")
        {

            Instantiate(hero4_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }
        else if (PlayerPrefs.GetString("Heros") == "Hero51")
        {

            Instantiate(hero5_prefab, new Vector3(4.2f, 0.3f, 0f), Quaternion.Euler(0, 0, 0));
        }


    }

    // Update is called once per frame
    void Update()
    {

    }
}
