/*
 * Moves a fireball, then after a delay swaps it for the firebase object and sets a flag, raising
 * "ActionStart" through EventManager at startup.
 */
using UnityEngine;
using System.Collections;

public class UserAction : MonoBehaviour
{
    float n = 2f;
    public ParticleSystem fireball;
    Touch touch;
    public bool StarAndFireStormEffect;
    public GameObject firebase;
    CameraShake shake;

    private void Start()
    {
        shake = FindObjectOfType<CameraShake>();
        EventManager.TriggerEvent("ActionStart", gameObject, null);
    }
    public void Update()
    {
        // n starts at 2, so each frame this moves the fireball 5 units per second toward negative
        // x and y.
        if (n > 1)
        {
            fireball.GetComponent<Transform>().position -= new Vector3(5, 5, 0) * Time.deltaTime;
            StartCoroutine(waitToDestroy());
        }
        if (Input.touchCount > 0)
        {
            touch = Input.GetTouch(0);
            Debug.Log(touch);
        }
    }
    IEnumerator waitToDestroy()
    {
        yield return new WaitForSeconds(1.2f);
        fireball.gameObject.SetActive(false);
        firebase.SetActive(true);
        StarAndFireStormEffect = true;
    }
    public void test11()
    {
    }
    public void test_1()
    {

    }
}
