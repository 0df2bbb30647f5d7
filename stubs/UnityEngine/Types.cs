// Stand-in for the Unity engine: values, time, randomness, the log, attributes, resources, and
// blank placeholder art and sound that hold names and values only.
using System;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        /// <summary>
        /// Zero only at exactly zero length here; Unity also gives zero for a length below a tiny
        /// epsilon.
        /// </summary>
        public Vector3 normalized => magnitude > 0 ? this * (1 / magnitude) : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Min(float a, float b) => Math.Min(a, b);
    }

    // Game time: deltaTime is the frame step times timeScale.
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
        /// <summary>
        /// Never returns max, unlike Unity's float Range, which includes it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class HideInInspector : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public class Renderer : Component
    {
        public Material material;
        public string sortingLayerName;
    }

    public class SpriteRenderer : Renderer
    {
    }

    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Animation : Component
    {
        public AnimationClip clip;
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AudioClip : Object
    {
    }

    // Stands in for the sound device: a shot is logged by the clip's name.
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("Sound: " + clip.name);
    }

    public class TextAsset : Object
    {
        public string text;
    }

    // Reads Resources/<path>.txt beside the built program.
    public static class Resources
    {
        /// <summary>
        /// Only a .txt file loads, as a TextAsset; any other type gives null here, unlike Unity.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } as T : null;
        }
    }
}
