// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform): only what the game's scripts use, run by Runtime.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        /// <summary>
        /// Equals is bare reference identity, so a destroyed object does not Equal null, unlike
        /// Unity, whose Equals follows the same null rules as ==.
        /// </summary>
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Runtime.Objects)
                if (go.activeSelf && !go.destroyed)
                    foreach (Component c in go.components)
                        if (type.IsInstanceOfType(c)) return c;
            return null;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; }

        public GameObject(string name = "GameObject", bool active = true)
        {
            this.name = name;
            activeSelf = active;
            transform = AddComponent<Transform>();
            Runtime.Objects.Add(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> list = new List<T>();
            foreach (Component c in components)
                if (c is T t) list.Add(t);
            return list.ToArray();
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            // The name is copied once, so a later rename of the GameObject is not seen here,
            // unlike Unity, where a component's name is its GameObject's.
            c.name = name;
            components.Add(c);
            if (c is MonoBehaviour mb) Runtime.behaviours.Add(mb);
            if (activeSelf) Runtime.Awake(c);
            return c;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value || destroyed) return;
            activeSelf = value;
            foreach (Component c in components.ToArray())
            {
                if (value) Runtime.Awake(c);
                else if (c is MonoBehaviour mb) { Runtime.Send(mb, "OnDisable"); mb.StopAllCoroutines(); }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it sends no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Runtime.Pending> invokes = new List<Runtime.Pending>();
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal bool awoken, started;

        public static void print(object message) { Debug.Log(message); }

        /// <summary>Calls the named method after delay seconds of scaled time, as Unity does.</summary>
        public void Invoke(string methodName, float time)
        {
            invokes.Add(new Runtime.Pending { method = methodName, due = Time.time + time, frame = Runtime.Frame });
        }

        public void CancelInvoke(string methodName) { invokes.RemoveAll(p => p.method == methodName); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine co = new Coroutine(routine);
            if (co.Step()) coroutines.Add(co);
            return co;
        }

        public void StopAllCoroutines() { coroutines.Clear(); }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public void Translate(float x, float y, float z) { position = position + new Vector3(x, y, z); }
    }
}
