// Stand-in for the Unity engine (UnityEngine): Animator and the legacy Animation keep their
// current state; the clips are blank placeholders that send the animation events listed in
// clip-events.txt (embedded in the assembly) over a fixed length.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>The placeholder clips: the events each state's clip sends (clip-events.txt).</summary>
    internal static class ClipEvents
    {
        internal const float Length = 0.5f;
        internal struct Ev { public string method; public float time; public string arg; }
        internal class Clip { public bool loop; public List<Ev> events = new List<Ev>(); }
        static Dictionary<string, Clip> table;

        static Dictionary<string, Clip> Table => table ??= Parse(Read());

        static string Read()
        {
            var asm = typeof(ClipEvents).Assembly;
            using (var s = asm.GetManifestResourceStream("UnityEngine.clip-events.txt"))
                if (s != null) using (var r = new StreamReader(s)) return r.ReadToEnd();
            foreach (var p in new[] { Path.Combine(AppContext.BaseDirectory, "clip-events.txt"),
                                      Path.Combine(PlayerLoop.ProjectRoot, "stubs", "UnityEngine", "clip-events.txt") })
                if (File.Exists(p)) return File.ReadAllText(p);
            return "";
        }

        static Dictionary<string, Clip> Parse(string text)
        {
            var t = new Dictionary<string, Clip>();
            foreach (var raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                var clip = new Clip();
                foreach (var tokRaw in line.Substring(eq + 1).Split(','))
                {
                    string tok = tokRaw.Trim();
                    if (tok.Length == 0) continue;
                    if (tok == "loop") { clip.loop = true; continue; }
                    int at = tok.IndexOf('@');
                    if (at < 0) continue;
                    string rest = tok.Substring(at + 1), arg = null;
                    int colon = rest.IndexOf(':');
                    if (colon >= 0) { arg = rest.Substring(colon + 1); rest = rest.Substring(0, colon); }
                    clip.events.Add(new Ev { method = tok.Substring(0, at).Trim(), time = float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture), arg = arg });
                }
                t[line.Substring(0, eq).Trim()] = clip;
            }
            return t;
        }

        internal static Clip For(string state)
        {
            if (state != null && Table.TryGetValue(state, out var c)) return c;
            return Table.TryGetValue("*", out var d) ? d : new Clip();
        }
        internal static bool Listed(string state) => state != null && Table.ContainsKey(state);

        /// <summary>Sends the events whose time lies in (from, to].</summary>
        internal static void Fire(GameObject go, Clip clip, float from, float to)
        {
            foreach (var e in clip.events)
                if (e.time > from && e.time <= to && go != null && !go.destroyed)
                    go.SendMessage(e.method, e.arg, SendMessageOptions.DontRequireReceiver);
        }
    }

    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }
    public struct AnimatorStateInfo
    {
        internal string state;
        internal float time;
        public bool IsName(string name) => name == state || name == "Base Layer." + state;
        /// <summary>
        /// Every state lasts a fixed 0.5 s here, unlike Unity, where length is that of the state's
        /// clip.
        /// </summary>
        public float length => ClipEvents.Length;
    }

    public class Animator : Behaviour
    {
        internal static readonly List<Animator> all = new List<Animator>();
        string state = "idle";
        float stateTime;
        bool returnToIdle;
        ClipEvents.Clip clip = ClipEvents.For("idle");
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly List<string> triggers = new List<string>();

        public Animator() { all.Add(this); }

        public float speed { get; set; } = 1f;
        public AnimatorUpdateMode updateMode { get; set; }
        public bool applyRootMotion { get; set; }

        /// <summary>
        /// Layer and normalizedTime are ignored, so the state always starts at time 0, unlike
        /// Unity.
        /// </summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) => Enter(stateName, false);
        /// <summary>
        /// A trigger here enters the state of the same name on the next update and returns to idle
        /// after one clip length; in Unity a trigger only feeds the controller's transitions.
        /// </summary>
        public void SetTrigger(string name) { if (!triggers.Contains(name)) triggers.Add(name); }
        public void ResetTrigger(string name) => triggers.Remove(name);
        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
            if (value && state == "idle" && ClipEvents.Listed(name) && ClipEvents.For(name).loop) Enter(name, false);
            else if (!value && state == name) Enter("idle", false);
        }
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        /// <summary>
        /// Floats are only stored and drive no state, unlike Unity, where they feed transitions and
        /// blend trees.
        /// </summary>
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state, time = stateTime };

        void Enter(string name, bool fromTrigger)
        {
            state = name;
            stateTime = 0;
            returnToIdle = fromTrigger;
            clip = ClipEvents.For(name);
            ClipEvents.Fire(gameObject, clip, float.NegativeInfinity, 0);
        }

        void Advance(float dt)
        {
            if (triggers.Count > 0)
            {
                string t = triggers[0];
                triggers.RemoveAt(0);
                Enter(t, true);
            }
            float before = stateTime;
            stateTime += dt * speed;
            if (clip.loop)
            {
                if (stateTime >= ClipEvents.Length) { ClipEvents.Fire(gameObject, clip, before, ClipEvents.Length); before = 0; stateTime -= ClipEvents.Length; }
                ClipEvents.Fire(gameObject, clip, before, stateTime);
                return;
            }
            ClipEvents.Fire(gameObject, clip, before, stateTime);
            if (stateTime >= ClipEvents.Length && returnToIdle) Enter("idle", false);
        }

        internal static void UpdateAll()
        {
            all.RemoveAll(a => a.destroyed);
            foreach (var a in all.ToArray())
                if (!a.destroyed && a.enabled && a.gameObject != null && a.gameObject.Live)
                    a.Advance(a.updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
        }

        internal override void CopyStateFrom(Component src, Func<object, object> map)
        {
            var s = (Animator)src;
            foreach (var kv in s.parameters) parameters[kv.Key] = kv.Value;
        }
    }

    public class AnimationClip : Object
    {
        public float length => ClipEvents.Length;
    }

    public class AnimationState
    {
        internal AnimationState(string name) { this.name = name; clip = new AnimationClip { name = name }; }
        public string name { get; set; }
        public AnimationClip clip { get; }
        public float length => ClipEvents.Length;
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public bool enabled { get; set; }
    }

    /// <summary>The legacy Animation: plays one placeholder clip at a time, then the queued ones.</summary>
    public class Animation : Behaviour, IEnumerable
    {
        internal static readonly List<Animation> all = new List<Animation>();
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        readonly Queue<string> queued = new Queue<string>();
        AnimationState current;

        public Animation() { all.Add(this); }

        public AnimationClip clip { get; set; } = new AnimationClip { name = "Take 001" };
        public bool isPlaying => current != null;
        public AnimationState this[string name] => State(name);

        AnimationState State(string name)
        {
            if (name == null) return null;
            if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState(name);
            return s;
        }
        public bool Play() => Play(clip != null ? clip.name : "Take 001");
        /// <summary>
        /// This always returns true, even for a name with no clip, where Unity returns false.
        /// </summary>
        public bool Play(string animation)
        {
            queued.Clear();
            Start(animation);
            return true;
        }
        /// <summary>Plays after the current clip (and the ones queued before) ends.</summary>
        public AnimationState PlayQueued(string animation)
        {
            if (current == null) Start(animation);
            else queued.Enqueue(animation);
            return State(animation);
        }
        public bool IsPlaying(string name) => current != null && current.name == name;
        public void Stop() { if (current != null) current.enabled = false; current = null; queued.Clear(); }
        public void Stop(string name) { if (IsPlaying(name)) Stop(); }
        public IEnumerator GetEnumerator() => new List<AnimationState>(states.Values).GetEnumerator();

        void Start(string name)
        {
            if (current != null) current.enabled = false;
            current = State(name);
            current.enabled = true;
            current.time = 0;
            ClipEvents.Fire(gameObject, ClipEvents.For(name), float.NegativeInfinity, 0);
        }

        void Advance(float dt)
        {
            if (current == null) return;
            var c = ClipEvents.For(current.name);
            float before = current.time;
            current.time += dt * current.speed;
            ClipEvents.Fire(gameObject, c, before, current.time);
            if (current.time < current.length) return;
            if (c.loop) { current.time -= current.length; return; }
            current.enabled = false;
            current = null;
            if (queued.Count > 0) Start(queued.Dequeue());
        }

        internal static void UpdateAll()
        {
            all.RemoveAll(a => a.destroyed);
            foreach (var a in all.ToArray())
                if (!a.destroyed && a.enabled && a.gameObject != null && a.gameObject.Live) a.Advance(Time.deltaTime);
        }
    }
}
