// A stand-in for Unity's engine: the player loop. The host plays frames, reports contacts and clicks,
// and the scripts' messages (Start, FixedUpdate, Update, OnGUI, OnDestroy, ...) are found by name.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invoke
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float due;
            internal float rate;
        }

        internal static float time;
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<(Object target, float due)> destroys = new List<(Object target, float due)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static void Frame()
        {
            Coroutine[] waiting = coroutines.ToArray();
            StartPending();
            // Each frame runs exactly one FixedUpdate pass, with the fixed step equal to
            // deltaTime; Unity may run none or several per frame.
            Broadcast("FixedUpdate");
            foreach (Component component in components.ToArray())
            {
                if (component is Rigidbody2D body && Live(body))
                {
                    body.Step(Time.deltaTime);
                }
            }
            StartPending();
            Broadcast("Update");
            foreach (Invoke call in invokes.ToArray())
            {
                while (call.due <= time && Live(call.owner))
                {
                    Send(call.owner, call.method);
                    call.due += call.rate;
                }
            }
            invokes.RemoveAll(call => call.owner.destroyed);
            // Each routine resumes once a frame whatever it yielded, whereas Unity waits out a
            // yielded WaitForSeconds or similar.
            foreach (Coroutine coroutine in waiting)
            {
                if (!Live(coroutine.owner) || !coroutine.routine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
            GUI.labels.Clear();
            Broadcast("OnGUI");
            time += Time.deltaTime;
            EndOfFrame();
        }

        // For the host: sends a message (a contact, a click) to every script of an object.
        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (Component component in target.components.ToArray())
            {
                if (component is MonoBehaviour script)
                {
                    Send(script, message, args);
                }
            }
        }

        // For the host too, after a contact or a click: objects destroyed this frame go, then a scene asked for is loaded in place of every scene object.
        public static void EndOfFrame()
        {
            List<(Object target, float due)> due = destroys.FindAll(d => d.due <= time);
            destroys.RemoveAll(d => d.due <= time);
            foreach ((Object target, float _) in due)
            {
                Remove(target);
            }
            if (SceneManager.toLoad >= 0)
            {
                int index = SceneManager.toLoad;
                SceneManager.toLoad = -1;
                foreach (GameObject o in GameObject.scene.ToArray())
                {
                    Remove(o);
                }
                destroys.Clear();
                coroutines.Clear();
                invokes.Clear();
                SceneManager.scenes[index]();
            }
            components.RemoveAll(c => c.destroyed);
            GameObject.scene.RemoveAll(o => o.destroyed);
        }

        // For the host: the active scene objects of a name.
        public static List<GameObject> FindAll(string name)
        {
            return GameObject.scene.FindAll(o => o.name == name && o != null && o.activeInHierarchy);
        }

        static bool Live(Component component)
        {
            return !component.destroyed && component.gameObject.activeInHierarchy;
        }

        static void StartPending()
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour script && !script.started && Live(script))
                {
                    // Only Start is sent here; Unity also sends Awake and OnEnable before it,
                    // which these scripts never get.
                    script.started = true;
                    Send(script, "Start");
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour script && script.started && Live(script))
                {
                    Send(script, message);
                }
            }
        }

        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            if (!messages.TryGetValue((script.GetType(), message), out MethodInfo method))
            {
                method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[(script.GetType(), message)] = method;
            }
            try
            {
                method?.Invoke(script, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the game goes on.
                Console.Error.WriteLine(script.GetType().Name + "." + message + ": " + e.InnerException);
            }
        }

        static void Remove(Object target)
        {
            if (target.destroyed)
            {
                return;
            }
            if (target is GameObject o)
            {
                o.transform.parent?.children.Remove(o.transform);
                foreach (Transform child in o.transform.children.ToArray())
                {
                    Remove(child.gameObject);
                }
                foreach (Component component in o.components.ToArray())
                {
                    Remove(component);
                }
                o.destroyed = true;
                return;
            }
            var part = (Component)target;
            // OnDestroy goes only to started scripts, while Unity sends it to any script whose
            // object was ever active.
            if (part is MonoBehaviour script && script.started)
            {
                Send(script, "OnDestroy");
            }
            part.destroyed = true;
            part.gameObject.components.Remove(part);
        }
    }
}
