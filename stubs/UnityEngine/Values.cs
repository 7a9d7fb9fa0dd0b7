// A stand-in of the Unity engine: values, time, input, saved settings, the application and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public void Normalize() => this = normalized;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed sixtieth of a second per frame in this stub; Unity measures deltaTime.
        /// </summary>
        public const float frameLength = 1f / 60;
        public static float timeScale = 1f;
        public static float time { get; internal set; }
        public static float deltaTime => frameLength * timeScale;
    }

    public enum KeyCode { Space = 32, Escape = 27, Mouse0 = 323 }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        // The host's part: the key (or KeyCode.Mouse0 + button) is down for the next frame.
        public static void Press(KeyCode key) => down.Add(key);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetMouseButtonDown(int button) => down.Contains(KeyCode.Mouse0 + button);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held only in memory here, unlike Unity, which saves them to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var value) ? value : defaultValue;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        // A desktop player; only a test or the host sets it otherwise.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static event Action quitting;

        // Ends the game: after the quitting event no object is left to run.
        public static void Quit()
        {
            quitting?.Invoke();
            Engine.DropScene(true);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }
}
