// Stand-in for the Unity engine: the console driver, which stands in for the renderer and the
// touch screen. It reads one command a line and prints the log as the frames run:
//   load SCENE | wait SECONDS | click PATH | drag PATH PATH | type PATH TEXT | key KEY
//   call PATH METHOD [ARGS] | show [PATH] | pause on|off | quit
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine.Headless
{
    public static class GameConsole
    {
        public static void Run(TextReader input)
        {
            string line;
            while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.Out.WriteLine("> " + line);
                try { Execute(line); }
                catch (Exception e) { Console.Out.WriteLine("! " + e.Message); }
            }
            if (!Engine.QuitRequested) Application.Quit();
        }

        public static void Execute(string line)
        {
            var parts = line.Split(new[] { ' ' }, 2);
            string cmd = parts[0], rest = parts.Length > 1 ? parts[1].Trim() : "";
            switch (cmd)
            {
                case "load":
                    if (Engine.LoadScene(rest)) Engine.Step();
                    break;
                case "wait":
                    Engine.RunFor(float.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                case "click":
                    Click(Require(rest));
                    break;
                case "drag":
                    {
                        var ends = rest.Split(' ');
                        Drag(Require(ends[0]), Require(ends[1]));
                        break;
                    }
                case "type":
                    {
                        var p = rest.Split(new[] { ' ' }, 2);
                        TypeText(Require(p[0]), p.Length > 1 ? p[1] : "");
                        break;
                    }
                case "key":
                    Input.InjectKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true));
                    Engine.Step();
                    break;
                case "call":
                    {
                        var p = rest.Split(' ');
                        var r = Call(Require(p[0]), p[1], p.Skip(2).ToArray());
                        if (r != null) Console.Out.WriteLine(r);
                        break;
                    }
                case "show":
                    Console.Out.Write(Show(rest.Length == 0 ? null : Require(rest)));
                    break;
                case "pause":
                    Engine.SendToAll("OnApplicationPause", rest == "on");
                    Engine.Step();
                    break;
                case "quit":
                    Application.Quit();
                    break;
                default:
                    throw new ArgumentException("unknown command: " + cmd);
            }
        }

        /// <summary>The object at the path; a last part NAME#N is the Nth (from 0) of the children so named.</summary>
        static GameObject Require(string path)
        {
            int hash = path.LastIndexOf('#'), slash = path.LastIndexOf('/'), n;
            GameObject go;
            if (hash > slash && slash > 0 && int.TryParse(path.Substring(hash + 1), out n))
            {
                var parent = Require(path.Substring(0, slash));
                string name = path.Substring(slash + 1, hash - slash - 1);
                go = parent.transform.children.Where(c => c.name == name).Select(c => c.gameObject).ElementAtOrDefault(n);
            }
            else go = Engine.FindAny(path);
            if (go == null) throw new ArgumentException("no object " + path);
            return go;
        }

        public static Vector3 ScreenPoint(GameObject go)
        {
            var col = go.GetComponent<Collider>();
            var world = col != null ? col.bounds.center : go.transform.position;
            var cam = Camera.main;
            return cam != null ? cam.WorldToScreenPoint(world) : world;
        }

        /// <summary>A tap: mouse down and up on the object, then NGUI's OnClick to it, as NGUI's camera sends (not
        /// through a disabled collider).</summary>
        public static void Click(GameObject go)
        {
            var p = ScreenPoint(go);
            Input.Inject(Input.Kind.Down, p);
            Engine.Step();
            Input.Inject(Input.Kind.Up, p);
            Engine.Step();
            var col = go.GetComponent<Collider>();
            // Unlike NGUI's UICamera, which finds the receiver of OnClick by raycasting against
            // colliders, this sends OnClick straight to the given object, so an object with no
            // collider, or one that another object covers, still gets it.
            if (!go.destroyed && go.activeInHierarchy && (col == null || col.enabled)) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            Engine.Step();
        }

        /// <summary>Presses on one object, moves over ten frames to the other and releases there.</summary>
        public static void Drag(GameObject from, GameObject to)
        {
            Vector3 a = ScreenPoint(from), b = ScreenPoint(to);
            Input.Inject(Input.Kind.Down, a);
            Engine.Step();
            for (int i = 1; i <= 10; i++)
            {
                Input.Inject(Input.Kind.Move, Vector3.Lerp(a, b, i / 10f));
                Engine.Step();
            }
            Input.Inject(Input.Kind.Up, b);
            Engine.Step();
            Engine.Step();
        }

        /// <summary>Sets the text of the object's input field (a component with a string "value") and submits it.</summary>
        public static void TypeText(GameObject go, string text)
        {
            foreach (var c in go.GetComponents<Component>())
            {
                var p = c.GetType().GetProperty("value", BindingFlags.Instance | BindingFlags.Public);
                if (p == null || p.PropertyType != typeof(string) || !p.CanWrite) continue;
                p.SetValue(c, text, null);
                var submit = c.GetType().GetMethod("Submit", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
                if (submit != null) submit.Invoke(c, null);
                Engine.Step();
                return;
            }
            throw new ArgumentException("no input field on " + go.name);
        }

        /// <summary>Calls a public method, or a [ContextMenu] item, of a component on the object, as a caller or the inspector would.</summary>
        public static object Call(GameObject go, string method, string[] args)
        {
            foreach (var c in go.GetComponents<Component>())
            {
                var m = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(x => x.GetParameters().Length == args.Length)
                    .FirstOrDefault(x => (x.IsPublic && x.Name == method)
                        || x.GetCustomAttributes(typeof(ContextMenu), true).Cast<ContextMenu>().Any(a => a.menuItem == method));
                if (m == null) continue;
                var ps = m.GetParameters();
                var values = new object[args.Length];
                for (int i = 0; i < args.Length; i++) values[i] = Convert(args[i], ps[i].ParameterType);
                object r;
                try { r = m.Invoke(c, values); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
                var routine = r as IEnumerator;
                if (routine != null && c is MonoBehaviour) { ((MonoBehaviour)c).StartCoroutine(routine); return null; }
                return m.ReturnType == typeof(void) ? null : r ?? "null";
            }
            throw new ArgumentException("no method " + method + " with " + args.Length + " arguments on " + go.name);
        }

        static object Convert(string s, System.Type t)
        {
            if (t.IsEnum) return Enum.Parse(t, s, true);
            if (t == typeof(string)) return s;
            return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }

        /// <summary>The hierarchy under the object (or every root): active state, position, scripts, and each text, sprite or value shown.</summary>
        public static string Show(GameObject go)
        {
            var sb = new StringBuilder();
            if (go != null) Describe(go, 0, sb);
            else foreach (var root in Engine.SceneObjects().Where(g => g.transform.parent == null).ToList()) Describe(root, 0, sb);
            return sb.ToString();
        }

        static void Describe(GameObject go, int depth, StringBuilder sb)
        {
            var p = go.transform.position;
            sb.Append(new string(' ', depth * 2)).Append(go.name);
            if (!go.activeSelf) sb.Append(" (inactive)");
            sb.Append(string.Format(CultureInfo.InvariantCulture, " @({0:0.##}, {1:0.##}, {2:0.##})", p.x, p.y, p.z));
            var scripts = go.components.Where(c => !(c is Transform)).Select(c => c.GetType().Name).ToList();
            if (scripts.Count > 0) sb.Append(" [").Append(string.Join(", ", scripts)).Append(']');
            foreach (var c in go.components)
                foreach (var name in new[] { "text", "spriteName", "value", "color" })
                {
                    var prop = c.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                    object v = null;
                    try { if (prop != null && prop.GetIndexParameters().Length == 0) v = prop.GetValue(c, null); } catch (Exception) { }
                    if (v is Color && (Color)v != Color.white) sb.Append(" color=").Append(v);  // a tint (white draws as it is)
                    else if (v is string || v is bool || v is float || v is int)
                        sb.Append(' ').Append(name == "spriteName" ? "sprite" : name).Append('=').Append(v is string ? "\"" + v + "\"" : v.ToString());
                }
            sb.Append('\n');
            foreach (var child in go.transform.children.ToList()) Describe(child.gameObject, depth + 1, sb);
        }
    }
}
