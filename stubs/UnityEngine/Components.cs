// Stand-in for the Unity engine (not Unity itself): the built-in components and assets that the
// scripts use. No physics engine and no renderer: they hold their values and do the plain work.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Bounds are world bounds around the object's position.
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds { get { return new Bounds(transform.position + center, size); } }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2;
        public override Bounds bounds
        {
            get { return new Bounds(transform.position + center, new Vector3(radius * 2, Math.Max(height, radius * 2), radius * 2)); }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public float mass { get; set; } = 1;

        // A force only changes the velocity by force / mass over one fixed step.
        public void AddForceAtPosition(Vector3 force, Vector3 position) { velocity += force / mass * Time.fixedDeltaTime; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
        public int pixelWidth { get { return 800; } }
        public int pixelHeight { get { return 600; } }

        // The active camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject o in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = o.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
        float Aspect { get { return (float)pixelWidth / pixelHeight; } }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 local = new Vector3((position.x / pixelWidth * 2 - 1) * TanHalf * Aspect, (position.y / pixelHeight * 2 - 1) * TanHalf, 1);
            return new Ray(transform.position, transform.rotation * local);
        }

        // A perspective projection: 0..1 across the view, z the distance in front of the camera.
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(0.5f + p.x / (p.z * TanHalf * Aspect) * 0.5f, 0.5f + p.y / (p.z * TanHalf) * 0.5f, p.z);
        }
    }

    public class Canvas : Behaviour { }

    public class Renderer : Component
    {
        Material own;
        public Material sharedMaterial { get; set; }

        // Its own copy on first use, as in Unity.
        public Material material
        {
            get
            {
                if (own == null) own = sharedMaterial = new Material(sharedMaterial);
                return own;
            }
        }
    }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        Dictionary<string, float> values = new Dictionary<string, float>();
        HashSet<string> keywords = new HashSet<string>();
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Shader shader { get; private set; }
        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; } = -1;

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            color = source.color;
            renderQueue = source.renderQueue;
            values = new Dictionary<string, float>(source.values);
            keywords = new HashSet<string>(source.keywords);
            offsets = new Dictionary<string, Vector2>(source.offsets);
        }

        public void SetFloat(string name, float value) { values[name] = value; }
        public float GetFloat(string name) { return values.TryGetValue(name, out float v) ? v : 0; }
        public void SetInt(string name, int value) { values[name] = value; }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return keywords.Contains(keyword); }
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : new Vector2(0, 0); }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; }
        public int[] triangles { get; set; }
        public Vector2[] uv { get; set; }
        public Vector2[] uv2 { get; set; }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) { return state == name; }
    }

    // No animation clips: it holds the state it was told to play and its parameters.
    public class Animator : Behaviour
    {
        string state;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed { get; set; } = 1;

        public void Play(string stateName) { state = stateName; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
        public void SetTrigger(string name) { parameters[name] = true; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) ? (float)v : 0; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount { get; set; } = 1;
    }
}

namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position { get; internal set; }
    }

    // The walkable NavMesh is the ground plane y = 0.
    public static class NavMesh
    {
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            bool found = Math.Abs(sourcePosition.y) <= maxDistance;
            hit = new NavMeshHit { position = found ? new Vector3(sourcePosition.x, 0, sourcePosition.z) : Vector3.zero };
            return found;
        }
    }

    // While enabled it walks straight to its destination at its speed.
    public class NavMeshAgent : Behaviour
    {
        public float speed { get; set; } = 3.5f;
        public bool hasPath { get; private set; }
        public Vector3 destination { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            if (!enabled) return false;
            destination = target;
            hasPath = true;
            return true;
        }

        internal void Walk(float deltaTime)
        {
            if (!enabled || !hasPath) return;
            Vector3 toGo = destination - transform.position;
            float step = speed * deltaTime;
            if (toGo.magnitude <= step) { transform.position = destination; hasPath = false; }
            else transform.position += toGo.normalized * step;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
