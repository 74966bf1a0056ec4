// A plain stand-in for the Unity engine, not the engine itself: only what the scripts in src/ and
// the start call, written from those callers. GameObject.Step plays one frame the way the engine
// does for the scripts: Start, Update, then OnTriggerEnter2D along x.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    // A trigger along x only, centred on its object; everything here moves along x.
    public class Collider2D : Component
    {
        public float width;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static System.Random draw = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)draw.NextDouble() * (max - min);
        }
    }

    public static class Application
    {
        public static bool quitRequested; // read by the start's loop

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public class GameObject
    {
        static List<GameObject> world = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> overlapping = new HashSet<(Collider2D, Collider2D)>();

        public string name, tag;
        public Transform transform = new Transform();
        public bool activeSelf = true;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            world.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return null;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject g in world)
            {
                if (g.activeSelf && g.tag == tag) return g;
            }
            return null;
        }

        // Empties the world, so that a scene is built from nothing.
        public static void Clear()
        {
            world.Clear();
            overlapping.Clear();
        }

        // One frame of dt seconds.
        public static void Step(float dt)
        {
            Time.deltaTime = dt;
            List<GameObject> active = world.FindAll(g => g.activeSelf);
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject g in active)
            {
                foreach (Component c in g.components)
                {
                    if (c is MonoBehaviour b) behaviours.Add(b);
                }
            }
            foreach (MonoBehaviour b in behaviours)
            {
                if (!b.started)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours) Send(b, "Update");

            // Pairs whose x-extents overlap now (touching is not overlapping); those that did not
            // overlap in the last frame have just entered each other.
            List<Collider2D> colliders = new List<Collider2D>();
            foreach (GameObject g in active)
            {
                Collider2D c = g.GetComponent<Collider2D>();
                if (c != null) colliders.Add(c);
            }
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    float ax = a.transform.position.x, bx = b.transform.position.x;
                    if (ax - a.width / 2 < bx + b.width / 2 && bx - b.width / 2 < ax + a.width / 2)
                    {
                        now.Add((a, b));
                        if (!overlapping.Contains((a, b))) entered.Add((a, b));
                    }
                }
            }
            overlapping = now;
            foreach ((Collider2D a, Collider2D b) in entered)
            {
                a.gameObject.Enter(b);
                b.gameObject.Enter(a);
            }
        }

        void Enter(Collider2D other)
        {
            foreach (Component c in components)
            {
                if (c is MonoBehaviour b) Send(b, "OnTriggerEnter2D", other);
            }
        }

        // Calls the named method, private or public, on b if its script has it.
        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(b, args);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    // Menager.cs imports this namespace and uses nothing in it.
    public static class SceneManager
    {
    }
}
