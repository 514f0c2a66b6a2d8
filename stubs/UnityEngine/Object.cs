// Stand-in for the Unity engine: objects, components, game objects and transforms, enough to run
// the project's scripts outside the editor. Only the members that the scripts, the example and the
// tests call are here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine owns; a destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in source.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)component.MemberwiseClone();
                if (clone is MonoBehaviour behaviour)
                {
                    behaviour.started = false;
                }
                copy.Attach(clone);
            }
            return copy as T;
        }

        /// <summary>
        /// Destroys at once; a game object takes its components and children with it, calling their
        /// OnDestroy.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                PlayerLoop.objects.Remove(go);
                go.transform.parent = null;
                foreach (var component in go.components)
                {
                    component.destroyed = true;
                    PlayerLoop.Send(component, "OnDestroy");
                }
                foreach (var child in go.transform.children.ToList())
                {
                    Destroy(child.gameObject);
                }
            }
        }

        /// <summary>
        /// The components of type T on active objects in the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return PlayerLoop.Live<T>().ToArray();
        }

        static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// A part of a game object.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }
    }

    /// <summary>
    /// A component that the engine updates.
    /// </summary>
    public class Behaviour : Component
    {
    }

    /// <summary>
    /// A script component: the player loop calls its Start, Update and coroutines by name.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(string methodName)
        {
            PlayerLoop.StartCoroutine(this, (IEnumerator)PlayerLoop.Send(this, methodName));
        }

        public void StartCoroutine(string methodName, object value)
        {
            PlayerLoop.StartCoroutine(this, (IEnumerator)PlayerLoop.Send(this, methodName, value));
        }
    }

    /// <summary>
    /// A data asset; the host's part makes one as the editor would.
    /// </summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            var asset = new T();
            PlayerLoop.Send(asset, "Awake");
            return asset;
        }
    }

    /// <summary>
    /// An object in the one scene, holding components.
    /// </summary>
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            Attach(new Transform());
            PlayerLoop.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        public string tag { get; set; }

        public int layer { get; set; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Awake runs at once, as it does when a component is added at run time.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            PlayerLoop.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeSelf)
            {
                return new T[0];
            }
            return components.OfType<T>()
                .Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>(includeInactive)))
                .ToArray();
        }

        /// <summary>
        /// Calls the named method on every script of this object that has one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                PlayerLoop.Send(behaviour, methodName, value);
            }
        }
    }

    /// <summary>
    /// Place, rotation and parent of a game object, in world space only: a child does not follow
    /// its parent.
    /// </summary>
    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 forward => rotation * new Vector3(0, 0, 1);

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

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Turns about the axis's direction, whatever its length, in the object's own frame.
        /// </summary>
        public void Rotate(Vector3 axis, float angle)
        {
            rotation *= Quaternion.AngleAxis(angle, axis);
        }
    }
}
