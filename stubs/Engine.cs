// Stand-in for Unity's player loop: the host (Game/) runs it one frame at a time and fills each
// scene through BuildScene. Unity is not rebuilt; see shared/unity-stand-in.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// One frame: a pending scene load, Awake/OnEnable, Start, Update, due Invokes, OnGUI, destroys.
    /// </summary>
    public static class Engine
    {
        internal class Pending
        {
            public readonly string name;
            public double due;
            public readonly double rate;

            public Pending(string name, double due, double rate)
            {
                this.name = name;
                this.due = due;
                this.rate = rate;
            }
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static string pendingScene;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>
        /// The host's hook: builds the scene of the given name into the emptied scene.
        /// </summary>
        public static Action<string> BuildScene;

        /// <summary>
        /// The behaviours of active, not destroyed objects, in the order they were added.
        /// </summary>
        public static List<Behaviour> Live()
        {
            return All().Where(b => b.gameObject.activeSelf).ToList();
        }

        public static void Frame()
        {
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                objects.ToList().ForEach(Kill);
                objects.Clear();
                pendingDestroy.Clear();
                BuildScene?.Invoke(scene);
            }
            Time.Advance();
            foreach (Behaviour behaviour in Live())
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake", null);
                }
                if (behaviour.enabled && !behaviour.onEnabled)
                {
                    behaviour.onEnabled = true;
                    Call(behaviour, "OnEnable", null);
                }
            }
            foreach (Behaviour behaviour in Live().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            Message("Update");
            foreach (MonoBehaviour behaviour in All().OfType<MonoBehaviour>())
            {
                RunInvokes(behaviour);
            }
            Message("OnGUI");
            foreach (Object obj in pendingDestroy.ToList())
            {
                if (obj is GameObject gameObject)
                {
                    Kill(gameObject);
                    objects.Remove(gameObject);
                }
                else if (obj is Component component)
                {
                    (component as Behaviour)?.Disable();
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
            }
            pendingDestroy.Clear();
        }

        /// <summary>
        /// Calls the named method, private ones too, where the target's class has it; an exception
        /// is logged and the frame goes on, as in Unity.
        /// </summary>
        public static void Call(Component target, string methodName, object arg)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, methodName), out MethodInfo method))
            {
                method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                methods[(type, methodName)] = method;
            }
            try
            {
                method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        /// <summary>
        /// Sends a message to every behaviour on the object, as the physics messages arrive.
        /// </summary>
        public static void Send(GameObject target, string methodName, object arg)
        {
            BehavioursOf(target).ForEach(b => Call(b, methodName, arg));
        }

        internal static List<Behaviour> BehavioursOf(GameObject gameObject)
        {
            return gameObject.components.OfType<Behaviour>().Where(b => !b.destroyed).ToList();
        }

        /// <summary>
        /// The behaviours of every object not destroyed, active or not.
        /// </summary>
        public static List<Behaviour> All()
        {
            return objects.Where(o => !o.destroyed).SelectMany(BehavioursOf).ToList();
        }

        static void Message(string methodName)
        {
            foreach (Behaviour behaviour in Live())
            {
                if (behaviour.enabled && behaviour.started && behaviour.gameObject.activeSelf)
                {
                    Call(behaviour, methodName, null);
                }
            }
        }

        static void RunInvokes(MonoBehaviour behaviour)
        {
            foreach (Pending pending in behaviour.invokes.ToList())
            {
                if (behaviour.destroyed || pending.due > Time.now + 1e-6)
                {
                    continue;
                }
                if (pending.rate > 0)
                {
                    pending.due += pending.rate;
                }
                else
                {
                    behaviour.invokes.Remove(pending);
                }
                Call(behaviour, pending.name, null);
            }
        }

        static void Kill(GameObject gameObject)
        {
            BehavioursOf(gameObject).ForEach(b => b.Disable());
            gameObject.destroyed = true;
            gameObject.components.ForEach(c => c.destroyed = true);
        }
    }
}
