/*
 * Grows the scale by 0.1 per second on each axis while growing is set. Starting 0.3 s after Start,
 * it fades the plane's sprite alpha instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DieBlood : MonoBehaviour
{
    public float size;
    public bool growing;
    public GameObject plane;
    SpriteRenderer rend;
    void Start()
    {
        StartCoroutine(dieblood());
        rend = GetComponent<SpriteRenderer>();
    }

    IEnumerator dieblood() 
    {
        yield return new WaitForSeconds(0.3f);
        growing = false;
    }

    void Update()
    {
        if (growing == true)
        {
            transform.localScale += new Vector3(0.1f, 0.1f, 0.1f) * Time.deltaTime; 
        }
        if (growing == false)
        {
            Color planeColor = plane.GetComponent<SpriteRenderer>().color;
            // The fade is applied per frame, not per second, so an alpha of 1 reaches 0 after 100
            // frames, about 1.7 s at 60 fps.
            planeColor.a -= 0.01f;
            plane.GetComponent<SpriteRenderer>().color = planeColor;
        }
    }
}
