// Stand-in for Unity's Object, GameObject, Component and MonoBehaviour: only the members the
// scripts call, with Unity's life cycle (Awake when a script is added to an active object or its
// object is first shown, coroutines and invokes by game time through Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's object model in memory: each GameObject registers itself with Engine, and a
    /// script wakes when it is added to an active object or when its object is first shown. Unlike
    /// Unity, Destroy removes a GameObject at once rather than at the end of the frame, and it
    /// ignores components. Waking runs Awake only, with no OnEnable.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        /// <summary>The scripts destroy whole objects only; a destroyed one is destroyed again silently.</summary>
        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.Remove();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        internal bool destroyed;

        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            Alive();
            if (activeSelf == value) return;
            activeSelf = value;
            foreach (var component in components.ToList())
            {
                if (value) (component as MonoBehaviour)?.Wake();
                else component.Deactivated();
            }
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type)
        {
            Alive();
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeSelf) (component as MonoBehaviour)?.Wake();
            return component;
        }

        public static GameObject FindWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        internal void Remove()
        {
            if (destroyed) return;
            foreach (var component in components) component.Deactivated();
            destroyed = true;
            Engine.objects.Remove(this);
        }

        void Alive()
        {
            // Unity throws MissingReferenceException for a destroyed object; this stub throws
            // InvalidOperationException.
            if (destroyed) throw new InvalidOperationException($"The object {name} has been destroyed but is still used.");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual void Deactivated() { }
    }

    public class MonoBehaviour : Component
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        bool awake;
        internal bool started;

        internal void Wake()
        {
            if (awake) return;
            awake = true;
            Engine.Run(() => Call("Awake"));
        }

        /// <summary>Calls a method of the script by name, as Unity does for Start, Update and invokes.</summary>
        internal object Call(string method) => GetType().GetMethod(method, Declared, Type.EmptyTypes)?.Invoke(this, null);

        public void StartCoroutine(string methodName) => Engine.StartCoroutine(this, (IEnumerator)Call(methodName), methodName);

        public void StopCoroutine(string methodName) => Engine.StopCoroutine(this, methodName);

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public void InvokeRepeating(string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, time, repeatRate));

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            if (time > 0) yield return new WaitForSeconds(time);
            while (true)
            {
                Call(methodName);
                yield return new WaitForSeconds(repeatRate);
            }
        }

        public static void print(object message) => Debug.Log(message);
    }
}
