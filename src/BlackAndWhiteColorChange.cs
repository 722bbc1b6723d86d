using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlackAndWhiteColorChange : MonoBehaviour
{
    private Color levelMapColor;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public IEnumerator waitforbgcolor()
    {
        // A lerp from 0 to 0 gives 0 for any t, so alpha always becomes 0.
        this.levelMapColor.a = Mathf.Lerp(0f, 0f, 1f);
        GameObject.Find("LevelMap").GetComponent<SpriteRenderer>().color = levelMapColor;
        Debug.Log(this.levelMapColor.a);
        yield return new WaitForSeconds(0.1f);
    }
    
    // Update is called once per frame
    void Update()
    {
        // Color is a struct, so levelMapColor holds a copy taken each frame.
        levelMapColor = GameObject.Find("LevelMap").GetComponent<SpriteRenderer>().color; 
    }
}
