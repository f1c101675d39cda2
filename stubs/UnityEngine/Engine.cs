// Stand-in for the Unity engine: the headless player. One frame loop on a simulated clock
// (each frame advances Time by a fixed step), script messages found by reflection as Unity finds
// them, coroutines, Invoke, a main-thread queue, scenes built by registered builders and assets
// answered by registered factories. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;

namespace UnityEngine.Headless
{
    public static class Engine
    {
        /// <summary>Game seconds one frame advances.</summary>
        public static float FrameStep = 1f / 60f;
        /// <summary>Real seconds the loop spends per game second (0: as fast as it can).</summary>
        public static double Pace;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> destroyLater = new List<KeyValuePair<Object, float>>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly ConcurrentQueue<Action> mainThread = new ConcurrentQueue<Action>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, Func<Object>> assetFactories = new Dictionary<string, Func<Object>>();
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly List<KeyValuePair<string, AsyncOperation>> asyncLoads = new List<KeyValuePair<string, AsyncOperation>>();
        static readonly List<GameObject> pendingAwake = new List<GameObject>();
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        static string pendingScene;
        static int deferDepth, assetDepth;
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double paceStart, paceGameStart;

        static Engine() { WatchedRequest.Register(); }

        public static int MainThreadId { get; private set; } = Thread.CurrentThread.ManagedThreadId;
        public static string LoadedScene { get; private set; } = "";
        public static bool QuitRequested { get; internal set; }
        public static IEnumerable<string> SceneNames { get { return scenes.Keys; } }

        class InvokeEntry { public MonoBehaviour mb; public string method; public float due, repeat; }

        /// <summary>Clears every object, scene, asset and queue, and makes the calling thread the main thread.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToList()) if (!go.destroyed) DestroyNow(go);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear();
            destroyLater.Clear(); destroyQueue.Clear(); scenes.Clear(); assetFactories.Clear(); assets.Clear();
            asyncLoads.Clear(); pendingAwake.Clear();
            Action a; while (mainThread.TryDequeue(out a)) { }
            pendingScene = null; deferDepth = assetDepth = 0; LoadedScene = ""; QuitRequested = false;
            MainThreadId = Thread.CurrentThread.ManagedThreadId;
            Time.Reset(); Input.Reset();
            paceStart = clock.Elapsed.TotalSeconds; paceGameStart = 0;
        }

        // ---------- registration ----------

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }
        public static void RegisterAsset(string path, Func<Object> factory) { assetFactories[path] = factory; assets.Remove(path); }
        public static bool HasAsset(string path) { return assetFactories.ContainsKey(path); }

        /// <summary>Builds an asset (a prefab): objects made inside are not in the scene and get no messages.</summary>
        public static T BuildAsset<T>(Func<T> build) where T : Object
        {
            assetDepth++;
            try
            {
                var made = build();
                var go = made as GameObject ?? (made as Component)?.gameObject;
                if (go != null) foreach (var g in Subtree(go)) foreach (var c in g.components) Normalize(c);
                return made;
            }
            finally { assetDepth--; }
        }

        internal static Object LoadAsset(string path)
        {
            Object o;
            if (assets.TryGetValue(path, out o) && o != null) return o;
            Func<Object> f;
            if (!assetFactories.TryGetValue(path, out f)) return null;
            o = BuildAsset(f);
            assets[path] = o;
            return o;
        }

        internal static void Register(GameObject go)
        {
            if (assetDepth > 0) { go.isAsset = true; return; }
            go.inScene = true;
            objects.Add(go);
            if (deferDepth > 0) pendingAwake.Add(go);
        }

        // ---------- scenes ----------

        internal static void RequestScene(string name) { pendingScene = name; }

        internal static AsyncOperation RequestSceneAsync(string name)
        {
            var op = new AsyncOperation();
            asyncLoads.Add(new KeyValuePair<string, AsyncOperation>(name, op));
            return op;
        }

        /// <summary>Loads a registered scene now: every object but those kept on load is destroyed, then the builder runs.</summary>
        public static bool LoadScene(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return false;
            }
            foreach (var go in objects.Where(g => g.transform.parent == null && !g.keepOnLoad && !g.destroyed).ToList()) DestroyNow(go);
            LoadedScene = name;
            int first = objects.Count;
            deferDepth++;
            try { build(); }
            catch (Exception e) { Debug.LogException(e); }
            finally
            {
                foreach (var go in objects.Skip(first).ToList()) foreach (var c in go.components) Normalize(c);
                deferDepth--;
                FlushAwake();
            }
            return true;
        }

        static void FlushAwake()
        {
            if (deferDepth > 0) return;
            var list = pendingAwake.ToList();
            pendingAwake.Clear();
            foreach (var go in list)
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (var c in go.components.ToList()) Awaken(c);
        }

        // ---------- objects ----------

        public static IEnumerable<GameObject> SceneObjects() { return objects.Where(g => !g.destroyed); }

        internal static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToList())
                foreach (var g in Subtree(child.gameObject)) yield return g;
        }

        /// <summary>GameObject.Find: an active object by name, or by a path whose first part is any active object.</summary>
        public static GameObject Find(string name)
        {
            var parts = name.TrimStart('/').Split('/');
            foreach (var go in objects.ToList())
            {
                if (go.destroyed || !go.activeInHierarchy || go.name != parts[0]) continue;
                if (name.StartsWith("/") && go.transform.parent != null) continue;
                var t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        /// <summary>Like Find, but inactive objects count too (for the console and tests).</summary>
        public static GameObject FindAny(string path)
        {
            var parts = path.TrimStart('/').Split('/');
            foreach (var go in objects.ToList())
            {
                if (go.destroyed || go.name != parts[0]) continue;
                var t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts.Skip(1)));
                if (t != null) return t.gameObject;
            }
            return null;
        }

        internal static IEnumerable<Component> FindObjectsOfType(Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) && !type.IsInterface)
                return type == typeof(GameObject) ? SceneObjects().Where(g => g.activeInHierarchy).Cast<Component>() : Enumerable.Empty<Component>();
            return SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents(type)).ToList();
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (go.destroyed) throw new MissingReferenceException("The object of type 'GameObject' has been destroyed.");
            // Only the first two types a RequireComponent names are added here. Unity's attribute
            // can name up to three and adds each one that is missing.
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { req.m_Type0, req.m_Type1 })
                    if (t != null && go.GetComponent(t) == null) AddComponent(go, t);
            if (type == typeof(Transform)) return go.transform;
            var c = AddRaw(go, type);
            if (!go.isAsset && deferDepth == 0) Awaken(c);
            return c;
        }

        static Component AddRaw(GameObject go, Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.attach(go);
            go.components.Add(c);
            var mb = c as MonoBehaviour;
            if (mb != null && go.inScene) behaviours.Add(mb);
            return c;
        }

        static void Awaken(Component c)
        {
            var mb = c as MonoBehaviour;
            if (mb == null || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (mb.m_Enabled && !mb.onEnabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.onEnabled = true;
                Call(mb, "OnEnable");
            }
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.onEnabled) return;
            mb.onEnabled = false;
            Call(mb, "OnDisable");
        }

        internal static void ActivationChanged(GameObject root, List<bool> before)
        {
            if (root.isAsset || !root.inScene || deferDepth > 0) return;
            var now = Subtree(root).ToList();
            for (int i = 0; i < now.Count && i < before.Count; i++)
            {
                var go = now[i];
                if (before[i] == go.activeInHierarchy) continue;
                foreach (var c in go.components.ToList())
                {
                    var mb = c as MonoBehaviour;
                    if (mb == null) continue;
                    if (go.activeInHierarchy) Awaken(mb);
                    else
                    {
                        Disable(mb);
                        StopCoroutines(mb, r => true);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            var mb = b as MonoBehaviour;
            if (mb == null || b.gameObject == null || !b.gameObject.inScene || deferDepth > 0 || !b.gameObject.activeInHierarchy) return;
            if (b.m_Enabled) Awaken(mb);
            else Disable(mb);
        }

        internal static void Destroy(Object obj, float t)
        {
            if ((object)obj == null) return;
            if (t > 0) destroyLater.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
            else if (!destroyQueue.Contains(obj)) destroyQueue.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            var go = obj as GameObject;
            var comp = obj as Component;
            // Destroying a Transform here destroys its whole GameObject and subtree. Unity refuses
            // this and logs an error that the Transform component can't be destroyed.
            if (comp is Transform) go = comp.gameObject;
            if (go != null)
            {
                var all = Subtree(go).ToList();
                foreach (var g in all)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                    {
                        Disable(mb);
                        StopCoroutines(mb, r => true);
                        CancelInvoke(mb, null);
                    }
                foreach (var g in all)
                    foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                        if (mb.awoken) Call(mb, "OnDestroy");
                foreach (var g in all)
                {
                    foreach (var c in g.components) { c.destroyed = true; var mb = c as MonoBehaviour; if (mb != null) behaviours.Remove(mb); }
                    g.destroyed = true;
                    objects.Remove(g);
                }
                if (go.transform._parent != null) go.transform._parent.children.Remove(go.transform);
                go.transform._parent = null;
            }
            else if (comp != null)
            {
                var mb = comp as MonoBehaviour;
                if (mb != null)
                {
                    Disable(mb);
                    StopCoroutines(mb, r => true);
                    CancelInvoke(mb, null);
                    if (mb.awoken) Call(mb, "OnDestroy");
                    behaviours.Remove(mb);
                }
                comp.destroyed = true;
                if (comp.gameObject != null) comp.gameObject.components.Remove(comp);
            }
            else obj.destroyed = true;
        }

        // ---------- Instantiate ----------

        static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly FieldInfo idField = typeof(Object).GetField("instanceId", BindingFlags.Instance | BindingFlags.NonPublic);
        static int cloneIds = 1 << 24;

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                // Any other Object, such as a ScriptableObject, is copied field for field.
                // Non-serialized fields carry over, and the copy's lists, arrays and plain-class
                // fields are the same instances as the original's. Unity copies only serialized
                // data and gives the copy its own lists and objects.
                var copy = (Object)memberwiseClone.Invoke(original, null);
                idField.SetValue(copy, ++cloneIds);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(new RefComparer());
            deferDepth++;
            GameObject clone;
            try
            {
                clone = CloneTree(srcGo, map);
                foreach (var pair in map.ToList())
                {
                    var from = pair.Key as Component;
                    if (from != null && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
                }
                clone.name = srcGo.name + "(Clone)";
                if (parent != null) clone.transform.SetParent(parent, false);
                if (position.HasValue) clone.transform.position = position.Value;
                if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            }
            finally { deferDepth--; }
            FlushAwake();
            object result;
            map.TryGetValue(original, out result);
            return (Object)result;
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, true) { tag = src.tag, layer = src.layer, active = src.active };
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (var c in src.components)
                if (!(c is Transform) && !c.destroyed) map[c] = AddRaw(go, c.GetType());
            foreach (var child in src.transform.children)
            {
                var cc = CloneTree(child.gameObject, map);
                cc.transform._parent = go.transform;
                go.transform.children.Add(cc.transform);
            }
            return go;
        }

        static bool IsEngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(object);
        }

        static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && !IsEngineBase(t); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly && !f.IsNotSerialized && (f.IsPublic || f.IsDefined(typeof(SerializeField), true))
                        && !f.IsDefined(typeof(CompilerGeneratedAttribute), false) && IsSerializable(f.FieldType))
                        yield return f;
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && IsSerializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializable(t.GetGenericArguments()[0]);
            if (t.IsAbstract || t.IsInterface || typeof(Delegate).IsAssignableFrom(t) || t.IsGenericTypeDefinition) return false;
            var asm = t.Assembly;
            if (asm == typeof(object).Assembly || asm == typeof(Uri).Assembly || asm == typeof(Enumerable).Assembly) return false;
            return t.IsSerializable;
        }

        static void CopyFields(object from, object to, Dictionary<object, object> map, int depth = 0)
        {
            var mb = from as Behaviour;
            if (mb != null) ((Behaviour)to).m_Enabled = mb.m_Enabled;
            foreach (var f in SerializedFields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map, depth));
        }

        static object CopyValue(object v, Type declared, Dictionary<object, object> map, int depth)
        {
            if (v == null) return null;
            var o = v as Object;
            if (o != null) { object m; return map.TryGetValue(o, out m) ? m : v; }
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string) return v;
            if (depth > 8) return null;
            var arr = v as Array;
            if (arr != null)
            {
                var copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), t.GetElementType(), map, depth + 1), i);
                return copy;
            }
            var list = v as IList;
            if (list != null && t.IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(t);
                foreach (var item in list) copy.Add(CopyValue(item, t.GetGenericArguments()[0], map, depth + 1));
                return copy;
            }
            if (t.Assembly == typeof(Object).Assembly && t.IsValueType) return v;
            object seen;
            // A plain-class instance met twice while copying becomes one shared copy in the clone.
            // Unity's serializer, outside SerializeReference, writes such a class by value at each
            // field, so a Unity clone gets a separate copy per field.
            if (!t.IsValueType && map.TryGetValue(v, out seen)) return seen;
            var dup = t.IsValueType ? v : New(t);
            if (!t.IsValueType) map[v] = dup;
            CopyFields(v, dup, map, depth + 1);
            return dup;
        }

        static object New(Type t)
        {
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : FormatterServices.GetUninitializedObject(t);
        }

        /// <summary>As Unity's serializer does on load: a serialized field holding a list, an array or a plain class is never null.</summary>
        static void Normalize(object target, int depth = 0)
        {
            if (depth > 6) return;
            foreach (var f in SerializedFields(target.GetType()))
            {
                var t = f.FieldType;
                if (typeof(Object).IsAssignableFrom(t) || t.IsPrimitive || t.IsEnum) continue;
                var v = f.GetValue(target);
                if (v == null)
                {
                    if (t == typeof(string)) v = "";
                    else if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
                    else if (!t.IsValueType) v = New(t);
                    else continue;
                    f.SetValue(target, v);
                }
                if (!t.IsValueType && !t.IsArray && !(v is IList) && !(v is string)) Normalize(v, depth + 1);
            }
        }

        class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        // ---------- messages ----------

        internal static MethodInfo FindMethod(Type type, string name, int argc)
        {
            string key = type.FullName + ":" + name + ":" + argc;
            MethodInfo m;
            lock (methodCache)
                if (methodCache.TryGetValue(key, out m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc && !x.IsGenericMethodDefinition);
            lock (methodCache) methodCache[key] = m;
            return m;
        }

        static void Call(MonoBehaviour mb, string name)
        {
            var m = FindMethod(mb.GetType(), name, 0);
            if (m != null) Invoke(mb, m, new object[0]);
        }

        static void Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                var r = m.Invoke(mb, args) as IEnumerator;
                if (r != null && !mb.destroyed) StartCoroutine(mb, r, null);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (Exception e) { Debug.LogException(e); }
        }

        internal static bool Send(GameObject go, string name, object value)
        {
            bool any = false;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (mb.destroyed) continue;
                var m = value != null ? FindMethod(mb.GetType(), name, 1) : null;
                if (m != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value)) { any = true; Invoke(mb, m, new[] { value }); continue; }
                m = FindMethod(mb.GetType(), name, 0);
                if (m != null) { any = true; Invoke(mb, m, new object[0]); continue; }
                m = FindMethod(mb.GetType(), name, 1);
                if (m != null && value == null && !m.GetParameters()[0].ParameterType.IsValueType) { any = true; Invoke(mb, m, new object[] { null }); }
            }
            return any;
        }

        /// <summary>Sends a message to every script in the scene (OnApplicationQuit, OnApplicationPause).</summary>
        public static void SendToAll(string name, object value = null)
        {
            foreach (var go in SceneObjects().ToList()) if (go.activeInHierarchy) Send(go, name, value);
        }

        // ---------- coroutines and Invoke ----------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.destroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, root = routine, methodName = methodName };
            c.stack.Push(routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines.Where(c => c.owner == (object)owner && !c.done && which(c)).ToList()) c.done = true;
        }

        static void Advance(Coroutine c)
        {
            c.steppedFrame = Time.frameCount;
            c.waitFor = null;
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { c.done = true; Debug.LogException(e); return; }
                if (c.done) return;
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; return; }
                    continue;
                }
                var y = top.Current;
                var nested = y as IEnumerator;
                if (nested != null) { c.stack.Push(nested); continue; }
                var wait = y as WaitForSeconds;
                if (wait != null) c.resumeAt = Time.time + wait.seconds;
                c.waitFor = y;
                return;
            }
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            if (c.waitFor is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || c.steppedFrame == Time.frameCount) return false;
            if (c.waitFor is WaitForSeconds) return Time.time >= c.resumeAt - 1e-5f;
            var other = c.waitFor as Coroutine;
            if (other != null) return other.done;
            var op = c.waitFor as AsyncOperation;
            if (op != null) return op.isDone;
            // Any other yielded value, null included, resumes on the next frame. A
            // WaitForFixedUpdate does the same here, where Unity waits for the next fixed physics
            // step.
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToList())
            {
                if (c.done) continue;
                if (c.owner.destroyed) { c.done = true; continue; }
                if (Ready(c, endOfFrame)) Advance(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        internal static void Invoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { mb = mb, method = method, due = Time.time + time, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            invokes.RemoveAll(i => i.mb == (object)mb && (method == null || i.method == method));
        }
        internal static bool IsInvoking(MonoBehaviour mb, string method)
        {
            return invokes.Any(i => i.mb == (object)mb && i.method == method);
        }

        static void RunInvokes()
        {
            foreach (var i in invokes.Where(i => Time.time >= i.due - 1e-5f).ToList())
            {
                if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
                if (i.mb.destroyed) { invokes.Remove(i); continue; }
                var m = FindMethod(i.mb.GetType(), i.method, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + i.mb.GetType().Name + "." + i.method + " couldn't be called.");
                else Invoke(i.mb, m, new object[0]);
            }
        }

        // ---------- main thread ----------

        static int background;
        /// <summary>Work for the game off the main thread that the stand-ins know of (a web request, work queued on
        /// UniRx's thread pool), counted from its start to its end; while any is, frames keep to real time.</summary>
        public static void BeginBackground() { Interlocked.Increment(ref background); }
        public static void EndBackground() { Interlocked.Decrement(ref background); }

        /// <summary>Queues work for the main thread; it runs at the start of the next frame.</summary>
        public static void Post(Action work) { mainThread.Enqueue(work); }
        public static bool IsMainThread { get { return Thread.CurrentThread.ManagedThreadId == MainThreadId; } }

        // ---------- the frame ----------

        public static void Step()
        {
            Time.Advance(FrameStep);
            if (pendingScene != null) { var s = pendingScene; pendingScene = null; LoadScene(s); }
            foreach (var load in asyncLoads.ToList())
            {
                var op = load.Value;
                // Progress rises by 0.3 a frame whatever the scene holds. It reads 0.3, then 0.6,
                // then about 0.9, and the scene loads on the first later frame that finds
                // allowSceneActivation true. Unity's progress follows the real load, though it too
                // holds at 0.9 until activation is allowed.
                if (op.progress < 0.89f) op.progress += 0.3f;
                else if (op.allowSceneActivation)
                {
                    asyncLoads.Remove(load);
                    LoadScene(load.Key);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
            // What is queued now runs now; what that work queues runs next frame.
            Action work;
            for (int n = mainThread.Count; n > 0 && mainThread.TryDequeue(out work); n--)
            {
                try { work(); } catch (Exception e) { Debug.LogException(e); }
            }
            Input.BeginFrame();
            foreach (var mb in behaviours.ToList())
                if (!mb.destroyed && mb.awoken && !mb.started && mb.isActiveAndEnabled)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            // Only Start, Update and LateUpdate run as per-frame passes. FixedUpdate, OnGUI and
            // the physics and rendering messages are never sent here, unlike Unity, which calls
            // them on its physics and render steps.
            Pass("Update");
            RunInvokes();
            RunCoroutines(false);
            Pass("LateUpdate");
            RunCoroutines(true);
            foreach (var d in destroyLater.Where(d => Time.time >= d.Value - 1e-5f).ToList())
            {
                destroyLater.Remove(d);
                Destroy(d.Key, 0);
            }
            foreach (var o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            if (Pace > 0)
            {
                double due = paceStart + (Time.unscaledTime - paceGameStart) * Pace - clock.Elapsed.TotalSeconds;
                if (due > 0) Thread.Sleep(TimeSpan.FromSeconds(due));
            }
            else if (Volatile.Read(ref background) > 0) Thread.Sleep(TimeSpan.FromSeconds(FrameStep)); // background work takes real time
        }

        static void Pass(string message)
        {
            foreach (var mb in behaviours.ToList())
            {
                if (mb.destroyed || !mb.started || !mb.isActiveAndEnabled) continue;
                var m = FindMethod(mb.GetType(), message, 0);
                if (m != null) Invoke(mb, m, new object[0]);
            }
        }

        /// <summary>Runs frames for the given game seconds.</summary>
        public static void RunFor(float seconds)
        {
            paceStart = clock.Elapsed.TotalSeconds; paceGameStart = Time.unscaledTime;
            float end = Time.unscaledTime + seconds - FrameStep / 2;
            while (Time.unscaledTime < end && !QuitRequested) Step();
        }

        /// <summary>Runs frames until the condition holds or maxSeconds pass, of game time and of real
        /// time both, letting background work (web calls) catch up between frames.</summary>
        public static bool RunUntil(Func<bool> condition, float maxSeconds = 30f)
        {
            float end = Time.unscaledTime + maxSeconds;
            double realEnd = clock.Elapsed.TotalSeconds + maxSeconds;
            while (!condition())
            {
                if ((Time.unscaledTime >= end && clock.Elapsed.TotalSeconds >= realEnd) || QuitRequested) return false;
                Step();
                Thread.Sleep(2);
            }
            return true;
        }
    }
}
