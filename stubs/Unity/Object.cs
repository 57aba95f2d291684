// Stand-in for UnityEngine's scene graph (Object, Component, GameObject, Transform): only what the
// scripts and the host call. It is no renderer: world values add the parents' local ones, as if
// every parent were unrotated and unscaled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static implicit operator bool(Object exists) => exists != null;

        // The components of that type on active objects, in an array of that type.
        public static Object[] FindObjectsOfType(Type type)
        {
            Component[] found = GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components).Where(type.IsInstanceOfType).ToArray();
            Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return typed;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) EngineHost.behaviours.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => all.FirstOrDefault(o => o.activeInHierarchy && o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
    }

    // Enumerating a Transform gives its children.
    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 eulerAngles
        {
            get => parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles;
            set => localEulerAngles = parent == null ? value : value - parent.eulerAngles;
        }

        // The world up (0, 1, 0) turned by eulerAngles about z, then x, then y, as Unity orders them.
        public Vector3 up
        {
            get
            {
                Vector3 r = eulerAngles * (MathF.PI / 180);
                float x = -MathF.Sin(r.z), y = MathF.Cos(r.z) * MathF.Cos(r.x), z = MathF.Cos(r.z) * MathF.Sin(r.x);
                return new Vector3(x * MathF.Cos(r.y) + z * MathF.Sin(r.y), y, z * MathF.Cos(r.y) - x * MathF.Sin(r.y));
            }
        }

        // Keeps the world pose, as Unity's SetParent does.
        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position, worldAngles = eulerAngles;
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
            position = worldPosition;
            eulerAngles = worldAngles;
        }

        // Turns forward (+z) to the target and up as near worldUp as it goes; angles in [0, 360).
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 forward = (worldPosition - position).normalized;
            Vector3 right = Vector3.Cross(worldUp, forward).normalized;
            Vector3 upward = Vector3.Cross(forward, right);
            eulerAngles = new Vector3(Degrees(MathF.Asin(-forward.y)), Degrees(MathF.Atan2(forward.x, forward.z)), Degrees(MathF.Atan2(right.y, upward.y)));
        }

        static float Degrees(float radians) => (radians * 180 / MathF.PI % 360 + 360) % 360;

        // A direct child of that name, inactive ones too.
        public Transform Find(string name) => children.FirstOrDefault(c => c.gameObject.name == name);

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }
}
