// Stand-in for the Unity engine (UnityEngine): the engine's components and assets that only keep
// their state here (no drawing, no sound): Camera, renderers, materials, meshes, particles, audio,
// lights, textures, fonts; and the immediate-mode GUI, which never draws.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        internal static readonly List<Camera> all = new List<Camera>();
        public Camera() { all.Add(this); }
        /// <summary>The first enabled camera on an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                all.RemoveAll(c => c.destroyed);
                foreach (var c in all)
                    if (c.enabled && c.gameObject != null && c.gameObject.Live && c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture { get; set; }
        int pixelWidth => Math.Max(1, (int)(Screen.width * rect.width));
        int pixelHeight => Math.Max(1, (int)(Screen.height * rect.height));

        float HalfHeight(float dist) => orthographic ? orthographicSize : dist * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

        /// <summary>Screen pixels (z = distance in front of the camera) to world.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float hh = HalfHeight(p.z), hw = hh * pixelWidth / pixelHeight;
            float nx = (p.x - rect.x * Screen.width) / pixelWidth * 2 - 1, ny = (p.y - rect.y * Screen.height) / pixelHeight * 2 - 1;
            return transform.TransformPoint(new Vector3(nx * hw, ny * hh, p.z));
        }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
            float hh = HalfHeight(l.z), hw = hh * pixelWidth / pixelHeight;
            if (hh == 0) return new Vector3(0, 0, l.z);
            return new Vector3((l.x / hw + 1) / 2 * pixelWidth + rect.x * Screen.width, (l.y / hh + 1) / 2 * pixelHeight + rect.y * Screen.height, l.z);
        }
        public Ray ScreenPointToRay(Vector3 p)
        {
            if (orthographic) return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), transform.forward);
            return new Ray(transform.position, ScreenToWorldPoint(new Vector3(p.x, p.y, 1f)) - transform.position);
        }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public class Renderer : Component
    {
        Material[] mats = { new Material() };
        public bool enabled { get; set; } = true;
        public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
        public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
        /// <summary>A placeholder mesh is a unit cube around the object.</summary>
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class TrailRenderer : Renderer { }
    public class ParticleSystemRenderer : Renderer { }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; } = new Mesh();
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public int[] triangles { get; set; } = new int[0];
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new shader with the given name; Unity returns null when no shader has
        /// that name.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material() { shader = Shader.Find("Standard"); }
        public Material(Shader shader) { this.shader = shader; name = shader?.name; }
        public Material(Material source) { CopyPropertiesFromMaterial(source); }
        public Shader shader { get; set; }
        public Color color { get { return props.TryGetValue("_Color", out var v) && v is Color c ? c : Color.white; } set { props["_Color"] = value; } }
        public Texture mainTexture { get { return props.TryGetValue("_MainTex", out var v) ? v as Texture : null; } set { props["_MainTex"] = value; } }
        public Vector2 mainTextureScale { get; set; } = new Vector2(1, 1);
        public void SetFloat(string name, float v) => props[name] = v;
        public float GetFloat(string name) => props.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void CopyPropertiesFromMaterial(Material m) { shader = m.shader; foreach (var kv in m.props) props[kv.Key] = kv.Value; }
        internal override Object CloneShallow() { var m = new Material(this) { name = name }; return m; }
    }

    public class Texture : Object
    {
        public int width { get; set; } = 4;
        public int height { get; set; } = 4;
    }
    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; } = new Texture2D();
        public Rect rect { get; set; } = new Rect(0, 0, 4, 4);
    }

    public class Font : Object
    {
        public Material material { get; set; } = new Material();
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Every clip is 1 second long; Unity returns the clip's real length in seconds.
        /// </summary>
        public float length => 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }

    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
    }

    /// <summary>Keeps play state and time only; nothing is emitted.</summary>
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool playOnAwake { get; set; } = true;
        public bool loop { get; set; }
        public float duration { get; set; } = 1f;
        public float time { get; set; }

        public void Play() => Play(true);
        public void Play(bool withChildren) { isPlaying = true; foreach (var c in Children(withChildren)) c.Play(false); }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) { isPlaying = false; time = 0; foreach (var c in Children(withChildren)) c.Stop(false); }
        public void Pause() => Pause(true);
        public void Pause(bool withChildren) { isPlaying = false; foreach (var c in Children(withChildren)) c.Pause(false); }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            time = restart ? t : time + t;
            foreach (var c in Children(withChildren)) c.Simulate(t, false, restart);
        }

        IEnumerable<ParticleSystem> Children(bool withChildren)
        {
            if (!withChildren || gameObject == null) yield break;
            foreach (var c in gameObject.GetComponentsInChildren<ParticleSystem>(true))
                if (c != this) yield return c;
        }
    }

    // ---- the immediate-mode GUI (OnGUI is never called: nothing is drawn) ----

    public sealed class GUILayoutOption { }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static Color color { get; set; } = Color.white;
        public static void Label(Rect position, string text) { }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) => clientRect;
        public static void DragWindow() { }
        public static void DragWindow(Rect position) { }
    }

    public static class GUILayout
    {
        public static GUILayoutOption MaxWidth(float w) => new GUILayoutOption();
        public static void Label(string text, params GUILayoutOption[] options) { }
        /// <summary>
        /// Never true, since nothing is drawn or clicked; Unity returns true in the frame the
        /// button is clicked.
        /// </summary>
        public static bool Button(string text, params GUILayoutOption[] options) => false;
        public static string TextField(string text, params GUILayoutOption[] options) => text;
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) => selected;
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static Vector2 BeginScrollView(Vector2 scroll, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) => scroll;
        public static void EndScrollView() { }
    }
}
