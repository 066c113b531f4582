using System.Collections.Generic;
using UnityEngine;

namespace PMod.Common.DataStructure
{
    /// <summary>
    /// Collision triangles, either as a list (three vertices a triangle) or as a strip (each run
    /// of three consecutive vertices is a triangle).
    /// </summary>
    public struct TriangleGroup
    {
        public bool isTriStrip;
        public Vector4[] vertices;

        /// <summary>
        /// A vertex pair for each edge of each triangle, with y raised by yOffset.
        /// </summary>
        public List<Vector3> ToGlVertices(float yOffset)
        {
            var lines = new List<Vector3>();
            var step = isTriStrip ? 1 : 3;
            for (var i = 0; i + 2 < vertices.Length; i += step)
            {
                var a = ToGlVertex(vertices[i], yOffset);
                var b = ToGlVertex(vertices[i + 1], yOffset);
                var c = ToGlVertex(vertices[i + 2], yOffset);
                lines.AddRange(new[] { a, b, b, c, c, a });
            }

            return lines;
        }

        private static Vector3 ToGlVertex(Vector4 vertex, float yOffset)
        {
            return new Vector3(vertex.x, vertex.y + yOffset, vertex.z);
        }
    }
}
