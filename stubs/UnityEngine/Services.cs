// Stand-in for the Unity engine (not Unity itself): time, input, saved preferences, levels, log
// and ray tests.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float time { get { return (float)now; } }
        // Scaled; the fixed step inside FixedUpdate and after WaitForFixedUpdate.
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;
    }

    public static class Input
    {
        internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static HashSet<string> buttons = new HashSet<string>();
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
        public static bool GetButtonDown(string buttonName) { return buttons.Contains(buttonName); }
        public static Vector3 mousePosition { get; internal set; }
        public static Touch[] touches { get; internal set; } = new Touch[0];
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept only in this in-memory dictionary for the life of the process, while
        /// Unity's PlayerPrefs persist between sessions.
        /// </summary>
        internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        public static int GetInt(string key) { return store.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static void SetInt(string key, int value) { store[key] = value; }
        public static string GetString(string key) { return store.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetString(string key, string value) { store[key] = value; }
        public static void DeleteKey(string key) { store.Remove(key); }
    }

    public static class Application
    {
        // Scenes are not written: loading a level only makes it the active one.
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) { loadedLevelName = name; }
        /// <summary>
        /// Only sets a flag on Host and returns, whereas Unity's Quit closes a running player.
        /// </summary>
        public static void Quit() { Host.quitRequested = true; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        // No renderer: draws nothing.
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            return Raycast(new Ray(origin, direction), out RaycastHit hit) && hit.distance <= maxDistance;
        }

        // Tests the axis-aligned bounds of every active collider, nearest hit first. A ray that
        // starts inside a collider does not hit it.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default(RaycastHit);
            float best = float.PositiveInfinity;
            foreach (GameObject o in Host.objects)
            {
                if (!o.activeSelf) continue;
                foreach (Component c in o.components)
                {
                    Collider col = c as Collider;
                    if (col == null || !col.enabled) continue;
                    Bounds b = col.bounds;
                    float near = 0, far = float.PositiveInfinity;
                    bool inside = true;
                    for (int i = 0; i < 3; i++)
                    {
                        float o0 = ray.origin[i], d = ray.direction[i], lo = b.min[i], hi = b.max[i];
                        inside &= o0 > lo && o0 < hi;
                        if (Math.Abs(d) < 1e-9f) { if (o0 < lo || o0 > hi) far = -1; continue; }
                        float t1 = (lo - o0) / d, t2 = (hi - o0) / d;
                        near = Math.Max(near, Math.Min(t1, t2));
                        far = Math.Min(far, Math.Max(t1, t2));
                    }
                    if (inside || near > far || near >= best) continue;
                    best = near;
                    hitInfo = new RaycastHit { point = ray.origin + ray.direction * near, distance = near, collider = col };
                }
            }
            return best < float.PositiveInfinity;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return new Scene { name = Application.loadedLevelName }; }
    }
}
