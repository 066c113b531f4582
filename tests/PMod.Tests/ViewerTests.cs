/*
 * Checks the debug viewers that read mission data from the global work and draw it: the collision
 * overlay, prop labels and vault points. CollisionBlock builds a minimal collision block. Tests
 * either put it in the mission's monoData for ZoneViewer to load or pass it straight to
 * ParseAreaCollision. Drawing is checked by capturing the text that the renderers' OnPostRender
 * and OnGUI calls print.
 */
using System;
using System.Linq;
using PMod.Renderer;
using PMod.Simulation;
using UnityEngine;
using Xunit;

namespace PMod.Tests
{
    public class ViewerTests
    {
        private const DefineEnum.GAMEINFO_MIS MISSION = DefineEnum.GAMEINFO_MIS.MAS3;

        /// <summary>
        /// One bounding box whose triangles are a list of one triangle, then a strip of two closed
        /// by the 0x97 marker; nothing after the marker is a group.
        /// </summary>
        private static byte[] CollisionBlock()
        {
            // The area header sits at 0x10, the triangle list 0x30 after it, and the strip 0x3C
            // after the list (12 bytes plus three 16-byte vertices).
            const int area = 0x10;
            const int list = area + 0x30;
            const int strip = list + 0xc + 0x30;
            var data = new byte[0x200];
            BitConverter.GetBytes(area).CopyTo(data, 4);
            data[area] = 1;
            BitConverter.GetBytes(0x10).CopyTo(data, area + 4);
            BitConverter.GetBytes(list - area).CopyTo(data, area + 8);
            // The box corners are scaled by -1/100: (-100, 0, -200) becomes (1, -0, 2) and (300,
            // 400, 500) becomes (-3, -4, -5).
            Game.Floats(-100, 0, -200, 300, 400, 500).CopyTo(data, area + 0x18);
            data[list] = 0x01;
            Game.Floats(100, 0, 0, 0, 0, 100, 0, 0, 0, 0, 100, 0).CopyTo(data, list + 8);
            data[strip] = 0x82;
            // The strip's fourth vertex (100, 0, 100, 0) becomes (-1, -0, -1, -0).
            Game.Floats(0, 0, 0, 0, 100, 0, 0, 0, 0, 0, 100, 0, 100, 0, 100, 0).CopyTo(data, strip + 8);
            data[strip + 0xc + 0x40 - 1] = 0x97;
            return data;
        }

        [Fact]
        public void CollisionOverlayDrawsTheMissionsTriangleEdgesUntilCleared()
        {
            Game.NewMission(MISSION);
            Game.Work.monoData[(int)MISSION] = CollisionBlock();
            var zoneViewer = SingletonMonoBehaviour<ZoneViewer>.Instance;
            var glRenderer = SingletonMonoBehaviour<GLRenderer>.Instance;

            zoneViewer.UpdateCollisionVertexMap();
            var drawn = Game.Capture(glRenderer.OnPostRender);
            zoneViewer.ClearCollisionVertexMap();

            // The first list vertex (100, 0, 0) is scaled and raised by 0.005, giving (-1, 0.005,
            // -0).
            Assert.StartsWith("GL.Begin(LINES)\nGL.Color(RGBA(0.000, 1.000, 0.000, 1.000))\nGL.Vertex(-1.000, 0.005, -0.000)\n", drawn);
            // Each triangle gives three edges of two vertices: one from the list and two from the
            // strip make 18 vertices.
            Assert.Equal(18, drawn.Split('\n').Count(line => line.StartsWith("GL.Vertex")));
            // After clearing, the renderer draws nothing.
            Assert.Equal("", Game.Capture(glRenderer.OnPostRender));
        }

        [Fact]
        public void CollisionBlockIsDecodedIntoScaledBoxesAndTriangles()
        {
            var block = CollisionBlock();
            var zoneViewer = SingletonMonoBehaviour<ZoneViewer>.Instance;

            var groups = zoneViewer.ParseAreaCollision(block, 0x10).collisionGroups;

            var group = Assert.Single(groups);
            Assert.Equal((new Vector3(1, -0f, 2), new Vector3(-3, -4, -5)), (group.aabb.min, group.aabb.max));
            Assert.Equal(new[] { (false, 3), (true, 4) }, group.triangleGroups.Select(t => (t.isTriStrip, t.vertices.Length)));
            Assert.Equal(new Vector4(-1, -0f, -1, -0f), group.triangleGroups[1].vertices[3]);
        }

        [Fact]
        public void PropLabelsShowEachMovingPropsIndexAndMoveType()
        {
            Game.NewMission(MISSION);
            Game.AddProp(0x1a, 3);
            Game.AddProp(0, 5);
            Game.AddProp(40, -1);
            Game.AddProp(41, 2).monoControlIndex = -1;
            // The instance is fetched only so that it exists before labels are drawn.
            _ = SingletonMonoBehaviour<PropInfoViewer>.Instance;

            var drawn = Game.Capture(SingletonMonoBehaviour<WorldTextRenderer>.Instance.OnGUI);

            // Labels come out in index order; props 40 and 41 get none because one has move type
            // -1 and the other control index -1.
            Assert.Equal("GUI.Label((0.00, 1079.00), \"0x/5\")\nGUI.Label((26.00, 1079.00), \"0x1a/3\")\n", drawn);
        }

        [Fact]
        public void VaultPointsSkipEachFourthFloat()
        {
            var monoData = new byte[0x200];
            BitConverter.GetBytes(0x100).CopyTo(monoData, 40 + 2 * 44 + 32);
            // Points start at 0x100 and are four floats each. The fourth float (99) is skipped, so
            // two points read as (1,2,3) and (4,5,6).
            Game.Floats(1, 2, 3, 99, 4, 5, 6, 99).CopyTo(monoData, 0x100);
            Game.Work.monoData[(int)MISSION] = monoData;

            var points = SingletonMonoBehaviour<MonoDataReader>.Instance.ReadVaultPoints(MISSION, 2, 2);

            Assert.Equal(new[] { new Vector3(1, 2, 3), new Vector3(4, 5, 6) }, points);
        }
    }
}
