/*
 * Turns a two-finger pinch into zoom on the camera tagged TopCamera by changing its field of view.
 * Nothing is rotated.
 */
using UnityEngine;

public class rotate : MonoBehaviour
{
    private Vector2 prevDist = new Vector2(0, 0);
    private Vector2 curDist = new Vector2(0, 0);
    private float touchDelta = 0f;
    GameObject topCamera;
    Camera cam;

    private void Start()
    {
        topCamera = GameObject.FindGameObjectWithTag("TopCamera");
        cam = topCamera.GetComponent<Camera>();

    }

    void Update()
    {
        if (Input.touchCount == 2)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (Input.GetTouch(1).phase == TouchPhase.Moved)
                {
                    // Outside OnGUI there is no current event.
                    if (Event.current == null || Event.current.type == EventType.Repaint)
                    {
                        curDist = Input.GetTouch(0).position - Input.GetTouch(1).position;
                        // The previous gap between the fingers is rebuilt by undoing each finger's
                        // movement since the last frame.
                        prevDist = ((Input.GetTouch(0).position - Input.GetTouch(0).deltaPosition) - (Input.GetTouch(1).position - Input.GetTouch(1).deltaPosition));
                        touchDelta = curDist.magnitude - prevDist.magnitude;

                        // Spreading the fingers lowers the field of view by a fixed 1.5 degrees
                        // per frame, whatever the size of the gesture: a gap that grows from 90 to
                        // 100 pixels takes the field of view from 60 to 58.5. Pinching, or no
                        // change, raises it, and the result is clamped to 10 to 60.
                        if (touchDelta > 0.0f)
                        {
                            cam.fieldOfView = Mathf.Clamp(cam.fieldOfView - 1.5f, 10f, 60f);

                        }
                        else if (touchDelta <= 0.0f)
                        {
                            cam.fieldOfView = Mathf.Clamp(cam.fieldOfView + 1.5f, 10f, 60f);
                        }
                    }
                }
            }
        }
    }
}
