using System;
using System.Collections.Generic;
using UnityEngine;

namespace PMod.Renderer
{
    /// <summary>
    /// A label placed at a point of the world.
    /// </summary>
    internal struct WorldText
    {
        public string text;
        public Vector3 worldPosition;
    }

    /// <summary>
    /// Draws the labels of every source on screen, at their world positions, every frame.
    /// </summary>
    internal class WorldTextRenderer : SingletonMonoBehaviour<WorldTextRenderer>
    {
        private const float LABEL_WIDTH = 200f;
        private const float LABEL_HEIGHT = 20f;

        private readonly List<Func<List<WorldText>>> sources = new List<Func<List<WorldText>>>();

        public void AddSource(Func<List<WorldText>> source)
        {
            sources.Add(source);
        }

        public void OnGUI()
        {
            foreach (var source in sources)
            {
                foreach (var worldText in source())
                {
                    var screenPoint = Camera.main.WorldToScreenPoint(worldText.worldPosition);
                    // GUI coordinates grow downwards, screen coordinates upwards.
                    GUI.Label(new Rect(screenPoint.x, Screen.height - screenPoint.y, LABEL_WIDTH, LABEL_HEIGHT), worldText.text);
                }
            }
        }
    }
}
