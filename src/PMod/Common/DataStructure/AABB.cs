using UnityEngine;

namespace PMod.Common.DataStructure
{
    /// <summary>
    /// Axis-aligned bounding box.
    /// </summary>
    public struct AABB
    {
        public Vector3 min;
        public Vector3 max;
    }
}
