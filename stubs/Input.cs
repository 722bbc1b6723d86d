// Stand-in for Unity's Input, Touch, Event and Camera: the host feeds the input each frame. Part of
// the plain stand-in engine; nothing is drawn.
namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;

        public override string ToString() => "Touch " + phase + " at " + position;
    }

    /// <summary>Holds what the host fed for the current frame; cleared at the frame's end.</summary>
    public static class Input
    {
        static Touch[] current = new Touch[0];
        static bool mouseDown;

        public static Touch[] touches => current;
        public static int touchCount => current.Length;
        public static Touch GetTouch(int index) => current[index];
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;

        /// <summary>Host driver: these touches are down during the next frame.</summary>
        public static void SetTouches(params Touch[] value) => current = value;

        /// <summary>Host driver: the mouse button goes down during the next frame.</summary>
        public static void PressMouse() => mouseDown = true;

        internal static void EndFrame()
        {
            current = new Touch[0];
            mouseDown = false;
        }
    }

    public enum EventType { Repaint }

    /// <summary>Scripts run outside OnGUI here, where Unity has no current event.</summary>
    public class Event
    {
        public EventType type;
        public static Event current => null;
    }

    /// <summary>
    /// ScreenToWorldPoint is a plain mapping: 100 screen pixels make one world unit, measured from
    /// the camera's x and y, and the screen z is added to the camera's z.
    /// </summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var origin = transform.position;
            return new Vector3(origin.x + position.x / 100f, origin.y + position.y / 100f, origin.z + position.z);
        }
    }
}
