/*
 * Plain data class, not a component, describing one voxel: four bone index and weight pairs, six
 * neighbour entries, an inside flag, position, scale and bounds.
 */
namespace Puppet2D {
    using UnityEngine;

    public class Puppet2D_Voxel {
        /// <summary>
        /// Each bone slot starts at -1 with weight 0 until it is set.
        /// </summary>
        public int Bone0 = -1;
        public int Bone1 = -1;
        public int Bone2 = -1;
        public int Bone3 = -1;
        public float Weight0 = 0f;
        public float Weight1 = 0f;
        public float Weight2 = 0f;
        public float Weight3 = 0f;

        public Vector3[] NeighbourIndexes = new Vector3[6];

        public bool Inside = true;
        public Vector3 Pos = Vector3.zero;
        public Vector3 Scale = Vector3.one;
        public Bounds bounds;
    }
}
