// Stand-in for the Unity engine: time, log, application, player prefs, resources, input,
// cameras, colliders and raycasts, renderers and the plain asset types (blank placeholders).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.Headless;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static float timeSinceLevelLoad { get { return time; } }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }

        internal static void Advance(float step)
        {
            frameCount++;
            unscaledDeltaTime = step;
            unscaledTime += step;
            deltaTime = step * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0; frameCount = 0; timeScale = 1f; }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        static readonly object gate = new object();

        public static void Log(object message) { Write(LogType.Log, Str(message), ""); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, Str(message), ""); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, Str(message), ""); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception e) { Write(LogType.Exception, e.GetType().Name + ": " + e.Message, e.StackTrace ?? ""); }
        public static void LogException(Exception e, Object context) { LogException(e); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", ""); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, Str(message), ""); }

        static string Str(object o) { return o == null ? "Null" : o.ToString(); }

        static void Write(LogType type, string condition, string stackTrace)
        {
            lock (gate)
            {
                string prefix = type == LogType.Log ? "" : type + ": ";
                Console.Out.WriteLine(prefix + condition);
                if (type == LogType.Exception && stackTrace.Length > 0) Console.Out.WriteLine(stackTrace);
                Console.Out.Flush();
            }
            if (Engine.IsMainThread) Application.Raise(condition, stackTrace, type);
            else Engine.Post(() => Application.Raise(condition, stackTrace, type));
        }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }
    public enum SystemLanguage { Korean, English, Japanese, Unknown }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        [ThreadStatic] static bool raising;
        /// <summary>Tells the handlers of a log; a log written by a handler is not told again (no recursion).</summary>
        internal static void Raise(string condition, string stackTrace, LogType type)
        {
            var h = logMessageReceived;
            if (h == null || raising) return;
            raising = true;
            // As in the player, a handler that throws does not reach the code that logged.
            try { h(condition, stackTrace, type); }
            catch (Exception e) { Console.Error.WriteLine("A log handler threw " + e.GetType().Name + ": " + e.Message); }
            finally { raising = false; }
        }

        public static string loadedLevelName { get { return Engine.LoadedScene; } }
        public static void LoadLevel(string name) { Engine.RequestScene(name); }
        public static AsyncOperation LoadLevelAsync(string name) { return Engine.RequestSceneAsync(name); }
        /// <summary>
        /// Only logs the address, unlike Unity, which opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        /// <summary>The version the game was built as (the player settings' bundle version).</summary>
        public static string version { get { return "1.0"; } }
        public static void Quit()
        {
            // Unlike Unity, this does not end the process: it messages every object and sets
            // Engine.QuitRequested.
            Engine.SendToAll("OnApplicationQuit");
            Engine.QuitRequested = true;
        }

        static string dataPath;
        /// <summary>The data folder (PlayerPrefs, saves): GAME_DATA_DIR, else ./data.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null) dataPath = Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? "data");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            // Unity's persistentDataPath is read-only. Here it can be set, which also drops the
            // cached prefs so they are read again from the new folder.
            set { dataPath = value; PlayerPrefs.Reload(); }
        }
    }

    /// <summary>Kept in PlayerPrefs.txt in the data folder, one "key\ttype\tvalue" line each.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        internal static void Reload() { prefs = null; }

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        var p = line.Split(new[] { '\t' }, 3);
                        if (p.Length < 3) continue;
                        string key = Unescape(p[0]), v = Unescape(p[2]);
                        prefs[key] = p[1] == "i" ? int.Parse(v) : p[1] == "f" ? (object)float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : v;
                    }
                return prefs;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in Prefs)
            {
                string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float ? ((float)kv.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
                sb.Append(Escape(kv.Key)).Append('\t').Append(t).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Every set rewrites the whole file at once, unlike Unity, which writes prefs only on Save
        /// or on quit.
        /// </summary>
        static void Set(string key, object value) { Prefs[key] = value; Save(); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key, int defaultValue = 0) { object v; return Prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { object v; return Prefs.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { object v; return Prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();

        public static Object Load(string path) { return Engine.LoadAsset(path); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            var asset = Engine.LoadAsset(path);
            if (type.IsInstanceOfType(asset)) return asset;
            var go = asset as GameObject;
            if (go != null && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            // Missing art gives a named blank placeholder here, unlike Unity, which returns null
            // for a path that is not found.
            if (asset == null && IsArt(type)) return Placeholder(path, type);
            return null;
        }
        /// <summary>
        /// Completes at once and unloads nothing.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true, progress = 1f }; }

        static bool IsArt(Type t)
        {
            return typeof(Texture).IsAssignableFrom(t) || t == typeof(Sprite) || t == typeof(AudioClip) || t == typeof(Material) || t == typeof(Font);
        }

        /// <summary>Missing art: a blank asset of the asked type, named after its path.</summary>
        internal static Object Placeholder(string path, Type type)
        {
            string key = type.FullName + ":" + path;
            Object o;
            if (!placeholders.TryGetValue(key, out o) || o == null)
            {
                o = (Object)Activator.CreateInstance(type, true);
                o.name = path.Substring(path.LastIndexOf('/') + 1);
                placeholders[key] = o;
            }
            return o;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Mouse0 = 323, Mouse1, Mouse2
    }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        public enum Kind { Down, Move, Up, Key }
        struct Event { public Kind kind; public Vector3 pos; public KeyCode key; }

        static readonly Queue<Event> queue = new Queue<Event>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static bool down, up, held;
        static GameObject pressed;

        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// Only button 0 exists in this stub; any other button always gives false.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        /// <summary>
        /// Keys are never tracked as held, so GetKey is true only in the one frame the key event is
        /// read. In Unity it stays true while the key is down.
        /// </summary>
        public static bool GetKey(KeyCode key) { return keysDown.Contains(key); }
        public static bool anyKeyDown { get { return keysDown.Count > 0 || down; } }
        // The screen is a touch screen: a press is also touch 0 (Began, Moved or Stationary, Ended).
        static Touch touch;
        static Vector3 lastPosition;
        public static int touchCount { get { return held || up ? 1 : 0; } }
        public static Touch GetTouch(int index)
        {
            if (index != 0 || touchCount == 0) throw new ArgumentException("Index out of bounds.");
            return touch;
        }
        public static bool multiTouchEnabled { get; set; }

        /// <summary>Queues a mouse event (the touch device stand-in); one event is taken each frame.</summary>
        public static void Inject(Kind kind, Vector3 screenPosition) { lock (queue) queue.Enqueue(new Event { kind = kind, pos = screenPosition }); }
        public static void InjectKey(KeyCode key) { lock (queue) queue.Enqueue(new Event { kind = Kind.Key, key = key }); }
        public static bool Idle { get { lock (queue) return queue.Count == 0; } }

        internal static void Reset()
        {
            lock (queue) queue.Clear();
            keysDown.Clear(); down = up = held = false; pressed = null; mousePosition = lastPosition = Vector3.zero;
        }

        internal static void BeginFrame()
        {
            ReadEvent();
            SetTouch();
        }

        static void ReadEvent()
        {
            down = up = false;
            keysDown.Clear();
            Event? e = null;
            lock (queue) if (queue.Count > 0) e = queue.Dequeue();
            if (e.HasValue)
            {
                var ev = e.Value;
                // A key event ends the frame's reading early, so no OnMouseDrag is sent that frame
                // even while the button is held.
                if (ev.kind == Kind.Key) { keysDown.Add(ev.key); return; }
                mousePosition = new Vector3(ev.pos.x, ev.pos.y, 0f);
                if (ev.kind == Kind.Down)
                {
                    down = held = true;
                    pressed = HitUnderMouse();
                    if (pressed != null) pressed.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
                    return;
                }
                if (ev.kind == Kind.Up && held)
                {
                    up = true; held = false;
                    var target = pressed; pressed = null;
                    if (target != null)
                    {
                        target.SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
                        if (HitUnderMouse() == target) target.SendMessage("OnMouseUpAsButton", SendMessageOptions.DontRequireReceiver);
                    }
                    return;
                }
            }
            if (held && pressed != null) pressed.SendMessage("OnMouseDrag", SendMessageOptions.DontRequireReceiver);
        }

        static void SetTouch()
        {
            var phase = down ? TouchPhase.Began : up ? TouchPhase.Ended : mousePosition != lastPosition ? TouchPhase.Moved : TouchPhase.Stationary;
            touch = new Touch { position = mousePosition, deltaPosition = mousePosition - lastPosition, phase = phase };
            lastPosition = mousePosition;
        }

        static GameObject HitUnderMouse()
        {
            var cam = Camera.main;
            RaycastHit hit;
            var ray = cam != null ? cam.ScreenPointToRay(mousePosition) : new Ray(new Vector3(mousePosition.x, mousePosition.y, -100000f), Vector3.forward);
            return Physics.Raycast(ray, out hit) ? hit.collider.gameObject : null;
        }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    /// <summary>Maps screen to world one to one on x and y; renders nothing.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public float orthographicSize = 5f;
        public bool orthographic;
        public float depth;
        public int cullingMask = -1;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = Color.black;
        public RenderTexture targetTexture;

        public static Camera main
        {
            get
            {
                var all = Engine.FindObjectsOfType(typeof(Camera)).Cast<Camera>().Where(c => c.enabled).ToList();
                // Falls back to the first enabled camera of any tag, unlike Unity, which gives
                // null when no camera is tagged MainCamera.
                return all.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? all.FirstOrDefault();
            }
        }
        /// <summary>
        /// No projection is applied: x and y pass through unchanged, whatever fieldOfView or
        /// orthographicSize hold.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x, p.y, transform.position.z + p.z); }
        public Vector3 WorldToScreenPoint(Vector3 p) { return new Vector3(p.x, p.y, p.z - transform.position.z); }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(new Vector3(p.x, p.y, Math.Min(transform.position.z, -100000f)), Vector3.forward); }
        /// <summary>
        /// Empty; nothing is drawn.
        /// </summary>
        public void Render() { }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;

        public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray, out hit, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
        {
            var all = RaycastAll(ray, maxDistance, layerMask);
            hit = all.Length > 0 ? all[0] : default(RaycastHit);
            return all.Length > 0;
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
        {
            return Raycast(new Ray(origin, direction), out hit, maxDistance);
        }

        /// <summary>Hits, nearest first (a later-made collider first at equal distance), tested against each collider's box.</summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<KeyValuePair<RaycastHit, int>>();
            foreach (Collider c in Engine.FindObjectsOfType(typeof(Collider)))
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                float d;
                // Every collider is tested as its axis-aligned bounds box, not its real shape, so
                // a rotated BoxCollider is hit across its whole enclosing box.
                if (Intersect(ray, c.bounds, out d) && d <= maxDistance)
                    hits.Add(new KeyValuePair<RaycastHit, int>(new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d) }, c.GetInstanceID()));
            }
            return hits.OrderBy(h => h.Key.distance).ThenByDescending(h => h.Value).Select(h => h.Key).ToArray();
        }

        static bool Intersect(Ray r, Bounds b, out float dist)
        {
            float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
            dist = 0;
            for (int i = 0; i < 3; i++)
            {
                float o = r.origin[i], d = r.direction[i], lo = b.min[i], hi = b.max[i];
                if (Math.Abs(d) < 1e-8f) { if (o < lo || o > hi) return false; continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                if (t1 > t2) { var t = t1; t1 = t2; t2 = t; }
                tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
                if (tmin > tmax) return false;
            }
            if (tmax < 0) return false;
            dist = Math.Max(tmin, 0);
            return true;
        }
    }

    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;
        public bool isTrigger;
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        /// <summary>
        /// A plain Collider has a zero-size box at its position, so a ray hits it only by passing
        /// exactly through that point.
        /// </summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                var s = Vector3.Scale(transform.lossyScale, size);
                return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class Renderer : Component
    {
        [SerializeField] bool m_Enabled = true;
        public Material sharedMaterial;
        bool instanced;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        /// <summary>As Unity: the first read gives this renderer its own copy of the shared material.</summary>
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    sharedMaterial = sharedMaterial == null ? new Material((Shader)null) : new Material(sharedMaterial);
                    instanced = true;
                }
                return sharedMaterial;
            }
            set { sharedMaterial = value; instanced = true; }
        }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new shader and never null, unlike Unity, which gives null for an
        /// unknown name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Shader shader;
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; shader = source.shader; }
    }

    public class Texture : Object
    {
        public int width, height;
    }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// The format and mipmap arguments are ignored.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
    }
    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public int depth;
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
    }
    public class Sprite : Object { }
    public class Font : Object { }
    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop, mute;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        /// <summary>
        /// Starts playing at once; the scheduled time is ignored.
        /// </summary>
        public void PlayScheduled(double time) { Play(); }
        /// <summary>
        /// Empty: plays nothing, and isPlaying is left unchanged.
        /// </summary>
        public void PlayOneShot(AudioClip c) { }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>The audio clock PlayScheduled counts in: the game clock here.</summary>
    public static class AudioSettings
    {
        public static double dspTime { get { return Time.time; } }
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        /// <summary>
        /// Animator calls do nothing in this stub; no state or parameter is stored.
        /// </summary>
        public void Play(string stateName) { }
        public void SetTrigger(string name) { }
        public void SetBool(string name, bool value) { }
    }

    public class ParticleSystem : Component
    {
        public float startSize = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Only the flag changes; there is no particle simulation or drawing.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)Activator.CreateInstance(typeof(T), true); }
    }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        /// <summary>Layers named by the game get the next free index, up to 31.</summary>
        public static int NameToLayer(string name)
        {
            // An unknown name is added as a new layer, unlike Unity, which returns -1 for a layer
            // not defined in the project settings.
            int i = names.IndexOf(name);
            if (i >= 0) return i;
            if (names.Count >= 32) return -1;
            names.Add(name);
            return names.Count - 1;
        }
        public static string LayerToName(int layer) { return layer >= 0 && layer < names.Count ? names[layer] : ""; }
    }

    public class GUIContent
    {
        public string text;
        public GUIContent() { }
        public GUIContent(string text) { this.text = text; }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    // ---------- attributes ----------
    [AttributeUsage(AttributeTargets.Field, Inherited = true)] public abstract class PropertyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    public sealed class MultilineAttribute : PropertyAttribute { public MultilineAttribute() { } public MultilineAttribute(int lines) { } }
    public sealed class RangeAttribute : PropertyAttribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
    public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute { public readonly string menuItem; public ContextMenu(string itemName) { menuItem = itemName; } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }
}
