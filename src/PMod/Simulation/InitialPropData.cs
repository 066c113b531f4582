using PMod.Common.DataStructure;
using PMod.Renderer;
using UnityEngine;


namespace PMod.Simulation
{
    /// <summary>
    /// A prop's starting position and rotation, printed together by ToString.
    /// </summary>
    struct InitialPropData
    {
        public Quaternion rotation;
        public Vector3 position;
        public override string ToString()
        {
            return string.Format("[[position: {0}, rotation: {1}]]", position, rotation);
        }
    }


}
