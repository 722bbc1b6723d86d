/*
 * Unity component that only holds data and has no behaviour of its own; the first three fields are
 * hidden from the Inspector.
 */
namespace Puppet2D {
    using UnityEngine;

    public class Puppet2D_SortingLayer : MonoBehaviour {
        [HideInInspector]
        public Vector2 offsetAmount;
        [HideInInspector]
        public Vector2[] uvsDefault;
        [HideInInspector]
        public bool initialized = false;

        public Bounds bounds;
    }
}
