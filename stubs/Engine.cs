// Stand-in for the Unity 4 engine's core: game objects, components, behaviours, coroutines and
// the frame loop, which a host program drives with Engine.Frame. Only what the game's scripts call,
// and what the host needs to drive them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // The object leaves the scene at the end of the frame.
        public static void Destroy(Object obj)
        {
            Engine.destroyed.Add((GameObject)obj);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();
        public readonly Transform transform;

        // A new object joins the current scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.Find(o => o.name == name);
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
        public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
    }

    public class Transform : Component
    {
        public Vector3 position;

        // Objects have no parent here, so the local position is the position.
        public Vector3 localPosition { get { return position; } set { position = value; } }

        public void Translate(Vector3 translation)
        {
            position += translation;
        }
    }

    public class MonoBehaviour : Component
    {
        const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal bool started;

        // Calls the script's method of that name, if it has one; an exception is printed and the
        // frame goes on, as in Unity.
        internal void Send(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, AnyMethod);
            if (method == null)
                return;
            try
            {
                method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Engine.Report(e);
            }
        }

        // Runs the IEnumerator method of that name up to its first yield, then resumes it once a
        // frame.
        public void StartCoroutine(string methodName)
        {
            Engine.Routine routine = new Engine.Routine { owner = this, body = (IEnumerator)GetType().GetMethod(methodName, AnyMethod).Invoke(this, null) };
            if (routine.Step())
                Engine.routines.Add(routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();

        // Called with a scene's name to build its objects.
        public static Action<string> buildScene;

        internal static readonly List<GameObject> destroyed = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static string levelToLoad;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            float resumeAt;

            // Resumes the coroutine once its wait is over; false when it has ended.
            public bool Step()
            {
                if (Time.time < resumeAt)
                    return true;
                try
                {
                    if (!body.MoveNext())
                        return false;
                }
                catch (Exception e)
                {
                    Report(e);
                    return false;
                }
                WaitForSeconds wait = body.Current as WaitForSeconds;
                if (wait != null)
                    resumeAt = Time.time + wait.seconds;
                return true;
            }
        }

        internal static void Report(Exception e)
        {
            while (e is TargetInvocationException)
                e = e.InnerException;
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }

        internal static List<T> Components<T>(IEnumerable<GameObject> objects)
        {
            return objects.SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static void SendAll(string message)
        {
            foreach (MonoBehaviour behaviour in Components<MonoBehaviour>(scene))
                if (behaviour.started)
                    behaviour.Send(message);
        }

        // One frame, as Unity runs it: Start on new behaviours, Update, coroutines, the physics
        // step, OnGUI, then the objects destroyed and a level asked for are dealt with.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            foreach (MonoBehaviour behaviour in Components<MonoBehaviour>(scene))
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            }
            SendAll("Update");
            foreach (Routine routine in routines.ToList())
                if (!scene.Contains(routine.owner.gameObject) || !routine.Step())
                    routines.Remove(routine);
            Physics.Step(deltaTime);
            SendAll("OnGUI");
            foreach (MonoBehaviour behaviour in Components<MonoBehaviour>(destroyed.Distinct()))
                behaviour.Send("OnDestroy");
            scene.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            if (levelToLoad != null)
                Load(levelToLoad);
        }

        // Leaves the current scene, calling OnDestroy on every behaviour, and has the host build
        // the named one. Static fields of the scripts keep their values.
        public static void Load(string level)
        {
            levelToLoad = null;
            foreach (MonoBehaviour behaviour in Components<MonoBehaviour>(scene))
                behaviour.Send("OnDestroy");
            scene.Clear();
            routines.Clear();
            destroyed.Clear();
            Application.loadedLevelName = level;
            buildScene(level);
        }
    }
}
