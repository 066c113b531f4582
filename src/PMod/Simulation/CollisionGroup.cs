using PMod.Common.DataStructure;

namespace PMod.Simulation
{
    /// <summary>
    /// A bounding box and the collision triangles inside it.
    /// </summary>
    public class CollisionGroup
    {
        public AABB aabb;
        public TriangleGroup[] triangleGroups;
    }
}
