// Stand-in for the Unity player: what is on the screen (the active UI tree under the UI root, by
// paths from each window) and the player's input on it, sent as NGUI's camera sends it.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Player
{
    public static class Screen
    {
        /// <summary>The windows: children of the UI layers under the UI root.</summary>
        static IEnumerable<Transform> Windows()
        {
            if (GameUIProxy.Instance == null) yield break;
            foreach (Transform layer in GameUIProxy.Instance.UIRoot.transform)
                if (layer.gameObject.activeInHierarchy && layer.GetComponent<Camera>() == null)
                    foreach (Transform window in layer)
                        if (window.gameObject.activeInHierarchy) yield return window;
        }

        /// <summary>An active object by its path from the window, e.g. UILogin/select/btn_enterGame; a segment
        /// "name[i]" takes the i-th child of that name.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split(new[] { '/' }, 2);
            foreach (var window in Windows().Reverse())
            {
                if (window.name != parts[0]) continue;
                var t = parts.Length == 1 ? window : Descend(window, parts[1].Split('/'));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        static Transform Descend(Transform t, string[] names)
        {
            foreach (var part in names)
            {
                // "name[i]": the i-th child of that name (list rows cloned from one prefab share it).
                int b = part.LastIndexOf('['), index = 0;
                string name = b > 0 && part.EndsWith("]") && int.TryParse(part.Substring(b + 1, part.Length - b - 2), out index) ? part.Substring(0, b) : part;
                var same = t.Cast<Transform>().Where(c => c.name == name).ToList();
                Transform next = same.Where(c => c.gameObject.activeInHierarchy).ElementAtOrDefault(index) ?? same.ElementAtOrDefault(index);
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        static GameObject Need(string path)
        {
            var go = Find(path);
            if (go == null) throw new System.ArgumentException("no active object " + path);
            return go;
        }

        /// <summary>NGUI's camera reaches an object through its collider: one whose collider is off
        /// (a skill cooling down, a locked stage) takes no click.</summary>
        public static void Click(string path)
        {
            var go = Need(path);
            var collider = go.GetComponent<Collider>();
            if (collider != null && !collider.enabled) throw new System.ArgumentException(path + " takes no click (its collider is off)");
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        public static void Type(string path, string text)
        {
            Need(path).GetComponent<UIInput>().value = text;
        }

        public static void Set(string path, string value)
        {
            var go = Need(path);
            var toggle = Get<UIToggle>(go);
            if (toggle != null) { toggle.value = value == "true" || value == "1" || value == "on"; return; }
            var bar = go.GetComponent<UIProgressBar>();
            bar.value = float.Parse(value, CultureInfo.InvariantCulture);
            bar.onDragFinished?.Invoke();
        }

        /// <summary>The active UI tree, one line an object: its path, with what its widgets hold.</summary>
        public static string Show(string path = null)
        {
            var sb = new StringBuilder();
            var one = path != null && path.Contains('[') ? Find(path) : null;
            if (one != null) Write(sb, one.transform, path, path);
            else foreach (var window in Windows())
                Write(sb, window, window.name, path);
            return sb.ToString();
        }

        static void Write(StringBuilder sb, Transform t, string path, string filter)
        {
            if (!t.gameObject.activeInHierarchy) return;
            if (filter == null || path == filter || path.StartsWith(filter + "/"))
                sb.AppendLine(path + Describe(t.gameObject));
            foreach (Transform c in t) Write(sb, c, path + "/" + c.name, filter);
        }

        static T Get<T>(GameObject go) where T : Component => go.GetComponentsInChildren<T>(true).FirstOrDefault(c => c.gameObject == go);

        static string Describe(GameObject go)
        {
            var parts = new List<string>();
            var label = Get<UILabel>(go);
            if (label != null && !string.IsNullOrEmpty(label.text)) parts.Add("label \"" + label.text.Replace("\n", "\\n").Replace("\r", "") + "\"");
            var input = Get<UIInput>(go);
            if (input != null) parts.Add("input \"" + input.value + "\"");
            var sprite = Get<UISprite>(go);
            if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName)) parts.Add("sprite " + sprite.spriteName);
            var toggle = Get<UIToggle>(go);
            if (toggle != null) parts.Add("toggle " + (toggle.value ? "on" : "off"));
            var bar = Get<UIProgressBar>(go);
            if (bar != null) parts.Add("value " + bar.value.ToString("0.##", CultureInfo.InvariantCulture));
            return parts.Count == 0 ? "" : "  [" + string.Join(", ", parts) + "]";
        }
    }
}
