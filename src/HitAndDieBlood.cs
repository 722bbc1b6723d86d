/*
 * Grows a blood effect at 0.1 units per second per axis while growing is set, and stops growing
 * 0.3 s after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HitAndDieBlood : MonoBehaviour
{
    public float size;
    public bool growing;
    public GameObject plane;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(dieblood());
    }
    IEnumerator dieblood()
    {
        yield return new WaitForSeconds(0.3f);
        growing = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (growing)
        {
            transform.localScale += new Vector3(0.1f, 0.1f, 0.1f) * Time.deltaTime;
        }
        if (growing == false)
        {
            // Once growth stops, the plane's alpha drops by 0.1 per second, so a fully opaque
            // plane takes 10 s to clear.
            plane.GetComponent<MeshRenderer>().material.color -= new Color(0f, 0f, 0f, 0.1f) * Time.deltaTime;
        }
    }
  

}
