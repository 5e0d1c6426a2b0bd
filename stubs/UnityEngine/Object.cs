// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a real hierarchy with Unity's rule that a destroyed object equals null.
// Plain, not Unity rebuilt; the frame loop that drives the scripts is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideAndDontSave = 61 }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public class Object
    {
        static int sNextId;
        readonly int mId = ++sNextId;
        internal bool mDestroyed;
        string mName = "";

        public virtual string name { get { return mName; } set { mName = value; } }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() { return mId; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override int GetHashCode() { return mId; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && mDestroyed; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.mDestroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }
        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) obj.DestroyNow(); }
        /// <summary>
        /// allowDestroyingAssets is ignored here. Unity refuses to destroy an asset, and logs an
        /// error, unless this is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
        internal virtual void DestroyNow() { mDestroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // This stub marks the root of whatever hierarchy the object sits in. Unity applies
            // DontDestroyOnLoad only to a root GameObject, or a component on one, and gives a
            // warning for a child instead.
            if (go != null) go.transform.root.gameObject.mKeepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static Object Instantiate(Object original, Transform parent)
        {
            Object copy = Instantiate(original);
            GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
            // The copy has already run Awake and OnEnable at the root before it is parented here.
            // Its Awake therefore sees no parent, and an active copy wakes even under an inactive
            // parent. Unity parents the copy first.
            if (go != null) go.transform.SetParent(parent, false);
            return copy;
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            GameObject go = copy as GameObject ?? (copy as Component)?.gameObject;
            // Awake and OnEnable have already run at the original's position and rotation before
            // these are set. Unity places the copy first.
            if (go != null) { go.transform.position = position; go.transform.rotation = rotation; }
            return copy;
        }
        /// <summary>Copies a GameObject with its components (field by field) and children; a component gives
        /// its copy on the copied object. Other objects are copied field by field.</summary>
        public static Object Instantiate(Object original)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is Component c)
            {
                GameObject go = (GameObject)Instantiate(c.gameObject);
                return go.GetComponent(c.GetType());
            }
            if (original is GameObject g)
            {
                var map = new Dictionary<Object, Object>();
                GameObject copy = g.CloneTree(null, map);
                copy.name = g.name + "(Clone)";
                foreach (Object m in map.Values) if (m is Component c2 && !(c2 is Transform)) Remap(c2, map);
                copy.AwakeTree();
                return copy;
            }
            // MemberwiseClone copies the readonly mId as well, so this copy has the original's
            // instance ID and hash code, and its name gains no "(Clone)". Unity gives a copy a new
            // ID and the "(Clone)" suffix.
            Object o = (Object)original.MemberwiseClone();
            return o;
        }
        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }

        /// <summary>As the engine does for a copied hierarchy: fields that pointed into the original now point
        /// at the matching copies, and lists and arrays are the copy's own.</summary>
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            // Every instance field is copied, private and unmarked ones included, and nested class
            // objects stay shared with the original. Only arrays and List<T> get new instances.
            // Unity copies only serialized fields, and copies nested serializable objects by
            // value.
            for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
                foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly) continue;
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object m)) f.SetValue(c, m);
                    else if (v is Array a) { var copy = (Array)a.Clone(); for (int i = 0; i < copy.Length; i++) if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) copy.SetValue(me, i); f.SetValue(c, copy); }
                    else if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object e in l) copy.Add(e is Object eo && map.TryGetValue(eo, out Object me) ? me : e);
                        f.SetValue(c, copy);
                    }
                }
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            // Only GameObjects and their components are searched. Loaded ScriptableObjects, which
            // Unity's FindObjectsOfType also returns, are never found.
            foreach (GameObject go in Engine.AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) list.Add(go);
                foreach (Component c in go.mComponents) if (type.IsInstanceOfType(c)) list.Add(c);
            }
            return list.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal bool mActiveSelf = true;
        internal bool mKeepOnLoad, mIsAsset;
        readonly Transform mTransform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            mTransform = new Transform();
            mTransform.mGameObject = this;
            mComponents.Add(mTransform);
            Engine.Register(this);
            foreach (Type t in components) AddComponent(t);
        }
        GameObject(string name, bool bare) { this.name = name; mTransform = new Transform(); mTransform.mGameObject = this; mComponents.Add(mTransform); Engine.Register(this); }

        public Transform transform { get { return mTransform; } }
        public GameObject gameObject { get { return this; } }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool isStatic { get; set; }
        public bool activeSelf { get { return mActiveSelf; } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = mTransform; t != null; t = t.mParent)
                    if (!t.mGameObject.mActiveSelf || t.mGameObject.mDestroyed || t.mGameObject.mIsAsset) return false;
                return true;
            }
        }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (mActiveSelf == value) return;
            bool before = activeInHierarchy;
            mActiveSelf = value;
            bool after = activeInHierarchy;
            if (before != after) Engine.ActivationChanged(this, after);
        }
        /// <summary>
        /// Only this object's own activeSelf changes. Unity's SetActiveRecursively sets the flag on
        /// every object in the subtree.
        /// </summary>
        public void SetActiveRecursively(bool value) { SetActive(value); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform)) return mTransform;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.mGameObject = this;
            c.name = name;
            mComponents.Add(c);
            if (activeInHierarchy) Engine.AwakeAndEnable(c);
            return c;
        }
        internal Component AddCopy(Component original)
        {
            if (original is Transform) return mTransform;
            // ShallowCopy copies the readonly mId, so each copied component has the same instance
            // ID and hash code as its original. In Unity, each copy gets a new ID.
            Component c = (Component)original.ShallowCopy();
            c.ResetCopy(this);
            mComponents.Add(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in mComponents) if (!c.mDestroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type) { return mComponents.FirstOrDefault(c => !c.mDestroyed && c.GetType().Name == type); }
        public T[] GetComponents<T>() { return mComponents.Where(c => !c.mDestroyed).OfType<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return mComponents.Where(c => !c.mDestroyed && type.IsInstanceOfType(c)).ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public Component GetComponentInChildren(Type type) { return GetComponentsInChildren(type, false).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            Collect(this, type, includeInactive, list);
            return list.ToArray();
        }
        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.mComponents) if (!c.mDestroyed && type.IsInstanceOfType(c)) list.Add(c);
            foreach (Transform child in go.mTransform.mChildren.ToArray()) Collect(child.mGameObject, type, includeInactive, list);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = mTransform; t != null; t = t.mParent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null && !(c is Object o && o.mDestroyed)) return c;
            }
            return default(T);
        }
        public T[] GetComponentsInParent<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            for (Transform t = mTransform; t != null; t = t.mParent)
                if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
            return list.ToArray();
        }

        /// <summary>Calls the named method on every MonoBehaviour of this object, found by name as the engine does.</summary>
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in mComponents.ToArray())
                if (c is MonoBehaviour mb && !mb.mDestroyed) received |= Engine.CallByName(mb, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            // options is ignored, and every object is sent the message with DontRequireReceiver.
            // No error is logged when nothing receives it, which Unity does under RequireReceiver.
            // SendMessageUpwards below does the same.
            foreach (Transform t in mTransform.GetComponentsInChildren<Transform>()) t.gameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            for (Transform t = mTransform; t != null; t = t.mParent) t.gameObject.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (GameObject root in Engine.AllObjects().Where(g => g.mTransform.mParent == null && g.name == parts[0] && g.activeInHierarchy))
                {
                    Transform t = root.mTransform.Find(parts[1]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Engine.AllObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag) { return Engine.AllObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.AllObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name, true);
            map[this] = copy; map[mTransform] = copy.mTransform;
            copy.tag = tag; copy.layer = layer; copy.mActiveSelf = mActiveSelf;
            Transform t = copy.mTransform;
            t.mLocalPosition = mTransform.mLocalPosition; t.mLocalRotation = mTransform.mLocalRotation; t.mLocalScale = mTransform.mLocalScale;
            if (parent != null) { t.mParent = parent; parent.mChildren.Add(t); }
            foreach (Component c in mComponents) if (!c.mDestroyed) map[c] = copy.AddCopy(c);
            foreach (Transform child in mTransform.mChildren) child.mGameObject.CloneTree(t, map);
            return copy;
        }
        /// <summary>As the engine does, every script of a destroyed tree is disabled before any part of it goes.</summary>
        void DisableTree()
        {
            foreach (Component c in mComponents.ToArray()) if (c is MonoBehaviour mb) Engine.Disable(mb);
            foreach (Transform child in mTransform.mChildren.ToArray()) child.mGameObject.DisableTree();
        }
        internal void AwakeTree()
        {
            if (!activeInHierarchy) return;
            foreach (Component c in mComponents.ToArray()) Engine.AwakeAndEnable(c);
            foreach (Transform child in mTransform.mChildren.ToArray()) child.mGameObject.AwakeTree();
        }

        internal override void DestroyNow()
        {
            if (mDestroyed) return;
            DisableTree();
            foreach (Transform child in mTransform.mChildren.ToArray()) child.mGameObject.DestroyNow();
            foreach (Component c in mComponents.ToArray()) if (!(c is Transform)) c.DestroyNow();
            mDestroyed = true;
            mTransform.mDestroyed = true;
            if (mTransform.mParent != null) mTransform.mParent.mChildren.Remove(mTransform);
            Engine.Unregister(this);
        }
    }

    public class Component : Object
    {
        internal GameObject mGameObject;
        public GameObject gameObject { get { return mGameObject; } }
        public Transform transform { get { return mGameObject?.transform; } }
        public override string name { get { return mGameObject != null ? mGameObject.name : base.name; } set { if (mGameObject != null) mGameObject.name = value; else base.name = value; } }
        public string tag { get { return mGameObject.tag; } set { mGameObject.tag = value; } }
        public bool CompareTag(string t) { return mGameObject.tag == t; }
        internal virtual void ResetCopy(GameObject owner) { mGameObject = owner; }

        public T GetComponent<T>() { return mGameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return mGameObject.GetComponent(type); }
        public Component GetComponent(string type) { return mGameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return mGameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return mGameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return mGameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return mGameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return mGameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return mGameObject.GetComponentInParent<T>(); }
        public T[] GetComponentsInParent<T>(bool includeInactive = false) { return mGameObject.GetComponentsInParent<T>(includeInactive); }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { mGameObject.SendMessage(methodName, value, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { mGameObject.SendMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { mGameObject.BroadcastMessage(methodName, value, options); }

        internal override void DestroyNow()
        {
            if (mDestroyed) return;
            if (this is Transform) { mGameObject.DestroyNow(); return; }
            Engine.BeforeDestroy(this);
            mDestroyed = true;
            mGameObject?.mComponents.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool mEnabled = true;
        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value) return;
                mEnabled = value;
                if (mGameObject != null && mGameObject.activeInHierarchy) Engine.EnabledChanged(this, value);
            }
        }
        public bool isActiveAndEnabled { get { return mEnabled && mGameObject != null && mGameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool mAwoken, mStarted, mOnEnableCalled;
        internal List<Coroutine> mCoroutines = new List<Coroutine>();
        internal List<Engine.PendingInvoke> mInvokes = new List<Engine.PendingInvoke>();
        public bool useGUILayout { get; set; } = true;

        internal override void ResetCopy(GameObject owner)
        {
            base.ResetCopy(owner);
            mAwoken = mStarted = mOnEnableCalled = false;
            mCoroutines = new List<Coroutine>();
            mInvokes = new List<Engine.PendingInvoke>();
        }

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var routine = (IEnumerator)m.Invoke(this, value == null ? null : new[] { value });
            Coroutine c = StartCoroutine(routine);
            if (c != null) c.mMethodName = methodName;
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.mStopped = true; }
        public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in mCoroutines) if (c.mRoutine == routine) c.mStopped = true; }
        public void StopCoroutine(string methodName) { foreach (Coroutine c in mCoroutines) if (c.mMethodName == methodName) c.mStopped = true; }
        public void StopAllCoroutines() { foreach (Coroutine c in mCoroutines) c.mStopped = true; }

        public void Invoke(string methodName, float time) { mInvokes.Add(new Engine.PendingInvoke(methodName, Time.time + time, -1f)); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { mInvokes.Add(new Engine.PendingInvoke(methodName, Time.time + time, repeatRate)); }
        public void CancelInvoke() { mInvokes.Clear(); }
        public void CancelInvoke(string methodName) { mInvokes.RemoveAll(i => i.Method == methodName); }
        public bool IsInvoking() { return mInvokes.Count > 0; }
        public bool IsInvoking(string methodName) { return mInvokes.Exists(i => i.Method == methodName); }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Engine.CallByName(so, "Awake", null);
            Engine.CallByName(so, "OnEnable", null);
            return so;
        }
    }

    public enum Space { World = 0, Self = 1 }

    /// <summary>Position, rotation and scale relative to the parent, with the world values worked out
    /// through the parent chain.</summary>
    public class Transform : Component, IEnumerable
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();
        internal Vector3 mLocalPosition = Vector3.zero;
        internal Quaternion mLocalRotation = Quaternion.identity;
        internal Vector3 mLocalScale = Vector3.one;

        internal Transform() { }

        public Transform parent { get { return mParent; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.mParent != null) t = t.mParent; return t; } }
        public int childCount { get { return mChildren.Count; } }
        public Transform GetChild(int index) { return mChildren[index]; }
        public IEnumerator GetEnumerator() { return mChildren.ToArray().GetEnumerator(); }
        public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.mParent) if (t == p) return true; return false; }
        public int GetSiblingIndex() { return mParent == null ? 0 : mParent.mChildren.IndexOf(this); }
        public void SetSiblingIndex(int index) { if (mParent == null) return; mParent.mChildren.Remove(this); mParent.mChildren.Insert(Math.Max(0, Math.Min(index, mParent.mChildren.Count)), this); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void DetachChildren() { foreach (Transform c in mChildren.ToArray()) c.SetParent(null, true); }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, null) || p.mDestroyed) p = null;
            if (p == mParent) return;
            if (p != null && p.IsChildOf(this)) { Debug.LogError("Cannot parent a transform under its own child"); return; }
            bool before = gameObject.activeInHierarchy;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            mParent?.mChildren.Remove(this);
            mParent = p;
            p?.mChildren.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                mLocalScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            bool after = gameObject.activeInHierarchy;
            if (before != after) Engine.ActivationChanged(gameObject, after);
        }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.mChildren.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        public Vector3 localPosition { get { return mLocalPosition; } set { mLocalPosition = value; } }
        public Quaternion localRotation { get { return mLocalRotation; } set { mLocalRotation = value; } }
        public Vector3 localScale { get { return mLocalScale; } set { mLocalScale = value; } }
        public Vector3 localEulerAngles { get { return mLocalRotation.eulerAngles; } set { mLocalRotation = Quaternion.Euler(value); } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return mParent == null ? mLocalScale : Vector3.Scale(mParent.lossyScale, mLocalScale); } }

        public Vector3 position
        {
            get { return mParent == null ? mLocalPosition : mParent.TransformPoint(mLocalPosition); }
            set { mLocalPosition = mParent == null ? value : mParent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
            set { mLocalRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
        }
        public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo) { position += relativeTo == Space.World ? translation : TransformDirection(translation); }
        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) mLocalRotation = mLocalRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(Vector3 axis, float angle) { mLocalRotation = mLocalRotation * Quaternion.AngleAxis(angle, axis); }
        public void LookAt(Transform target) { LookAt(target.position); }
        public void LookAt(Vector3 worldPosition) { Vector3 d = worldPosition - position; if (d != Vector3.zero) rotation = Quaternion.LookRotation(d); }
    }
}
