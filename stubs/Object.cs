// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform. A destroyed object compares equal to null, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName;
        internal bool destroyed;
        internal readonly int id = ++Host.lastId;

        public virtual string name { get => objName; set => objName = value; }

        static bool Dead(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !Dead(o);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => id;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject src = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = src.CloneTree(map, null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.RemapFields(map);
            return (T)map[original];
        }

        public static void Destroy(Object obj) => Host.destroyQueue.Add(obj);
        public static void Destroy(Object obj, float t) => Host.delayed.Add((obj, Host.time + t));

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? (target as Component).gameObject;
            g.transform.root.gameObject.kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject g in Host.objects.ToArray())
            {
                if (!g.activeInHierarchy) continue;
                T c = g.GetComponent<T>();
                if (c != null) return c;
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept, asset;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parentT)
                    if (!t.gameObject.active || t.gameObject.asset) return false;
                return !destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (was && !value)
                foreach (MonoBehaviour m in GetComponentsInChildren<MonoBehaviour>()) m.coroutines.Clear();
            if (!was && activeInHierarchy)
                foreach (AudioSource a in GetComponentsInChildren<AudioSource>()) a.Awake();
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return default;
        }

        internal List<T> GetComponentsInChildren<T>()
        {
            var list = new List<T>();
            foreach (Component c in components) if (c is T t) list.Add(t);
            foreach (Transform child in transform.children) list.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return list;
        }

        /// <summary>
        /// Unity runs Awake, and OnEnable for an enabled behaviour on an active object, before
        /// AddComponent returns; this method runs neither and only creates and attaches the
        /// component.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.go = this;
            components.Add(c);
            return c;
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map, Transform parent)
        {
            var g = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, layer = layer, active = active };
            map[this] = g;
            g.components.Clear();
            foreach (Component c in components)
            {
                Component k = c.Clone();
                k.go = g;
                g.components.Add(k);
                map[c] = k;
            }
            Transform t = g.transform;
            t.parentT = null;
            t.children = new List<Transform>();
            if (parent != null) { t.parentT = parent; parent.children.Add(t); }
            foreach (Transform child in transform.children) child.gameObject.CloneTree(map, t);
            return g;
        }

        /// <summary>Points every field that referred inside the copied hierarchy at its copy.</summary>
        internal void RemapFields(Dictionary<Object, Object> map)
        {
            foreach (Object o in map.Values)
            {
                if (!(o is MonoBehaviour)) continue;
                for (Type ty = o.GetType(); ty != typeof(MonoBehaviour); ty = ty.BaseType)
                    foreach (FieldInfo f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(o);
                        // Only single Object fields and Object[] arrays are remapped here; objects
                        // held in a List or inside a serialized class keep pointing at the
                        // originals, whereas Unity's Instantiate remaps those references too.
                        if (v is Object r && map.TryGetValue(r, out Object copy)) f.SetValue(o, copy);
                        else if (v is Object[] arr)
                        {
                            var a = (Object[])arr.Clone();
                            for (int i = 0; i < a.Length; i++)
                                if (a[i] is Object e && map.TryGetValue(e, out Object ec)) a[i] = ec;
                            f.SetValue(o, a);
                        }
                    }
            }
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go.name; set => go.name = value; }
        public T GetComponent<T>() => go.GetComponent<T>();

        /// <summary>
        /// MemberwiseClone copies every field, private and non-serialized ones included, whereas
        /// Unity's Instantiate copies only serialized fields and leaves the others at their initial
        /// values.
        /// </summary>
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set
            {
                // Disabling runs nothing here, whereas Unity sends OnDisable; enabling calls the
                // hook even on an inactive object, whereas Unity sends OnEnable only when the
                // object is active in the hierarchy.
                bool was = on;
                on = value;
                if (!was && value) OnEnabled();
            }
        }
        internal virtual void OnEnabled() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        internal override Component Clone()
        {
            var m = (MonoBehaviour)base.Clone();
            m.started = false;
            m.coroutines = new List<Coroutine>();
            return m;
        }

        /// <summary>Finds the coroutine method by name, as Unity does.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Host.Method(GetType(), methodName);
            Coroutine c = StartCoroutine((IEnumerator)m.Invoke(this, null));
            if (c != null) c.name = methodName;
            return c;
        }

        /// <summary>Stops every coroutine of this behaviour that was started by that name.</summary>
        public void StopCoroutine(string methodName) => coroutines.RemoveAll(c => c.name == methodName);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // On an inactive object this gives null without any message; Unity also refuses to
            // start the coroutine but logs an error.
            if (!go.activeInHierarchy) return null;
            var c = new Coroutine { routine = routine };
            coroutines.Add(c);
            c.Step();
            return c;
        }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Transform root => parentT == null ? this : parentT.root;

        public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);

        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.position + parentT.rotation * Vector3.Scale(parentT.lossyScale, localPos);
            set
            {
                if (parentT == null) { localPos = value; return; }
                Vector3 s = parentT.lossyScale, d = Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
                localPos = new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
            }
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public Quaternion rotation
        {
            get => parentT == null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }

        /// <summary>Setting the parent keeps the world position, rotation and scale.</summary>
        public Transform parent
        {
            get => parentT;
            set
            {
                Vector3 p = position, s = lossyScale;
                Quaternion r = rotation;
                parentT?.children.Remove(this);
                parentT = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
                Vector3 ps = value == null ? Vector3.one : value.lossyScale;
                localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
            }
        }

        public void Rotate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            Quaternion q = Quaternion.Euler(x, y, z);
            if (relativeTo == Space.Self) localRot = localRot * q;
            else rotation = q * rotation;
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self) => Rotate(eulers.x, eulers.y, eulers.z, relativeTo);

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position = position + rotation * translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }
}
