using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChangeColor : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Color blackalpha = new Color(0, 0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void change_color()
    {
        StartCoroutine(waifForChange());
    }

    /// <summary>
    /// Reading .material gives this renderer its own material instance, so the 0.09 s red flash
    /// affects only this object.
    /// </summary>
    IEnumerator waifForChange()
    {
        gameObject.GetComponent<SpriteRenderer>().material.color = Color.red;
        yield return new WaitForSeconds(0.09f);
        gameObject.GetComponent<SpriteRenderer>().material.color = Color.white;
    }
}
