// Not Unity API: the small host-facing side of the engine stand-in. The host (example/, tests/)
// uses it to run frames, set the input and read what the last frame drew. src/ never calls it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class EngineHost
    {
        public const float FrameSeconds = 0.05f;
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();
        private static readonly List<string> s_uiClicked = new List<string>();

        /// <summary>What the last frame's OnGUI calls drew, in order.</summary>
        public static IReadOnlyList<string> Drawn => GUI.s_lastDrawn;

        /// <summary>Destroys every object and clears the input; time goes on, as in one game process.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_objects.ToArray()) Object.Destroy(go);
            s_objects.Clear();
            s_behaviours.Clear();
            Input.s_held.Clear();
            Input.s_prev.Clear();
            GUI.s_lastDrawn.Clear();
        }

        /// <summary>Runs one frame with these keys held, the mouse at this pixel and the wheel turned by this many notches.</summary>
        public static void Frame(IEnumerable<KeyCode> held, Vector3 mouse, float wheel, string click, Dictionary<int, string> typed, Dictionary<int, float> slid)
        {
            Time.time += FrameSeconds;
            Time.deltaTime = FrameSeconds;
            Input.s_prev = Input.s_held;
            Input.s_held = new HashSet<KeyCode>(held);
            Input.mousePosition = mouse;
            Input.mouseScrollDelta = new Vector2(0f, wheel);
            if (click != null && ClickUiButton(click)) click = null;

            Pass("Update", true);
            Pass("LateUpdate", false);

            GUI.s_drawn = new List<string>();
            int mark = click?.LastIndexOf(" #") ?? -1;
            GUI.s_clickSkip = mark > 0 && int.TryParse(click.Substring(mark + 2), out int nth) ? nth - 1 : 0;
            GUI.s_click = GUI.s_clickSkip > 0 ? click.Substring(0, mark) : click;
            GUI.s_type = typed ?? new Dictionary<int, string>();
            GUI.s_slide = slid ?? new Dictionary<int, float>();
            GUI.s_fields = GUI.s_sliders = 0;
            Event.current = new Event { type = EventType.Repaint, mousePosition = new Vector2(mouse.x, Screen.height - mouse.y) };
            Pass("OnGUI", false);
            GUI.s_lastDrawn = GUI.s_drawn;
            GUI.s_click = null;
            s_behaviours.RemoveAll(mb => mb.m_destroyed);
            s_objects.RemoveAll(go => go.m_destroyed);
        }

        /// <summary>Every component of this type on an active object, in creation order.</summary>
        public static IEnumerable<T> Active<T>() where T : Component =>
            s_objects.ToArray().Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<T>());

        /// <summary>Every active line renderer (name, point count, first point) and mesh renderer (name, vertex count).</summary>
        public static IEnumerable<string> Renderers()
        {
            foreach (LineRenderer lr in Active<LineRenderer>())
                yield return $"line {lr.gameObject.name} points={lr.positionCount}" + (lr.positionCount > 0 ? " first=" + lr.GetPosition(0) : "");
            foreach (MeshRenderer mr in Active<MeshRenderer>())
                yield return $"mesh {mr.gameObject.name} vertices={mr.GetComponent<MeshFilter>()?.sharedMesh?.vertexCount ?? 0}";
        }

        internal static readonly List<GameObject> s_objects = new List<GameObject>();

        private static bool ClickUiButton(string label)
        {
            foreach (Button b in Active<Button>())
                if (b.GetComponentsInChildren<Text>().Any(t => t.text == label) || b.GetComponentsInChildren<TMPro.TMP_Text>().Any(t => t.text == label))
                {
                    b.onClick.Invoke();
                    return true;
                }
            return false;
        }

        private static void Pass(string method, bool start)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_destroyed || !mb.m_awoken || !mb.enabled || !mb.gameObject.activeInHierarchy) continue;
                if (start && !mb.m_started) { mb.m_started = true; Call(mb, "Start"); }
                Call(mb, method);
            }
        }

        internal static void Call(MonoBehaviour mb, string method)
        {
            Type type = mb.GetType();
            if (!s_methods.TryGetValue((type, method), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                s_methods[(type, method)] = m;
            }
            try { m?.Invoke(mb, null); }
            catch (TargetInvocationException e) { Debug.LogError(type.Name + "." + method + ": " + e.InnerException); }
        }
    }
}
