// Stand-in for the Unity engine's object model: objects, components and behaviours. Not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>A destroyed object compares equal to null, as in the engine.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj)
        {
            // Marks the object destroyed at once, so it compares equal to null immediately; Unity
            // waits until after the current Update loop.
            obj.destroyed = true;
            if (obj is GameObject gameObject)
                foreach (var component in gameObject.components) component.destroyed = true;
        }

        /// <summary>
        /// Clones a GameObject with copies of its components at the given place; the copies' public
        /// fields that point into the original point at the clone's own parts. A destroyed original
        /// is refused, as in the engine.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new System.ArgumentException("Instantiate was given a destroyed object.");
            var source = (GameObject)original;
            var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            clone.SetActive(source.activeSelf);
            for (int i = 1; i < source.components.Count; i++) clone.AddComponent(source.components[i].GetType());
            for (int i = 0; i < source.components.Count; i++)
                foreach (var field in source.components[i].GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object value = field.GetValue(source.components[i]);
                    if (value is Component part && part.gameObject == source) value = clone.components[source.components.IndexOf(part)];
                    else if (value == (object)source) value = clone;
                    field.SetValue(clone.components[i], value);
                }
            // The rotation argument is ignored in this stub, unlike Unity, which sets it on the
            // clone.
            clone.transform.position = position;
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// This stub has no rotation, so this is always world up; in Unity it follows the
        /// transform's rotation.
        /// </summary>
        public Vector3 up => Vector3.up;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A prefab is a template: the frame loop does not run it, only its clones.</summary>
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            if (!prefab) Engine.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component AddComponent(System.Type type)
        {
            var component = (Component)System.Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag && o != null);
    }
}
