// Stands in for the Unity engine: objects, components, the hierarchy, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        string objectName;
        internal bool destroyed;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            return ReferenceEquals(a, b) || a is null && b.destroyed || b is null && a.destroyed;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            // Only a GameObject is queued, and any other Object, a component included, is ignored
            // here, whereas Unity removes that component.
            if (go != null && !Engine.destroyQueue.Contains(go)) Engine.destroyQueue.Add(go);
        }

        /// <summary>
        /// A component here fails the cast and throws, while Unity keeps the component's whole
        /// object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

        // A copy of the whole hierarchy: new components, then the serialized fields of the original,
        // with references into the original's hierarchy pointed at the copy's counterparts.
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = Copy(source, map);
            foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component).ToList())
                for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
                            f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
            copy.transform.parent = parent;
            copy.AwakeAll();
            return (T)map[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            if (!source.activeSelf) copy.SetActive(false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                map[c] = copy.AddComponent(c.GetType());
            foreach (Transform child in source.transform.children)
                Copy(child.gameObject, map).transform.parent = copy.transform;
            return copy;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && map.ContainsKey(o)) return map[o];
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            if (value is UI.Button.ButtonClickedEvent clicked)
            {
                UI.Button.ButtonClickedEvent copy = new UI.Button.ButtonClickedEvent();
                foreach (Action a in clicked.listeners)
                    copy.AddListener(a.Target is Object t && map.ContainsKey(t) ? (Action)Delegate.CreateDelegate(typeof(Action), map[t], a.Method) : a);
                return copy;
            }
            // Arrays and instances of plain serializable classes pass through as the same
            // reference, unlike Unity, which gives the copy its own.
            return value;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public readonly Transform transform;
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform, while in Unity a plain new GameObject has a
            // Transform.
            transform = AddComponent<RectTransform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) AwakeAll();
        }

        // As in Unity, a behaviour of the scene wakes when its object becomes active.
        internal void AwakeAll()
        {
            if (!activeInHierarchy || !Engine.objects.Contains(this)) return;
            foreach (GameObject o in Hierarchy().Where(o => o.activeInHierarchy).ToList())
                foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => !b.awake).ToList()) b.DoAwake();
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            // Awake is not run here as the behaviour is added; it waits for AwakeAll or the next
            // frame, whereas Unity runs it at once on an active object.
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        internal IEnumerable<GameObject> Hierarchy()
        {
            return new[] { this }.Concat(transform.children.SelectMany(c => c.gameObject.Hierarchy()));
        }

        /// <summary>
        /// No OnDisable or OnDestroy message reaches the behaviours, unlike Unity.
        /// </summary>
        internal void Kill()
        {
            foreach (GameObject o in Hierarchy().ToList())
            {
                o.destroyed = true;
                foreach (Component c in o.components) c.destroyed = true;
                Engine.objects.Remove(o);
            }
            transform.parent = null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public void SendMessageUpwards(string methodName) { Send(methodName, null, false); }
        public void SendMessageUpwards(string methodName, object value) { Send(methodName, value, true); }
        void Send(string methodName, object value, bool withValue)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent)
                foreach (MonoBehaviour b in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                    received |= Engine.Call(b, methodName, value, withValue);
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
        public int childCount => children.Count;
        public Transform GetChild(int index) { return children[index]; }
        public int GetChildCount() { return children.Count; }
        /// <summary>
        /// Only a direct child of exactly that name is found, while Unity also follows a path with
        /// slashes.
        /// </summary>
        public Transform FindChild(string name) { return children.FirstOrDefault(c => c.name == name); }
    }

    public class RectTransform : Transform { }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        internal void DoAwake() { awake = true; Engine.Call(this, "Awake"); }
        internal void Call(string method) { Engine.Call(this, method); }

        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Engine.time + time)); }
        public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.target == this); }
    }
}
