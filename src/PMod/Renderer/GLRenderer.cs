/*
 * Keeps a list of overlay sources and, in each post-render pass, calls every source in the order
 * it was added and draws each of its colours as one GL line batch; sources are called anew each
 * frame, so what they return can change between frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PMod.Renderer
{
    /// <summary>
    /// Draws line overlays. Each source gives vertex pairs by colour, and every pair is drawn as
    /// one line, every frame.
    /// </summary>
    internal class GLRenderer : SingletonMonoBehaviour<GLRenderer>
    {
        private readonly List<Func<Dictionary<Color, List<Vector3>>>> sources = new List<Func<Dictionary<Color, List<Vector3>>>>();

        public void AddSource(Func<Dictionary<Color, List<Vector3>>> source)
        {
            sources.Add(source);
        }

        public void OnPostRender()
        {
            foreach (var source in sources)
            {
                foreach (var colorVertices in source())
                {
                    // An empty colour is skipped, so no Begin/End pair is issued without vertices.
                    if (colorVertices.Value.Count == 0)
                    {
                        continue;
                    }

                    GL.Begin(GL.LINES);
                    GL.Color(colorVertices.Key);
                    foreach (var vertex in colorVertices.Value)
                    {
                        GL.Vertex(vertex);
                    }
                    GL.End();
                }
            }
        }
    }
}
