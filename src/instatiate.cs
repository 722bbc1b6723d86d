/*
 * Logs a message for each touch whose ray hits an object tagged "buildingtree". The ray starts at
 * the touch's world point one unit from the camera and runs along world +z.
 */
using UnityEngine;

public class instatiate : MonoBehaviour
{
    public RaycastHit hit;
    // Start is called before the first frame update
    void Start()
    {
    }

    void Update()
    {
        foreach (Touch touch in Input.touches)
        {
            if (Physics.Raycast(Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 1f)), Vector3.forward, out hit, Mathf.Infinity) && hit.transform.tag == "buildingtree")
            {
                Debug.Log("touch is working");
            }
        }
    }
}
