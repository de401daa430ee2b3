// Stands in for the Unity engine: the value types, maths, time and the placeholders for art and sound.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)System.Math.Sin(f);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class Sprite { public string name; }

    public class AudioClip { public string name; }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1);
    }

    // There is no sound device: playing a clip writes its name to the log.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float pitch = 1f;
        public void Play() => System.Console.Error.WriteLine("play " + clip?.name);
    }
}
