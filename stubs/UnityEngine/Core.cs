// Stand-in for the Unity engine: objects, components and their transforms, as the scripts use them.
// No hierarchy: local and world values are one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public class GameObject {
        public static readonly List<GameObject> scene = new List<GameObject>();

        public string name;

        public string tag = "Untagged";

        public readonly List<Component> components = new List<Component>();

        public readonly Transform transform;

        public GameObject(string name) {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
            scene.Add(this);
        }

        /// <summary>
        /// Any string works as a tag here. A tag that matches no object gives null, as in Unity,
        /// but an undefined tag also gives null, where Unity throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) {
            return scene.FirstOrDefault(o => o.tag == tag);
        }

        public T GetComponent<T>() where T : Component {
            return this.components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component {
            return (T)this.AddComponent(typeof(T));
        }

        public Component AddComponent(Type type) {
            // The new component runs no Awake or OnEnable in this stub, unlike Unity, which calls
            // them during AddComponent on an active object.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }
    }

    public class Component {
        public GameObject gameObject;

        public Transform transform { get { return this.gameObject.transform; } }

        public T GetComponent<T>() where T : Component {
            return this.gameObject.GetComponent<T>();
        }

        // Calls the parameterless method of that name, public or not, on each MonoBehaviour of the object.
        public void SendMessage(string methodName) {
            // A method name that no behaviour has is silently skipped here, unlike Unity, which by
            // default logs an error for a message with no receiver.
            foreach (MonoBehaviour behaviour in this.gameObject.components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName);
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        public static void print(object message) {
            Console.WriteLine(message);
        }

        internal void Call(string methodName) {
            MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null) method.Invoke(this, null);
        }
    }

    public class Transform : Component {
        public Vector3 position;

        public Vector3 localScale = new Vector3(1, 1, 1);

        private Vector3 angles;

        public Vector3 localPosition { get { return this.position; } set { this.position = value; } }

        // Angles read back in [0, 360).
        public Vector3 eulerAngles {
            get { return this.angles; }
            set { this.angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        public Vector3 localEulerAngles { get { return this.eulerAngles; } set { this.eulerAngles = value; } }

        public void Rotate(float x, float y, float z) {
            this.eulerAngles = new Vector3(this.angles.x + x, this.angles.y + y, this.angles.z + z);
        }

        private static float Wrap(float angle) {
            return (angle % 360 + 360) % 360;
        }
    }

    public struct Vector3 {
        public float x;

        public float y;

        public float z;

        public Vector3(float x, float y) : this(x, y, 0) {}

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        // Lands exactly on the target once it is within reach.
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta) return target;
            float step = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * step, current.y + dy * step, current.z + dz * step);
        }
    }

    public struct Color {
        public float r;

        public float g;

        public float b;

        public float a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }
}
