// Stand-in for the Unity engine (not Unity itself): the host's part, which Unity's player does.
// The scripts never call it; the example and the tests do, to run frames and give input.
using System.Collections.Generic;
using UnityEngine.AI;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static int frameCount, fixedCount;
        static double fixedTime;
        static HashSet<KeyCode> nextKeys = new HashSet<KeyCode>();
        static HashSet<string> nextButtons = new HashSet<string>();
        static Touch[] nextTouches = new Touch[0];

        // True once a script has called Application.Quit.
        public static bool quitRequested { get; internal set; }

        public static void PressKey(KeyCode key) { nextKeys.Add(key); }
        public static void PressButton(string buttonName) { nextButtons.Add(buttonName); }
        public static void SetMousePosition(Vector3 position) { Input.mousePosition = position; }
        public static void SetTouches(params Touch[] touches) { nextTouches = touches; }

        static List<MonoBehaviour> Behaviours(bool activeOnly)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                if (o.activeSelf || !activeOnly)
                    foreach (Component c in o.components.ToArray())
                        if (c is MonoBehaviour m) list.Add(m);
            return list;
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour m in Behaviours(true))
                if (m.started && m.enabled && m.gameObject.activeSelf && !m.destroyed) m.Call(message);
        }

        static void Resume(bool afterFixedStep)
        {
            foreach (MonoBehaviour m in Behaviours(true))
                foreach (Coroutine c in m.routines.ToArray())
                    if (c.afterFixedStep == afterFixedStep && (afterFixedStep ? fixedCount : frameCount) > c.tick
                        && Time.now >= c.due - 1e-6 && m.routines.Contains(c) && !c.Next())
                        m.routines.Remove(c);
        }

        // One frame as Unity runs it: Start, FixedUpdate steps, Update, due Invokes and
        // coroutines, the agents' walk, LateUpdate, then pending Destroys.
        public static void Frame(float deltaTime)
        {
            frameCount++;
            Input.keys = nextKeys; nextKeys = new HashSet<KeyCode>();
            Input.buttons = nextButtons; nextButtons = new HashSet<string>();
            Input.touches = nextTouches; nextTouches = new Touch[0];
            float scaled = deltaTime * Time.timeScale;
            Time.now += scaled;

            foreach (MonoBehaviour m in Behaviours(true))
                if (!m.started && m.enabled) { m.started = true; m.Call("Start"); }

            while (Time.fixedDeltaTime > 0 && fixedTime + Time.fixedDeltaTime <= Time.now + 1e-6)
            {
                fixedTime += Time.fixedDeltaTime;
                fixedCount++;
                Time.deltaTime = Time.fixedDeltaTime;
                Send("FixedUpdate");
                Resume(true);
            }
            Time.deltaTime = scaled;

            Send("Update");
            foreach (MonoBehaviour m in Behaviours(false))
                for (int i = 0; i < m.invokes.Count; i++)
                    if (m.invokes[i].due <= Time.now + 1e-6)
                    {
                        string method = m.invokes[i].method;
                        m.invokes.RemoveAt(i);
                        i = -1;
                        if (!m.Call(method)) Debug.Log("Trying to Invoke method: " + m.GetType().Name + "." + method + " couldn't be called.");
                    }
            Resume(false);
            foreach (GameObject o in objects.ToArray())
                if (o.activeSelf) o.GetComponent<NavMeshAgent>()?.Walk(scaled);
            Send("LateUpdate");

            foreach (Object o in pendingDestroy) o.Kill();
            pendingDestroy.Clear();
            Input.keys.Clear();
            Input.buttons.Clear();
            Input.touches = new Touch[0];
        }

        // Runs frames of the given length for the given time.
        public static void Run(float seconds, float deltaTime = 1f / 60)
        {
            for (int i = Mathf.CeilToInt(seconds / deltaTime - 1e-4f); i > 0; i--) Frame(deltaTime);
        }

        // Clears the scene, the PlayerPrefs, the time, the input and the loaded level.
        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray()) o.Kill();
            pendingDestroy.Clear();
            PlayerPrefs.store.Clear();
            Time.now = fixedTime = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            Time.fixedDeltaTime = 0.02f;
            frameCount = fixedCount = 0;
            nextKeys.Clear(); nextButtons.Clear(); nextTouches = new Touch[0];
            Input.mousePosition = Vector3.zero;
            Application.loadedLevelName = "";
            quitRequested = false;
        }
    }
}
