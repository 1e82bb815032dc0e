// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
// Objects live in one scene held by Driver; destruction waits for the end of the frame, as in Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj != null) Driver.destroyQueue.Add((obj, Driver.time + t));
        }

        // Copies the object that holds original, with its children and components, into the scene
        // unparented; references inside the copied hierarchy point at the copies.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original is Component c ? c.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            // The copy keeps the original's name unchanged here, unlike Unity, which adds
            // "(Clone)" to the name of the new object.
            GameObject copy = source.Copy(map, null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Object made in map.Values)
            {
                if (!(made is Component) || made is Transform) continue;
                // Private and unserialized fields are copied and remapped here too, while Unity's
                // Instantiate copies and remaps only serialized fields.
                for (Type t = made.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(made) is Object value && map.TryGetValue(value, out Object mapped))
                            f.SetValue(made, mapped);
            }
            return map[original];
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in Driver.objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components)
                    if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string tag { get; set; } = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Driver.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
        /// behaviours when its active state changes.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component
        {
            var c = (T)Activator.CreateInstance(typeof(T), true);
            c.go = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public Component[] GetComponents(Type type) { return components.FindAll(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }

        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b) Driver.Call(b, methodName);
        }

        public static GameObject Find(string name)
        {
            return Driver.objects.Find(go => go.name == name && go.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Driver.objects.Find(go => go.tag == tag && go.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

        internal GameObject Copy(Dictionary<Object, Object> map, Transform parent)
        {
            var copy = new GameObject(name) { tag = tag, active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.parent = parent;
            copy.transform.Place(transform);
            foreach (Component c in components)
            {
                if (c is Transform) continue;
                Component made = c.Clone();
                made.go = copy;
                if (made is MonoBehaviour b) b.started = false;
                copy.components.Add(made);
                map[c] = made;
            }
            foreach (Transform child in transform.children)
                child.gameObject.Copy(map, copy.transform);
            return copy;
        }

        internal void Remove()
        {
            destroyed = true;
            foreach (Component c in components) c.destroyed = true;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.Remove();
            transform.parent = null;
            Driver.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        internal Component Clone() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    // 2D is enough: the rotation is one angle about z, and a child keeps its place in its parent's frame.
    public sealed class Transform : Component
    {
        Vector3 local;
        float angle;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        Transform() { }

        float WorldAngle { get { return parentTransform == null ? angle : parentTransform.WorldAngle + angle; } }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180.0, cos = Math.Cos(r), sin = Math.Sin(r);
            return new Vector3((float)(v.x * cos - v.y * sin), (float)(v.x * sin + v.y * cos), v.z);
        }

        // Keeps the world position and angle, as Unity does.
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 at = position;
                float world = WorldAngle;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = at;
                angle = world - (value == null ? 0f : value.WorldAngle);
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? local : parentTransform.position + Turn(local, parentTransform.WorldAngle); }
            set { local = parentTransform == null ? value : Turn(value - parentTransform.position, -parentTransform.WorldAngle); }
        }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(0f, 0f, WorldAngle); }
            set { angle = value.angle - (parentTransform == null ? 0f : parentTransform.WorldAngle); }
        }

        public Vector3 eulerAngles
        {
            get { return new Vector3(0f, 0f, ((WorldAngle % 360f) + 360f) % 360f); }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 right { get { return TransformDirection(Vector3.right); } }

        public Vector3 TransformDirection(Vector3 direction) { return Turn(direction, WorldAngle); }

        // Moves along the object's own axes, as Unity's Translate does by default.
        public void Translate(float x, float y, float z) { position += TransformDirection(new Vector3(x, y, z)); }

        internal void Rotate(float degrees) { angle += degrees; }

        internal void Place(Transform source)
        {
            local = source.local;
            angle = source.angle;
        }
    }
}
