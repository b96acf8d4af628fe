// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain flat scene of named, tagged objects with components. Unity is
// not rebuilt; see shared/unity-stand-in.md.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object; Destroy takes effect at the end of the frame.
    /// </summary>
    public class Object
    {
        string _name = string.Empty;

        internal bool destroyed;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static void Destroy(Object obj)
        {
            Engine.pendingDestroy.Add(obj);
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// A named, tagged object in the scene with its components; new ones join the running scene.
    /// </summary>
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public void SetActive(bool value)
        {
            if (!value && activeSelf)
            {
                foreach (Behaviour behaviour in Engine.BehavioursOf(this))
                {
                    behaviour.Disable();
                }
            }
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        /// <summary>
        /// Active, not destroyed objects only, as in Unity.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && !o.destroyed && o.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(o => o.activeSelf && !o.destroyed && o.tag == tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>
    /// A component that the frame loop sends its messages to (Awake, OnEnable, Start, Update, ...).
    /// </summary>
    public class Behaviour : Component
    {
        internal bool awoken;
        internal bool onEnabled;
        internal bool started;

        public bool enabled = true;

        internal void Disable()
        {
            if (onEnabled)
            {
                onEnabled = false;
                Engine.Call(this, "OnDisable", null);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Engine.Pending> invokes = new List<Engine.Pending>();

        /// <summary>
        /// Calls the named method, private ones too, after the given seconds of scaled time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            invokes.Add(new Engine.Pending(methodName, Time.now + time, 0));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new Engine.Pending(methodName, Time.now + time, repeatRate));
        }

        /// <summary>
        /// Drops the pending calls of the named method.
        /// </summary>
        public void CancelInvoke(string methodName)
        {
            invokes.RemoveAll(pending => pending.name == methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public enum Space
    {
        World
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// The scene is flat, so local and world rotation are one.
        /// </summary>
        public Quaternion localRotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position = position + translation;
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }
    }
}
