using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlackAndWhiteColorChange : MonoBehaviour
{
    private Color x;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public IEnumerator waitforbgcolor()
    {
        // A lerp from 0 to 0 gives 0 for any t, so alpha always becomes 0.
        this.x.a = Mathf.Lerp(0f, 0f, 1f);
        GameObject.Find("LevelMap").GetComponent<SpriteRenderer>().color = x;
        Debug.Log(this.x.a);
        yield return new WaitForSeconds(0.1f);
    }
    
    // Update is called once per frame
    void Update()
    {
        // Color is a struct, so x holds a copy taken each frame.
        x = GameObject.Find("LevelMap").GetComponent<SpriteRenderer>().color; 
    }
}
