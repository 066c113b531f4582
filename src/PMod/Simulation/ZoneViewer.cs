using PMod.Common.DataStructure;
using PMod.Renderer;
using System.Collections.Generic;
using UnityEngine;

namespace PMod.Simulation
{
    /// <summary>
    /// Builds a mission's collision triangles as GL line vertices, keyed by colour, for the
    /// renderer to draw.
    /// </summary>
    class ZoneViewer : SingletonMonoBehaviour<ZoneViewer>
    {

        /// <summary>
        /// Simulation values are divided by this, which scales by 1/100 and flips the sign on every
        /// axis. For example, 250 becomes -2.5.
        /// </summary>
        internal const int SIM_TO_UNITY_COORD_FACTOR = -100;

        public struct ZoneParser
        {
            public CollisionGroup[] collisionGroups;
        }


        Dictionary<Color, List<Vector3>> mapCollisionVertexMap = null;

        readonly Color AABB_COLOR = Color.red;
        readonly Color TRIANGLE_COLOR = Color.green;

        /// <summary>
        /// These static fields read Instance when the type is initialised, so these singletons must
        /// exist before ZoneViewer is first used.
        /// </summary>
        static GlobalWork gWork = SingletonMonoBehaviour<GlobalWork>.Instance;
        static EventBus eventBus = SingletonMonoBehaviour<EventBus>.Instance;
        static GLRenderer glRenderer = SingletonMonoBehaviour<GLRenderer>.Instance;

        public ZoneViewer() : base()
        {
            mapCollisionVertexMap = new Dictionary<Color, List<Vector3>>
            {
                { AABB_COLOR, new List<Vector3>() },
                { TRIANGLE_COLOR, new List<Vector3>() }
            };

            // The renderer keeps the lambda rather than the dictionary, so it reads whatever
            // mapCollisionVertexMap refers to at draw time.
            glRenderer.AddSource(() => mapCollisionVertexMap);
        }


        public void UpdateCollisionVertexMap()
        {
            mapCollisionVertexMap = ComputeMapCollision(gWork.playMission, gWork.playArea);
        }

        public void ClearCollisionVertexMap()
        {
            mapCollisionVertexMap[AABB_COLOR].Clear();
            mapCollisionVertexMap[TRIANGLE_COLOR].Clear();
        }

        public Dictionary<Color, List<Vector3>> ComputeMapCollision(DefineEnum.GAMEINFO_MIS mission, int maxArea)
        {
            List<Vector3> aabbVertexMap = mapCollisionVertexMap[AABB_COLOR];
            List<Vector3> triangleVertices = mapCollisionVertexMap[TRIANGLE_COLOR];

            // This empties the same lists fetched above, so triangles from an earlier mission do
            // not pile up.
            ClearCollisionVertexMap();

            byte[] monoData = gWork.monoData[(int)mission];
            // The area collision block starts at the 32-bit offset stored at byte 4. Offsets read
            // in ParseAreaCollision are relative to it.
            int areaOffset = System.BitConverter.ToInt32(monoData, 4);
            ZoneParser zoneParser = ParseAreaCollision(monoData, areaOffset);
            foreach (var collider in zoneParser.collisionGroups)
            {
                foreach (var triGroup in collider.triangleGroups)
                {
                    triangleVertices.AddRange(triGroup.ToGlVertices(0.005f));
                }
            }

            return mapCollisionVertexMap;
        }


        public AABB ParseAABB(byte[] monoData, int aabbOffset)
        {
            Vector3 min = new Vector3(
                System.BitConverter.ToSingle(monoData, aabbOffset) / SIM_TO_UNITY_COORD_FACTOR,
                System.BitConverter.ToSingle(monoData, aabbOffset + 4) / SIM_TO_UNITY_COORD_FACTOR,
                System.BitConverter.ToSingle(monoData, aabbOffset + 8) / SIM_TO_UNITY_COORD_FACTOR
            );
            Vector3 max = new Vector3(
                System.BitConverter.ToSingle(monoData, aabbOffset + 12) / SIM_TO_UNITY_COORD_FACTOR,
                System.BitConverter.ToSingle(monoData, aabbOffset + 16) / SIM_TO_UNITY_COORD_FACTOR,
                System.BitConverter.ToSingle(monoData, aabbOffset + 20) / SIM_TO_UNITY_COORD_FACTOR
            );
            return new AABB
            {
                min = min,
                max = max,
            };
        }

        public Vector4 ParseVec4(byte[] monoData, int vec4Offset)
        {
            return new Vector4(
                System.BitConverter.ToSingle(monoData, vec4Offset) / SIM_TO_UNITY_COORD_FACTOR,
                System.BitConverter.ToSingle(monoData, vec4Offset + 4) / SIM_TO_UNITY_COORD_FACTOR,
                System.BitConverter.ToSingle(monoData, vec4Offset + 8) / SIM_TO_UNITY_COORD_FACTOR,
                System.BitConverter.ToSingle(monoData, vec4Offset + 12) / SIM_TO_UNITY_COORD_FACTOR
            );
        }

        public TriangleGroup ParseTriangleGroup(byte[] monoData, int triangleGroupOffset)
        {
            // The low 7 bits are the count and bit 7 marks a strip. For example, 0x85 is a strip
            // of 5+2=7 vertices, and 0x05 is 5 separate triangles with 15 vertices.
            int stripNType = System.BitConverter.ToChar(monoData, triangleGroupOffset);
            int vertexCount = stripNType & 0x7F;
            bool isTriStrip = 0 != (stripNType & 0x80);
            int arrayLength = isTriStrip ? vertexCount + 2 : vertexCount * 3;

            Vector4[] vertices = new Vector4[arrayLength];
            for (int i = 0; i < arrayLength; i++)
            {
                // Vertex records are 16 bytes each and start 8 bytes after the group header.
                vertices[i] = ParseVec4(monoData, triangleGroupOffset + 0x8 + i * 0x10);
            }

            return new TriangleGroup
            {
                isTriStrip = isTriStrip,
                vertices = vertices
            };
        }

        public ZoneParser ParseAreaCollision(byte[] monoData, int areaOffset)
        {
            int aabbCount = System.BitConverter.ToChar(monoData, areaOffset);
            // Offset of the AABB table, relative to areaOffset, plus 8.
            int aabbTableOffset = System.BitConverter.ToInt32(monoData, areaOffset + 4) + 8;

            CollisionGroup[] collisionGroups = new CollisionGroup[aabbCount];
            for (int i = 0; i < aabbCount; i++)
            {
                collisionGroups[i] = new CollisionGroup();
                // Each AABB is 24 bytes: six floats, min then max.
                int aabbOffset = areaOffset + aabbTableOffset + i * 24;
                collisionGroups[i].aabb = ParseAABB(monoData, aabbOffset);

                // Triangle data for group i starts at the 32-bit entry i of a table at
                // areaOffset+8. The entry is relative to areaOffset.
                int triGroupOffset = areaOffset + System.BitConverter.ToInt32(monoData, areaOffset + 8 + i * 4);
                List<TriangleGroup> triangleGroups = new List<TriangleGroup>();
                // Nothing bounds this loop except the marker. If the marker is missing,
                // BitConverter throws once reading runs past the array.
                while (true)
                {
                    TriangleGroup triangleGroup = ParseTriangleGroup(monoData, triGroupOffset);
                    triangleGroups.Add(triangleGroup);
                    // 0xc is the 8-byte header plus 4 more bytes past the vertex records.
                    triGroupOffset += 0xc + 0x10 * triangleGroup.vertices.Length;
                    // ToChar reads two bytes: the last byte of this group and the first of the
                    // next. On a little-endian host it equals 0x97 only when those bytes are 0x97
                    // and 0x00.
                    int nullBreak = System.BitConverter.ToChar(monoData, triGroupOffset - 0x1);
                    if (0x97 == nullBreak)  // terminal byte
                    {
                        break;
                    }
                }

                collisionGroups[i].triangleGroups = triangleGroups.ToArray();
            }

            return new ZoneParser
            {
                collisionGroups = collisionGroups
            };
        }

    }
}
