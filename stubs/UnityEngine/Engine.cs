// Stand-in for the parts of the Unity engine that the mod touches: time scale, screen size,
// camera, scenes, the immediate-mode drawing calls and UI text. The drawing calls (GL, GUI) and
// scene unloads print what they are asked to do to standard output, one line each; nothing is
// rendered.
using System;

namespace UnityEngine
{
    public enum TextAnchor { MiddleCenter }

    public static class Random
    {
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1080;
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>
    /// The stand-in camera maps world units straight onto pixels.
    /// </summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }

    public static class GL
    {
        public const int LINES = 1;

        public static void Begin(int mode) => Console.WriteLine($"GL.Begin({(mode == LINES ? "LINES" : mode.ToString())})");

        public static void Color(Color color) => Console.WriteLine($"GL.Color({color})");

        public static void Vertex(Vector3 vertex) => Console.WriteLine($"GL.Vertex{vertex.ToString("F3")}");

        public static void End() => Console.WriteLine("GL.End()");
    }

    public static class GUI
    {
        public static void Label(Rect position, string text) =>
            Console.WriteLine($"GUI.Label(({position.x:F2}, {position.y:F2}), \"{text}\")");
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void UnloadSceneAsync(string sceneName) => Console.WriteLine($"SceneManager.UnloadSceneAsync(\"{sceneName}\")");
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public TextAnchor alignment;
        public int fontSize;
    }
}
