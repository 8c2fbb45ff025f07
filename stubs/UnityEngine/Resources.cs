// Stand-in for the Unity engine (UnityEngine): Resources and TextAsset. A file under
// SolriRix/Assets/Resources is a TextAsset (or a blank texture / clip by its extension); any
// other path is missing art and gives a blank placeholder of the asked type. A placeholder prefab
// is a GameObject named after the last path segment carrying the game's script of that name
// (PlayerLoop.Assets may name another script, and inspector values of it).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this(new byte[0]) { }
        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text ?? "")) { }
        internal TextAsset(byte[] data) { this.data = data; }
        public byte[] bytes => (byte[])data.Clone();
        public string text
        {
            get { using (var r = new StreamReader(new MemoryStream(data), Encoding.UTF8, true)) return r.ReadToEnd(); }
        }
        public override string ToString() => text;
    }

    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();
        static readonly Dictionary<string, Type> scriptTypes = new Dictionary<string, Type>();
        static readonly string[] textExt = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt", ".lua" };
        static readonly string[] imageExt = { ".png", ".jpg", ".jpeg", ".tga", ".psd", ".bmp", ".gif", ".exr" };
        static readonly string[] audioExt = { ".mp3", ".ogg", ".wav", ".aif", ".aiff" };

        static readonly Dictionary<string, GameObject> placeholders = new Dictionary<string, GameObject>();
        internal static void ClearCache() { cache.Clear(); placeholders.Clear(); }

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
        public static Object Load(string path, Type type)
        {
            if (string.IsNullOrEmpty(path)) return null;
            path = path.Replace('\\', '/').Trim('/');
            var key = (path, type);
            if (cache.TryGetValue(key, out var hit) && hit != null) return hit;
            var obj = LoadNew(path, type);
            cache[key] = obj;
            return obj;
        }
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1f };

        static Object LoadNew(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            string file = FindFile(path);
            if (file != null)
            {
                string ext = Path.GetExtension(file).ToLowerInvariant();
                if (type.IsAssignableFrom(typeof(TextAsset)) && (Array.IndexOf(textExt, ext) >= 0 || type == typeof(TextAsset)))
                    return new TextAsset(File.ReadAllBytes(file)) { name = name };
                if (type == typeof(Object) && Array.IndexOf(imageExt, ext) >= 0) type = typeof(Texture2D);
                if (type == typeof(Object) && Array.IndexOf(audioExt, ext) >= 0) type = typeof(AudioClip);
            }
            else if (type == typeof(TextAsset)) return null;

            if (type == typeof(Object)) type = GuessType(path);
            if (type == typeof(GameObject)) return Placeholder(path, name);
            if (typeof(Component).IsAssignableFrom(type))
            {
                var go = Placeholder(path, name);
                return GameObject.CanGrow(type) ? go.GetComponent(type) : go.Find(type);
            }
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
            var asset = (Object)Activator.CreateInstance(type, true);
            asset.name = name;
            return asset;
        }

        /// <summary>For Load(path) without a type: the folder tells what art is missing.</summary>
        static Type GuessType(string path)
        {
            string first = path.Contains("/") ? path.Substring(0, path.IndexOf('/')).ToLowerInvariant() : "";
            if (first.Contains("audio") || first.Contains("sound") || first.Contains("music")) return typeof(AudioClip);
            if (first.Contains("texture") || first.Contains("image")) return typeof(Texture2D);
            if (first.Contains("material")) return typeof(Material);
            return typeof(GameObject);
        }

        static string FindFile(string path)
        {
            string full = Path.Combine(Application.dataPath, "Resources", path);
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.GetFiles(dir, name + ".*"))
                if (!f.EndsWith(".meta", StringComparison.OrdinalIgnoreCase) && Path.GetFileNameWithoutExtension(f) == name) return f;
            return null;
        }

        /// <summary>A blank prefab for missing art: named after the last path segment, with its script.</summary>
        internal static GameObject Placeholder(string path, string name)
        {
            if (placeholders.TryGetValue(path, out var known) && known != null) return known;
            var go = new GameObject(name, true) { isPlaceholder = true };
            placeholders[path] = go;
            string script;
            if (!PlayerLoop.Assets.TryGetValue(path, out script) && !PlayerLoop.Assets.TryGetValue(name, out script)) script = name;
            string[] parts = script.Split(',');
            var t = ScriptType(parts[0]);
            var c = t != null ? go.AddComponent(t) : null;
            // After the script's name come its inspector values that the prefab would hold: "field=value".
            foreach (var pair in parts.Skip(1).Select(p => p.Split('=')))
                for (Type bt = t; bt != null; bt = bt.BaseType)
                {
                    var f = bt.GetField(pair[0].Trim(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                    if (f != null) { f.SetValue(c, Convert.ChangeType(pair[1].Trim(), f.FieldType, CultureInfo.InvariantCulture)); break; }
                }
            foreach (var key in PlayerLoop.Assets.Keys)
                if (key.StartsWith(name + "/")) go.transform.Find(key.Substring(name.Length + 1));
            return go;
        }

        /// <summary>A child a placeholder grows carries the scripts (comma-separated) that the asset
        /// table names for its path from the prefab, e.g. "UISelectServer/Prefabs/leftItem"; the
        /// placeholder prefab holds those children from the start, in the table's order.</summary>
        internal static void AddChildScripts(Transform child)
        {
            string path = child.name;
            for (Transform t = child.parent; t != null && t.gameObject.isPlaceholder; t = t.parent) path = t.name + "/" + path;
            if (!PlayerLoop.Assets.TryGetValue(path, out var scripts)) return;
            foreach (var script in scripts.Split(','))
            {
                var type = ScriptType(script.Trim());
                if (type != null) child.gameObject.GetComponent(type);
            }
        }

        /// <summary>A component type of the game by its name (the global namespace first).</summary>
        internal static Type ScriptType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (scriptTypes.TryGetValue(name, out var t)) return t;
            Type found = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
                foreach (var ty in types)
                {
                    if (ty == null || ty.Name != name || ty.IsAbstract || ty.IsGenericTypeDefinition || !typeof(Component).IsAssignableFrom(ty)) continue;
                    if (found == null || (found.Namespace != null && ty.Namespace == null)) found = ty;
                }
            }
            scriptTypes[name] = found;
            return found;
        }
    }
}
