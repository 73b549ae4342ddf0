// Stand-in for the Unity engine: GameObject, its components, activation and the Find functions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool prefabMark;
        internal bool keepOnLoad;
        Transform ownTransform;

        /// <summary>
        /// A plain field with no check, so any string is accepted here, while Unity's tag property
        /// throws when it is set to a tag that is not defined.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true)
        {
        }

        // Instantiate makes its clones unregistered until they are complete.
        internal GameObject(string name, bool register)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, so the casts in Cloner.Build hold;
            // in Unity an ordinary GameObject gets a plain Transform and only UI objects get a
            // RectTransform.
            ownTransform = new RectTransform();
            ownTransform.owner = this;
            components.Add(ownTransform);
            if (register)
            {
                Engine.Register(this);
            }
        }

        public Transform transform { get { return ownTransform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (ownTransform.parent == null || ownTransform.parent.gameObject.activeInHierarchy); }
        }

        // Not a prefab (nor part of one) and not destroyed: gets messages and is found.
        internal bool InScene
        {
            get
            {
                for (Transform t = ownTransform; t != null; t = t.parent)
                {
                    if (t.owner.prefabMark)
                    {
                        return false;
                    }
                }
                return !destroyed;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy)
            {
                Engine.Refresh(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Only the one component is created here; Unity also adds the components named by a
        /// RequireComponent attribute on the type, and refuses a second one where
        /// DisallowMultipleComponent is set.
        /// </summary>
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (c is MonoBehaviour mb && Engine.IsLive(this))
            {
                Engine.Wake(mb);
            }
            return c;
        }

        internal void Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    return t;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t && !c.destroyed)
                {
                    list.Add(t);
                }
            }
            return list.ToArray();
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            var all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        /// <summary>
        /// Internal in this stub, so code outside the engine cannot call it, unlike Unity's public
        /// GetComponentsInChildren.
        /// </summary>
        internal T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(ownTransform, includeInactive, list);
            return list.ToArray();
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy)
            {
                return;
            }
            list.AddRange(t.gameObject.GetComponents<T>());
            foreach (Transform child in t.children)
            {
                Collect(child, includeInactive, list);
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = ownTransform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null)
                {
                    return c;
                }
            }
            return default(T);
        }

        // Calls the method on every behaviour of this object that has it.
        public void SendMessage(string methodName)
        {
            if (!Engine.IsLive(this))
            {
                return;
            }
            bool found = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    found |= Messages.Call(mb, methodName);
                }
            }
            if (!found)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + "!");
            }
        }

        // A name or a path ("A/B/C", "/Root/Child"), active objects only.
        public static GameObject Find(string name)
        {
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject go in Engine.Objects())
            {
                if (go.name != parts[parts.Length - 1] || !go.activeInHierarchy)
                {
                    continue;
                }
                Transform t = go.transform;
                bool match = true;
                for (int i = parts.Length - 2; i >= 0 && match; i--)
                {
                    t = t.parent;
                    match = t != null && t.name == parts[i];
                }
                if (match && (!name.StartsWith("/") || t.parent == null))
                {
                    return go;
                }
            }
            return null;
        }

        /// <summary>
        /// A tag that no object uses gives null, as in Unity, but a tag that is not defined also
        /// gives null here, where Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Engine.Objects())
            {
                if (go.tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }
    }
}

namespace UnityEngine
{
    // Instantiate: copies a hierarchy with new component instances and Unity's serialized fields.
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly object Skip = new object();

        internal static T Clone<T>(T original, Transform parent, bool place, Vector3 position, Quaternion rotation) where T : Object
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                return (T)original.ShallowCopy();
            }
            var map = new Dictionary<Object, Object>();
            GameObject root = Build(source, map);
            root.name = source.name + "(Clone)";
            foreach (var pair in map)
            {
                if (pair.Key is Component from && !(pair.Key is Transform))
                {
                    CopyFields(from, pair.Value, map);
                }
            }
            root.prefabMark = true;
            root.transform.SetParent(parent, false);
            if (place)
            {
                root.transform.position = position;
                root.transform.rotation = rotation;
            }
            foreach (Object o in map.Values)
            {
                if (o is GameObject go)
                {
                    Engine.Register(go);
                }
            }
            root.prefabMark = false;
            Engine.Refresh(root);
            return (T)map[original];
        }

        static GameObject Build(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, false);
            go.tag = source.tag;
            go.active = source.active;
            map[source] = go;
            var from = (RectTransform)source.transform;
            var to = (RectTransform)go.transform;
            map[from] = to;
            to.localPosition = from.localPosition;
            to.localRotation = from.localRotation;
            to.localScale = from.localScale;
            to.sizeDelta = from.sizeDelta;
            foreach (Component c in source.components)
            {
                if (!(c is Transform) && !c.destroyed)
                {
                    Component twin = (Component)Activator.CreateInstance(c.GetType(), true);
                    go.Attach(twin);
                    map[c] = twin;
                    if (c is Behaviour b)
                    {
                        ((Behaviour)twin).enabled = b.enabled;
                    }
                }
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject twinChild = Build(child.gameObject, map);
                twinChild.transform.parentTransform = to;
                to.children.Add(twinChild.transform);
            }
            return go;
        }

        static bool IsEngineType(Type t) { return t.Assembly == typeof(Object).Assembly; }

        // The stand-in's base classes keep engine state; every other class in the chain gives its fields.
        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
        {
            for (Type t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                if (t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour))
                {
                    break;
                }
                foreach (FieldInfo f in t.GetFields(Fields))
                {
                    if (f.IsInitOnly || f.IsLiteral || (!engine && !Serialized(f)))
                    {
                        continue;
                    }
                    object value = Copy(f.GetValue(from), f.FieldType, map, engine, depth);
                    if (value != Skip)
                    {
                        f.SetValue(to, value);
                    }
                }
            }
        }

        static bool Serialized(FieldInfo f)
        {
            if (f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType))
            {
                return false;
            }
            return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        static object Copy(object value, Type type, Dictionary<Object, Object> map, bool engine, int depth)
        {
            if (value == null || value is string || type.IsPrimitive || type.IsEnum)
            {
                return value;
            }
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object twin) ? twin : o;
            }
            if (value is Array array)
            {
                Type element = type.GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object v = Copy(array.GetValue(i), element, map, engine, depth + 1);
                    copy.SetValue(v == Skip ? null : v, i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    object v = Copy(item, element, map, engine, depth + 1);
                    list.Add(v == Skip ? null : v);
                }
                return list;
            }
            if (engine && value is IDictionary dictionary)
            {
                var copy = (IDictionary)Activator.CreateInstance(value.GetType());
                foreach (DictionaryEntry e in dictionary)
                {
                    copy[e.Key] = e.Value;
                }
                return copy;
            }
            if (IsEngineType(value.GetType()) && value.GetType().IsValueType)
            {
                return value;
            }
            Type vt = value.GetType();
            if (depth < 10 && !engine && vt.Assembly != typeof(object).Assembly && vt.IsDefined(typeof(SerializableAttribute), false))
            {
                object copy = vt.IsValueType ? value
                    : vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(vt, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(vt);
                CopyFields(value, copy, map, depth + 1);
                return copy;
            }
            return engine ? value : Skip;
        }
    }
}
