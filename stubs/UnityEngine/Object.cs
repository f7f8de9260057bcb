// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform): only what the game's scripts and the console host call. Unity is
// served by no registry and is not rebuilt here; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed, kept;

        // False for null and for a destroyed object, as `if (instance)` expects.
        public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

        public static void DestroyImmediate(Object o)
        {
            if (!(o is GameObject g) || g.destroyed) return;
            g.destroyed = true;
            foreach (var child in g.transform.children.ToArray()) DestroyImmediate(child.gameObject);
            g.SendMessage("OnDestroy");
            foreach (var c in g.components) c.destroyed = true;
            g.transform.parent = null;
            GameObject.live.Remove(g);
        }

        // The object survives scene loads.
        public static void DontDestroyOnLoad(Object o) => o.kept = true;

        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public GameObject gameObject => this;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        // Awake runs at once, as in the engine.
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            c.Call("Awake");
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Active objects only, as in the engine.
        public static GameObject Find(string name) => live.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        // Calls the named method, private or public, on each of the object's scripts that has it;
        // the host delivers OnMouseDown this way.
        public void SendMessage(string method)
        {
            foreach (var c in components.ToArray()) c.Call(method);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        System.Numerics.Quaternion rotation = System.Numerics.Quaternion.Identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        // Among the children, inactive ones too.
        public Transform Find(string name) => children.FirstOrDefault(t => t.gameObject.name == name);

        // Degrees about the local axes: Z, then X, then Y, as the engine applies them.
        public void Rotate(float x, float y, float z)
        {
            const float radiansPerDegree = (float)(System.Math.PI / 180);
            rotation *= System.Numerics.Quaternion.CreateFromYawPitchRoll(y * radiansPerDegree, x * radiansPerDegree, z * radiansPerDegree);
        }

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        public Vector3 forward
        {
            get
            {
                var f = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, rotation);
                return new Vector3(f.X, f.Y, f.Z);
            }
        }
    }
}
