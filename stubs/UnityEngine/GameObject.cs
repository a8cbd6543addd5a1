// Stand-in for Unity's UnityEngine.GameObject: active state, tag, layer, components, Find and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        /// <summary>Every live GameObject, in creation order (the scene).</summary>
        internal static readonly List<GameObject> s_all = new List<GameObject>();

        internal readonly List<Component> m_components = new List<Component>();
        private readonly Transform m_transform;
        private bool m_activeSelf = true;
        internal bool m_dontDestroyOnLoad;

        /// <summary>An asset (a prefab loaded by Resources or an AssetBundle): not in the scene, never awake.</summary>
        internal bool m_isAsset;

        /// <summary>
        /// Any string is accepted as a tag here. Unity throws when the tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        /// <summary>
        /// Any int is stored here. Unity logs an error and keeps the old layer for a value outside
        /// 0 to 31.
        /// </summary>
        public int layer { get; set; }

        public bool isStatic { get; set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            s_all.Add(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        // ---- active state ----

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || !m_activeSelf || m_isAsset)
                {
                    return false;
                }
                Transform parent = m_transform.m_parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        /// <summary>Unity 4: get = activeInHierarchy, set = SetActive.</summary>
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed)
            {
                return;
            }
            if (m_changingActivity)
            {
                // As Unity: an object cannot be (de)activated from its own Awake/OnEnable/OnDisable.
                Debug.LogError("GameObject is already being activated or deactivated.");
                return;
            }
            var before = SnapshotActivity();
            m_activeSelf = value;
            ApplyActivity(before);
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in m_transform.GetComponentsInChildren<Transform>(true))
            {
                t.gameObject.SetActive(state);
            }
        }

        /// <summary>activeInHierarchy of this object and every descendant, before a change.</summary>
        internal List<KeyValuePair<GameObject, bool>> SnapshotActivity()
        {
            var list = new List<KeyValuePair<GameObject, bool>>();
            foreach (Transform t in m_transform.GetComponentsInChildren<Transform>(true))
            {
                list.Add(new KeyValuePair<GameObject, bool>(t.gameObject, t.gameObject.activeInHierarchy));
            }
            return list;
        }

        /// <summary>Sends Awake/OnEnable or OnDisable to the objects whose activeInHierarchy changed.</summary>
        internal static void ApplyActivity(List<KeyValuePair<GameObject, bool>> before)
        {
            foreach (var pair in before)
            {
                GameObject go = pair.Key;
                if (go.m_destroyed || go.activeInHierarchy == pair.Value)
                {
                    continue;
                }
                if (pair.Value)
                {
                    go.Deactivated();
                }
                else
                {
                    go.Activated();
                }
            }
        }

        /// <summary>True while this object's components get their activation messages.</summary>
        private bool m_changingActivity;

        private void Activated()
        {
            m_changingActivity = true;
            try
            {
                foreach (Component c in m_components.ToArray())
                {
                    if (c is MonoBehaviour mb && !mb.m_destroyed && activeInHierarchy)
                    {
                        mb.AwakeAndEnable();
                    }
                }
            }
            finally
            {
                m_changingActivity = false;
            }
        }

        private void Deactivated()
        {
            m_changingActivity = true;
            try
            {
                foreach (Component c in m_components.ToArray())
                {
                    if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed)
                    {
                        if (mb.enabled)
                        {
                            PlayerLoop.SendMessageTo(mb, "OnDisable");
                        }
                        PlayerLoop.StopCoroutines(mb, null);
                    }
                }
            }
            finally
            {
                m_changingActivity = false;
            }
        }

        // ---- components ----

        public Component AddComponent(Type componentType)
        {
            if (m_destroyed)
            {
                return null;
            }
            foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (t != null && GetComponent(t) == null)
                    {
                        AddComponent(t);
                    }
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            return AttachComponent(c);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Unity 4: AddComponent by class name.</summary>
        public Component AddComponent(string className)
        {
            return AddComponent(PlayerLoop.FindType(className));
        }

        internal Component AttachComponent(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is MonoBehaviour mb)
            {
                PlayerLoop.Register(mb);
                if (activeInHierarchy)
                {
                    mb.AwakeAndEnable();
                }
            }
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(string type)
        {
            return m_components.FirstOrDefault(c => !c.m_destroyed && (c.GetType().Name == type || c.GetType().FullName == type));
        }

        public Component[] GetComponents(Type type)
        {
            return m_components.Where(c => !c.m_destroyed && type.IsInstanceOfType(c)).ToArray();
        }

        public T[] GetComponents<T>()
        {
            return m_components.Where(c => !c.m_destroyed && c is T).Cast<T>().ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        public Component GetComponentInChildren(Type type)
        {
            return GetComponentInChildren(type, false);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            return GetComponentsInChildren(type, includeInactive).FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return GetComponentsInChildren(type, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var found = new List<Component>();
            Collect(type, includeInactive, found);
            return found.ToArray();
        }

        private void Collect(Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            found.AddRange(GetComponents(type));
            foreach (Transform child in m_transform.m_children.ToArray())
            {
                child.gameObject.Collect(type, includeInactive, found);
            }
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        public void GetComponentsInChildren<T>(List<T> results)
        {
            GetComponentsInChildren(false, results);
        }

        public Component GetComponentInParent(Type type)
        {
            return GetComponentsInParent(type, false).FirstOrDefault();
        }

        public T GetComponentInParent<T>()
        {
            return (T)(object)GetComponentInParent(typeof(T));
        }

        public Component[] GetComponentsInParent(Type type, bool includeInactive = false)
        {
            var found = new List<Component>();
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                if (includeInactive || t.gameObject.activeInHierarchy)
                {
                    found.AddRange(t.gameObject.GetComponents(type));
                }
            }
            return found.ToArray();
        }

        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            return GetComponentsInParent(typeof(T), includeInactive).Cast<T>().ToArray();
        }

        public void GetComponentsInParent<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponentsInParent<T>(includeInactive));
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        // ---- messages ----

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (Component c in m_components.ToArray())
                {
                    if (c is MonoBehaviour mb && !mb.m_destroyed)
                    {
                        received |= PlayerLoop.SendMessageTo(mb, methodName, value);
                    }
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName)
        {
            BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            // The options argument is ignored, so a message that nobody receives is never
            // reported. With RequireReceiver, Unity logs an error in that case.
            foreach (Transform t in m_transform.GetComponentsInChildren<Transform>(false))
            {
                t.gameObject.SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            }
        }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // As in BroadcastMessage, options is ignored and a message with no receiver is never
            // reported, unlike Unity with RequireReceiver.
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                t.gameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
            }
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            SendMessageUpwards(methodName, null, options);
        }

        // ---- find ----

        /// <summary>Finds an active object by name, or by path ("a/b/c", "/root/child").</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (name.Contains("/"))
            {
                bool rootOnly = name.StartsWith("/");
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (GameObject go in s_all.ToArray())
                {
                    if (go.name != parts[0] || !go.activeInHierarchy || (rootOnly && go.transform.m_parent != null))
                    {
                        continue;
                    }
                    Transform found = parts.Length > 1 ? go.transform.Find(parts[1]) : go.transform;
                    if (found != null && found.gameObject.activeInHierarchy)
                    {
                        return found.gameObject;
                    }
                }
                return null;
            }
            return s_all.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            return FindGameObjectWithTag(tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined just finds nothing here. Unity throws for such a tag.
            return s_all.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return s_all.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            // The result is an empty object named after the type. Unity's primitive also gets a
            // mesh, a renderer and a collider.
            return new GameObject(type.ToString());
        }

        // ---- destroy ----

        internal override void OnDestroyObject()
        {
            if (m_destroyed)
            {
                return;
            }
            if (activeInHierarchy)
            {
                foreach (var pair in SnapshotActivity())
                {
                    if (pair.Value)
                    {
                        pair.Key.Deactivated();
                    }
                }
            }
            DestroyTree();
            if (m_transform.m_parent != null)
            {
                m_transform.m_parent.m_children.Remove(m_transform);
                m_transform.m_parent = null;
            }
        }

        private void DestroyTree()
        {
            foreach (Component c in m_components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.m_awoken && !mb.m_destroyed)
                {
                    PlayerLoop.SendMessageTo(mb, "OnDestroy");
                }
                PlayerLoop.Unregister(c);
                c.m_destroyed = true;
            }
            foreach (Transform child in m_transform.m_children.ToArray())
            {
                child.gameObject.DestroyTree();
            }
            m_destroyed = true;
            s_all.Remove(this);
        }
    }
}
