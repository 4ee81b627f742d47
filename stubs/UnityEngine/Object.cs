// Stand-in for Unity's object model (engine not available here): Object, GameObject, Component,
// Behaviour, MonoBehaviour, LayerMask and Debug. Objects live in EngineLoop's list; a destroyed object
// compares equal to null, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        string m_name = "";
        internal bool destroyed;

        public string name
        {
            get { return this is Component c ? c.gameObject.name : m_name; }
            set { if (this is Component c) c.gameObject.name = value; else m_name = value; }
        }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override string ToString() { return destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

        // Deferred to the end of the current frame, like the engine.
        public static void Destroy(Object obj)
        {
            if (!IsNull(obj)) EngineLoop.DestroyLater(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go)
                return GameObject.Clone(go, new Dictionary<Object, Object>());
            if (original is Component c)
            {
                var map = new Dictionary<Object, Object>();
                GameObject.Clone(c.gameObject, map);
                return map[c];
            }
            Object copy = (Object)original.MemberwiseClone();
            copy.m_name = original.m_name + "(Clone)";
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        bool m_active = true;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, new Type[0]) { }

        // A Transform subclass among the types (RectTransform) becomes the object's transform.
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Type t = Array.Find(components, c => typeof(Transform).IsAssignableFrom(c)) ?? typeof(Transform);
            transform = (Transform)Create(t);
            EngineLoop.objects.Add(this);
            foreach (Type c in components)
                if (!typeof(Transform).IsAssignableFrom(c)) AddComponent(c);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy { get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            m_active = value;
            if (value) EngineLoop.AwakeTree(transform);
        }

        Component Create(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            Component c = Create(componentType);
            if (c is MonoBehaviour mb && activeInHierarchy) EngineLoop.Awake(mb);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        // Calls the method of that name (with the value, or with no parameters) on every script.
        public void SendMessage(string methodName, object value)
        {
            if (!EngineLoop.CallOnScripts(this, methodName, value))
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // Finds an active object by name, or by a "a/b/c" path through its parents.
        public static GameObject Find(string name)
        {
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in EngineLoop.objects)
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
                Transform t = go.transform.parent;
                int i = parts.Length - 2;
                while (i >= 0 && t != null && t.name == parts[i]) { t = t.parent; i--; }
                if (i < 0 && !(name.StartsWith("/") && t != null)) return go;
            }
            return null;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in EngineLoop.objects)
                if (go.activeInHierarchy && go.tag == tag) return go;
            return null;
        }

        // Instantiate: copies the hierarchy with the same component types. Public fields (and enabled)
        // are copied; a reference to an object inside the copied hierarchy points to its copy; a
        // UnityEvent starts empty, as runtime listeners are not copied by the engine.
        internal static GameObject Clone(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject copy = CloneTree(original, null, map);
            copy.name = original.name + "(Clone)";
            copy.transform.localPosition = original.transform.position;
            foreach (var pair in map)
                if (pair.Key is Component src && !(src is Transform)) CopyFields(src, (Component)pair.Value, map);
            EngineLoop.AwakeTree(copy.transform);
            return copy;
        }

        static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            Transform ot = original.transform;
            var copy = new GameObject(original.name, ot.GetType()) { tag = original.tag, layer = original.layer, m_active = original.m_active };
            map[original] = copy;
            map[ot] = copy.transform;
            copy.transform.CopyLocal(ot, parent);
            foreach (Component c in original.components)
                if (!(c is Transform) && !c.destroyed) map[c] = copy.Create(c.GetType());
            for (int i = 0; i < ot.childCount; i++)
                CloneTree(ot.GetChild(i).gameObject, copy.transform, map);
            return copy;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour b) ((Behaviour)dst).enabled = b.enabled;
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    object v = f.GetValue(src);
                    if (v is Object o && map.TryGetValue(o, out Object mapped)) v = mapped;
                    else if (v is UnityEvent) v = Activator.CreateInstance(v.GetType());
                    f.SetValue(dst, v);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Runs the routine at once up to its first yield; the loop resumes it on later frames.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineLoop.Start(this, routine);
        }
    }

    public struct LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public static int NameToLayer(string layerName)
        {
            return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(builtIn, layerName);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
    }
}
