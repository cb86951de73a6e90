// Stand-in for the Unity engine's object model: objects, game objects, components, the
// MonoBehaviour lifecycle (driven by EngineHost), renderers, textures, camera and physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [Flags] public enum HideFlags { None = 0, HideAndDontSave = 61 }
    public enum TextureFormat { RGBA32 = 4 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum LineTextureMode { Stretch, Tile }
    public enum LineAlignment { View, TransformZ }
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }
    [Flags] public enum MaterialGlobalIlluminationFlags { None = 0, RealtimeEmissive = 1 }

    public class Object
    {
        internal bool m_destroyed;
        public string name { get; set; } = "";
        public HideFlags hideFlags { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.m_destroyed, bn = b is null || b.m_destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o is null && m_destroyed;
        public override int GetHashCode() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;

        public static void Destroy(Object obj)
        {
            if (obj == null) return;
            // Destroys at once, whereas Unity waits until the frame ends; a Transform is only
            // flagged here, where Unity refuses and logs an error.
            if (obj is Component c && !(obj is Transform)) { c.gameObject.m_components.Remove(c); c.Kill(); return; }
            if (obj is GameObject go) { go.Kill(); return; }
            obj.m_destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            if (original is GameObject go) return GameObject.Clone(go, parent) as T;
            if (original is Component c)
            {
                GameObject copy = GameObject.Clone(c.gameObject, parent);
                return copy.m_components[c.gameObject.m_components.IndexOf(c)] as T;
            }
            // Unity can also clone other objects such as materials; here anything but a game
            // object or component throws.
            throw new ArgumentException("Instantiate supports game objects and components");
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = GameObject.Clone(original, null, position, rotation);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        private bool m_activeSelf = true;
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            m_components.Add(transform);
            EngineHost.s_objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => m_activeSelf;
        public bool activeInHierarchy => m_activeSelf && !m_destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (m_activeSelf == value) return;
            m_activeSelf = value;
            // Activation runs only Awake here, with none of the OnEnable or OnDisable calls Unity
            // makes.
            if (activeInHierarchy) AwakeAll();
        }

        private void AwakeAll()
        {
            foreach (Component c in m_components.ToArray())
                if (c is MonoBehaviour mb) mb.RunAwake();
            foreach (Transform child in transform.m_children.ToArray())
                if (child.gameObject.m_activeSelf) child.gameObject.AwakeAll();
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            m_components.Add(c);
            if (c is MonoBehaviour mb)
            {
                EngineHost.s_behaviours.Add(mb);
                if (activeInHierarchy) mb.RunAwake();
            }
            return c;
        }

        public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => m_components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive);
            return list.ToArray();
        }

        private static void Collect<T>(GameObject go, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            list.AddRange(go.m_components.OfType<T>());
            foreach (Transform child in go.transform.m_children) Collect(child.gameObject, list, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        internal void Kill()
        {
            if (m_destroyed) return;
            foreach (Transform child in transform.m_children.ToArray()) child.gameObject.Kill();
            foreach (Component c in m_components.ToArray()) c.Kill();
            transform.SetParent(null);
            m_destroyed = true;
        }

        /// <summary>
        /// Copies a hierarchy as Instantiate does: components are copied field by field, and
        /// fields holding plain [Serializable] classes get their own copy one level deep.
        /// </summary>
        internal static GameObject Clone(GameObject src, Transform parent, Vector3? position = null, Quaternion? rotation = null)
        {
            var go = new GameObject(src.name + "(Clone)") { hideFlags = src.hideFlags, m_activeSelf = false };
            go.transform.SetParent(parent, false);
            go.transform.localPosition = position ?? src.transform.localPosition;
            go.transform.localRotation = rotation ?? src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform) continue;
                Component copy = c.CloneFor(go);
                go.m_components.Add(copy);
                if (copy is MonoBehaviour mb) EngineHost.s_behaviours.Add(mb);
            }
            foreach (Transform child in src.transform.m_children)
            {
                GameObject childCopy = Clone(child.gameObject, go.transform);
                childCopy.name = child.gameObject.name;
            }
            go.SetActive(src.m_activeSelf);
            return go;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public new string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

        internal virtual void Kill() => m_destroyed = true;

        internal Component CloneFor(GameObject go)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = go;
            copy.ResetClone();
            for (Type t = GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(this);
                    Type vt = v?.GetType();
                    // Unlike Unity, arrays and lists stay shared with the original, unserialized
                    // fields keep its values, and references into the copied hierarchy still point
                    // at the originals; Unity copies serialized collections, resets unserialized
                    // fields and remaps internal references.
                    if (vt != null && vt.IsClass && vt.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(vt) && vt != typeof(string) && !vt.IsArray && !vt.IsGenericType)
                        f.SetValue(copy, typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null));
                }
            return copy;
        }

        internal virtual void ResetClone() { }
    }

    public sealed class Transform : Component
    {
        internal readonly List<Transform> m_children = new List<Transform>();
        private Transform m_parent;
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent => m_parent;
        public int childCount => m_children.Count;

        public Vector3 position
        {
            // World position ignores every parent's localScale here, whereas Unity scales the
            // child's offset by its parents' scale.
            get => m_parent == null ? localPosition : m_parent.position + m_parent.rotation * localPosition;
            set => localPosition = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * (value - m_parent.position);
        }

        public Quaternion rotation
        {
            get => m_parent == null ? localRotation : m_parent.rotation * localRotation;
            set => localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            m_parent?.m_children.Remove(this);
            m_parent = p;
            p?.m_children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
        }

        /// <summary>
        /// Matches only a direct child's exact name; Unity's Find also takes paths such as a/b.
        /// </summary>
        public Transform Find(string n) => m_children.FirstOrDefault(c => c.gameObject.name == n);
        public int GetSiblingIndex() => m_parent == null ? 0 : m_parent.m_children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            if (m_parent == null) return;
            m_parent.m_children.Remove(this);
            m_parent.m_children.Insert(Mathf.Clamp(index, 0, m_parent.m_children.Count), this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>Script base class; EngineHost calls its Awake, Start, Update, LateUpdate, OnGUI and OnDestroy.</summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started;
        internal override void ResetClone() { m_awoken = false; m_started = false; }

        internal void RunAwake()
        {
            if (m_awoken) return;
            m_awoken = true;
            EngineHost.Call(this, "Awake");
        }

        internal override void Kill()
        {
            if (m_destroyed) return;
            m_destroyed = true;
            if (m_awoken) EngineHost.Call(this, "OnDestroy");
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }

    /// <summary>A texture that keeps its pixels in memory.</summary>
    public sealed class Texture2D : Texture
    {
        private readonly Color[] m_pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            m_pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) m_pixels[y * width + x] = c; }
        /// <summary>
        /// Out-of-range coordinates are always clamped here; Unity clamps or repeats them by the
        /// texture's wrapMode.
        /// </summary>
        public Color GetPixel(int x, int y) => m_pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        public void SetPixels32(Color32[] px) { for (int i = 0; i < px.Length && i < m_pixels.Length; i++) m_pixels[i] = px[i]; }
        public void Apply() { }
    }

    public sealed class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) => new Sprite { name = texture.name };
    }

    public sealed class Font : Object { }

    public sealed class Shader : Object
    {
        private static readonly string[] s_builtIn = { "Sprites/Default", "Unlit/Color", "Hidden/Internal-Colored", "Standard", "Custom/Heightmap" };
        /// <summary>
        /// Only the listed names are found, and each call makes a new Shader; Unity returns its one
        /// loaded shader.
        /// </summary>
        public static Shader Find(string name) => Array.IndexOf(s_builtIn, name) >= 0 ? new Shader { name = name } : null;
    }

    /// <summary>A material: a shader plus named colour and texture properties.</summary>
    public class Material : Object
    {
        private readonly Dictionary<string, Color> m_colors = new Dictionary<string, Color>();
        private readonly Dictionary<string, Texture> m_textures = new Dictionary<string, Texture>();
        private readonly HashSet<string> m_keywords = new HashSet<string>();
        public Shader shader { get; set; }
        public MaterialGlobalIlluminationFlags globalIlluminationFlags { get; set; }

        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? ""; m_colors["_Color"] = Color.white; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_colors = new Dictionary<string, Color>(source.m_colors);
            m_textures = new Dictionary<string, Texture>(source.m_textures);
            m_keywords = new HashSet<string>(source.m_keywords);
        }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        /// <summary>
        /// Counts only properties stored on this material; Unity asks whether the shader declares
        /// the property.
        /// </summary>
        public bool HasProperty(string n) => m_colors.ContainsKey(n) || m_textures.ContainsKey(n);
        public Color GetColor(string n) => m_colors.TryGetValue(n, out Color c) ? c : Color.black;
        public void SetColor(string n, Color c) => m_colors[n] = c;
        public Texture GetTexture(string n) => m_textures.TryGetValue(n, out Texture t) ? t : null;
        public void SetTexture(string n, Texture t) => m_textures[n] = t;
        public string[] GetTexturePropertyNames() => m_textures.Keys.ToArray();
        public void EnableKeyword(string k) => m_keywords.Add(k);
    }

    public sealed class Mesh : Object
    {
        private Vector3[] m_vertices = new Vector3[0];
        private Color[] m_colors = new Color[0];
        private int[] m_triangles = new int[0];
        public int vertexCount => m_vertices.Length;
        public void Clear() { m_vertices = new Vector3[0]; m_colors = new Color[0]; m_triangles = new int[0]; }
        public void SetVertices(List<Vector3> v) => m_vertices = v.ToArray();
        public void SetColors(List<Color> c) => m_colors = c.ToArray();
        public void SetTriangles(List<int> t, int submesh) => m_triangles = t.ToArray();
        public void RecalculateBounds() { }
    }

    public class Renderer : Component
    {
        public Material[] sharedMaterials { get; set; } = new Material[0];
        public Material sharedMaterial { get => sharedMaterials.Length > 0 ? sharedMaterials[0] : null; set => sharedMaterials = new[] { value }; }
        /// <summary>
        /// Returns the shared material itself; Unity's material getter gives this renderer its own
        /// copy on first use.
        /// </summary>
        public Material material { get => sharedMaterial; set => sharedMaterial = value; }
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
        public bool receiveShadows { get; set; }
        public int sortingOrder { get; set; }
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    /// <summary>A line renderer that keeps its points.</summary>
    public sealed class LineRenderer : Renderer
    {
        private Vector3[] m_points = new Vector3[0];
        public bool useWorldSpace { get; set; }
        public bool loop { get; set; }
        public int numCornerVertices { get; set; }
        public LineTextureMode textureMode { get; set; }
        public LineAlignment alignment { get; set; }
        public float startWidth { get; set; }
        public float endWidth { get; set; }
        public Color startColor { get; set; }
        public Color endColor { get; set; }

        public int positionCount { get => m_points.Length; set => Array.Resize(ref m_points, value); }
        public void SetPosition(int i, Vector3 p) => m_points[i] = p;
        public Vector3 GetPosition(int i) => m_points[i];
    }

    /// <summary>A collider: answers rays and overlap tests through its bounds and Raycast.</summary>
    public class Collider : Component
    {
        public Bounds bounds { get; set; }
        /// <summary>
        /// Never hits here, so only subclasses that override it can be struck by Physics.Raycast;
        /// Unity tests the collider's real shape.
        /// </summary>
        public virtual bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { hit = default; return false; }
    }

    public static class Physics
    {
        /// <summary>
        /// layerMask and query are ignored, so every collider EngineHost.Active yields is tested;
        /// Unity filters by layer and trigger setting.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask, QueryTriggerInteraction query)
        {
            hit = default;
            bool found = false;
            foreach (Collider c in EngineHost.Active<Collider>())
                if (c.Raycast(ray, out RaycastHit h, maxDistance) && (!found || h.distance < hit.distance))
                {
                    h.collider = c;
                    hit = h;
                    found = true;
                }
            return found;
        }

        /// <summary>
        /// Tests each collider's bounds box, not its shape, and ignores layerMask and query, unlike
        /// Unity.
        /// </summary>
        public static int OverlapSphereNonAlloc(Vector3 position, float radius, Collider[] results, int layerMask, QueryTriggerInteraction query)
        {
            int n = 0;
            foreach (Collider c in EngineHost.Active<Collider>())
                if (n < results.Length && c.bounds.SqrDistance(position) <= radius * radius) results[n++] = c;
            return n;
        }
    }

    /// <summary>A perspective camera (60 degrees vertical field of view) on the 1920 x 1080 screen.</summary>
    public sealed class Camera : Behaviour
    {
        private const float fieldOfView = 60f;
        /// <summary>
        /// The first camera EngineHost.Active yields, whereas Unity picks the enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => EngineHost.Active<Camera>().FirstOrDefault();

        public Ray ViewportPointToRay(Vector3 p)
        {
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = (float)Screen.width / Screen.height;
            Vector3 local = new Vector3((p.x * 2f - 1f) * t * aspect, (p.y * 2f - 1f) * t, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            // Points at or behind the camera give zero x and y with z as the depth; Unity still
            // projects them.
            if (local.z <= 0f) return new Vector3(0f, 0f, local.z);
            float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float aspect = (float)Screen.width / Screen.height;
            return new Vector3((local.x / (local.z * t * aspect) + 1f) * 0.5f * Screen.width, (local.y / (local.z * t) + 1f) * 0.5f * Screen.height, local.z);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Always empty here; Unity returns every loaded object of the type.
        /// </summary>
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => new T[0];
    }

    public static class Application
    {
        public static void OpenURL(string url) => System.Console.WriteLine("[game] open URL " + url);
    }

    public static class Debug
    {
        public static void LogError(object message) => System.Console.WriteLine("[Error  : Unity Log] " + message);
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On }
}
