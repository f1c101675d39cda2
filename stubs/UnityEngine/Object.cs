// Stand-in for the Unity engine: objects, game objects, components, transforms and scripts.
// Headless: the frame loop that drives them is UnityEngine.Headless.Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Headless;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal readonly int instanceId = ++nextId;
        internal bool destroyed;
        [SerializeField] string m_Name = "";

        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public int GetInstanceID() { return instanceId; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return instanceId; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static Object Instantiate(Object original) { return Engine.Instantiate(original, null, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate(original, position, rotation, null); }
        public static Object Instantiate(Object original, Transform parent) { return Engine.Instantiate(original, null, null, parent); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original, null, null, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Engine.Instantiate(original, position, rotation, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Instantiate(original, null, null, parent); }

        public static Object FindObjectOfType(Type type) { return Engine.FindObjectsOfType(type).FirstOrDefault(); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type) { return Engine.FindObjectsOfType(type).ToArray(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Engine.FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum Space { World, Self }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keepOnLoad, isAsset, inScene;
        Transform _transform;
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name, true)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool register)
        {
            this.name = name;
            _transform = new Transform();
            _transform.attach(this);
            components.Add(_transform);
            if (register) Engine.Register(this);
        }

        public Transform transform { get { return _transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public bool isStatic { get; set; }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (active == value) return;
            var before = Engine.Subtree(this).Select(g => g.activeInHierarchy).ToList();
            active = value;
            Engine.ActivationChanged(this, before);
        }

        public static GameObject Find(string name) { return Engine.Find(name); }
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws for an
        /// undefined tag; here only the strings are compared.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
        public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
        /// <summary>
        /// As with FindWithTag, an undefined tag gives an empty array here, where Unity throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.SceneObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
        /// <summary>
        /// This stub always adds a MeshRenderer and a BoxCollider, whatever the shape. Unity also
        /// adds a MeshFilter with the primitive's mesh and picks a sphere, capsule or mesh collider
        /// for the shapes that are not cubes.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshRenderer>();
            go.AddComponent<BoxCollider>();
            return go;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type) { return Engine.AddComponent(this, type); }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
        public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed); }
        public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }
        public Component[] GetComponents(Type type) { return components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public Component GetComponentInChildren(Type type) { return Engine.Subtree(this).Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents(type)).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return Engine.Subtree(this).Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null && t.gameObject.activeInHierarchy) return c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Engine.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        /// <summary>
        /// The options argument is ignored, so nothing is logged when no object receives the
        /// message; Unity logs an error under RequireReceiver.
        /// </summary>
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            foreach (var g in Engine.Subtree(this).ToList()) if (g.activeInHierarchy) Engine.Send(g, methodName, value);
        }
        /// <summary>
        /// The options argument is ignored here as well, so a message with no receiver is never
        /// reported; Unity logs an error under RequireReceiver.
        /// </summary>
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            for (var t = transform; t != null; t = t.parent) Engine.Send(t.gameObject, methodName, value);
        }
    }

    public class Component : Object
    {
        GameObject _gameObject;
        internal void attach(GameObject go) { _gameObject = go; }

        public GameObject gameObject { get { return _gameObject; } }
        public Transform transform { get { return _gameObject == null ? null : _gameObject.transform; } }
        public override string name { get { return _gameObject.name; } set { _gameObject.name = value; } }
        public string tag { get { return _gameObject.tag; } set { _gameObject.tag = value; } }
        public bool CompareTag(string t) { return _gameObject.tag == t; }

        public T GetComponent<T>() { return _gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return _gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return _gameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return _gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return _gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return _gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return _gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return _gameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return _gameObject.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { _gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { _gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { _gameObject.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { _gameObject.BroadcastMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        [SerializeField] internal bool m_Enabled = true;
        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                Engine.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled { get { return m_Enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, onEnabled;

        public bool useGUILayout { get; set; }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var routine = (IEnumerator)m.Invoke(this, value == null ? new object[0] : new[] { value });
            return Engine.StartCoroutine(this, routine, methodName);
        }
        public void StopCoroutine(Coroutine routine) { Engine.StopCoroutines(this, c => c == routine); }
        public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, c => c.root == routine); }
        public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, c => c.methodName == methodName); }
        public void StopAllCoroutines() { Engine.StopCoroutines(this, c => true); }

        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Invoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Engine.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
        public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        Vector3 _localPosition;
        Quaternion _localRotation = Quaternion.identity;
        Vector3 _localScale = Vector3.one;

        public bool hasChanged { get; set; }
        public Vector3 localPosition { get { return _localPosition; } set { _localPosition = value; hasChanged = true; } }
        public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value; hasChanged = true; } }
        public Vector3 localScale { get { return _localScale; } set { _localScale = value; hasChanged = true; } }
        public Vector3 localEulerAngles { get { return _localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
            set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
            set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 inParent = _localRotation * Vector3.Scale(_localScale, p) + _localPosition;
            return _parent == null ? inParent : _parent.TransformPoint(inParent);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = _parent == null ? p : _parent.InverseTransformPoint(p);
            Vector3 v = Quaternion.Inverse(_localRotation) * (inParent - _localPosition);
            return new Vector3(Div(v.x, _localScale.x), Div(v.y, _localScale.y), Div(v.z, _localScale.z));
        }
        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public Transform parent { get { return _parent; } set { SetParent(value, true); } }
        public Transform root { get { var t = this; while (t._parent != null) t = t._parent; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
        public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t._parent) if (t == p) return true; return false; }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            var before = Engine.Subtree(gameObject).Select(g => g.activeInHierarchy).ToList();
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                var ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            Engine.ActivationChanged(gameObject, before);
        }
        public void DetachChildren() { foreach (var c in children.ToList()) c.SetParent(null); }
        /// <summary>
        /// A root transform always reports index 0 here, and SetSiblingIndex leaves it in place.
        /// Unity orders root objects within their scene and reports and changes that position.
        /// </summary>
        public int GetSiblingIndex() { return _parent == null ? 0 : _parent.children.IndexOf(this); }
        public void SetSiblingIndex(int i)
        {
            if (_parent == null) return;
            _parent.children.Remove(this);
            _parent.children.Insert(Mathf.Clamp(i, 0, _parent.children.Count), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }

        public void Translate(Vector3 v) { Translate(v, Space.Self); }
        public void Translate(Vector3 v, Space relativeTo) { position += relativeTo == Space.Self ? TransformDirection(v) : v; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Rotate(Vector3 eulers) { localRotation = _localRotation * Quaternion.Euler(eulers); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = (worldPosition - position).normalized;
            if (d == Vector3.zero) return;
            float yaw = (float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, pitch = -(float)Math.Asin(d.y) * Mathf.Rad2Deg;
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal object waitFor;
        internal float resumeAt;
        internal int steppedFrame = -1;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        float until;
        public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return !predicate(); } }
    }
    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting { get { return predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
    }
}
