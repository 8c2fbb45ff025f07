// Stand-in for the Unity engine (UnityEngine): the frame loop that the Unity player runs, with
// the settings a player program and the tests give it (scene table, asset table, folders,
// account, seed). Frames run back to back on game time, so a run repeats exactly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        /// <summary>The engine's runtime knows the legacy code pages (GB2312 and others) the game encodes with.</summary>
        static PlayerLoop() => System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);

        /// <summary>Scene name -> builder; Application.LoadLevel(name) runs it after destroying the old scene.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        /// <summary>Prefab path or last path segment -> name of the script type a placeholder carries ("" for none).
        /// Without an entry a placeholder carries the game's MonoBehaviour named like the prefab.</summary>
        public static readonly Dictionary<string, string> Assets = new Dictionary<string, string>();

        static string projectRoot, persistentPath;
        /// <summary>The folder that holds SolriRix (found by walking up from the current and the program folder).</summary>
        public static string ProjectRoot
        {
            get { return projectRoot ??= FindRoot(); }
            set { projectRoot = value; }
        }
        /// <summary>Application.persistentDataPath; default a new temporary folder.</summary>
        public static string PersistentDataPath
        {
            get
            {
                if (persistentPath == null)
                    persistentPath = Path.Combine(Path.GetTempPath(), "solririx-" + Guid.NewGuid().ToString("N").Substring(0, 12));
                Directory.CreateDirectory(persistentPath);
                return persistentPath;
            }
            set { persistentPath = value; PlayerPrefs.Unload(); }
        }
        /// <summary>The account the phone's sign-in service answers with.</summary>
        public static string Account { get; set; } = "player1";
        static int seed;
        /// <summary>Seeds UnityEngine.Random (also on Reset).</summary>
        public static int Seed { get { return seed; } set { seed = value; Random.InitState(value); } }

        /// <summary>Set once Application.Quit ran; frames no longer run.</summary>
        public static bool QuitRequested { get; private set; }
        /// <summary>Raised for each exception the game's messages, coroutines and invokes throw (logged and swallowed as Unity does).</summary>
        public static event Action<Exception> ExceptionThrown;
        /// <summary>Game time of one frame: 1 / Application.targetFrameRate (30 frames a second when unset).</summary>
        public static float FrameLength => 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);

        static TextWriter logOutput;
        static bool logOutputSet;
        /// <summary>Where Debug.Log* print: standard output unless set (null silences).</summary>
        public static TextWriter LogOutput
        {
            get { return logOutputSet ? logOutput : Console.Out; }
            set { logOutput = value; logOutputSet = true; }
        }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        static readonly List<Action> posted = new List<Action>();
        internal static readonly List<WWW> inFlight = new List<WWW>();
        static string pendingScene;
        static AsyncOperation pendingOp;

        // ---- the loop ----

        /// <summary>Runs one frame of 1/targetFrameRate game time: waits for the HTTP requests in flight, ends what
        /// commands between frames destroyed or loaded, then posted callbacks, Start, FixedUpdate, Update, Invoke,
        /// coroutines, animation, LateUpdate, end-of-frame coroutines, Destroy, a pending scene load.</summary>
        public static void RunFrame()
        {
            if (QuitRequested) return;
            foreach (var w in inFlight.ToArray()) w.Wait();
            inFlight.Clear();
            try
            {
                EndOfFrame(); // a command between frames acts at the end of the frame before, as input in Update does
                Time.BeginFrame(FrameLength);
                Input.BeginFrame();
                var msgs = posted.ToArray();
                posted.Clear();
                foreach (var a in msgs) Guard(a);

                RunStarts();
                float fixedStep = Time.fixedDeltaTime > 0 ? Time.fixedDeltaTime : 0.02f;
                int steps = 0;
                while (Time.fixedTime + fixedStep <= Time.time + 1e-5f && steps++ < 20)
                {
                    Time.fixedTime += fixedStep;
                    Time.inFixed = true;
                    foreach (var mb in Ready()) Messages.Call(mb, "FixedUpdate");
                    Time.inFixed = false;
                }
                foreach (var mb in Ready()) Messages.Call(mb, "Update");
                Invokes.Run();
                Coroutines.Run(false);
                Animator.UpdateAll();
                Animation.UpdateAll();
                foreach (var mb in Ready()) Messages.Call(mb, "LateUpdate");
                Coroutines.Run(true);
                EndOfFrame();
            }
            finally
            {
                Input.EndFrame();
                objects.RemoveAll(o => o.destroyed);
                behaviours.RemoveAll(b => b.destroyed);
            }
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !QuitRequested; i++) RunFrame();
        }

        /// <summary>Runs frames until <paramref name="seconds"/> of unscaled game time have passed.</summary>
        public static void RunFor(float seconds)
        {
            double end = Time.unscaledTimeD + seconds - 1e-4;
            while (Time.unscaledTimeD < end && !QuitRequested) RunFrame();
        }

        /// <summary>Runs frames until the condition holds (checked before each frame) or the time is up; returns the condition.</summary>
        public static bool RunUntil(Func<bool> condition, float maxSeconds)
        {
            double end = Time.unscaledTimeD + maxSeconds - 1e-4;
            while (!condition())
            {
                if (Time.unscaledTimeD >= end || QuitRequested) return condition();
                RunFrame();
            }
            return true;
        }

        /// <summary>Destroys every object, clears time, input, coroutines, invokes, prefs cache, asset cache and the quit flag
        /// (the scene and asset tables and the settings stay). Random is seeded again with <see cref="Seed"/>.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray()) if (!go.destroyed && go.transform.parent == null) Guard(() => DestroyNow(go));
            objects.Clear(); behaviours.Clear(); startQueue.Clear(); destroyQueue.Clear(); posted.Clear();
            foreach (var w in inFlight.ToArray()) w.Wait();
            inFlight.Clear();
            Coroutines.all.Clear();
            Invokes.Clear();
            Animator.all.Clear();
            Animation.all.Clear();
            Collider.all.Clear();
            Camera.all.Clear();
            Resources.ClearCache();
            PlayerPrefs.Unload();
            Time.ResetAll();
            Input.ResetAll();
            AudioListener.pause = false;
            Application.ResetAll();
            pendingScene = null; pendingOp = null;
            QuitRequested = false;
            Random.InitState(seed);
        }

        /// <summary>Queues work for the start of the next frame (as the phone's callbacks arrive).</summary>
        public static void Post(Action action) { if (action != null) posted.Add(action); }

        /// <summary>The scene's root objects (live, in creation order).</summary>
        public static GameObject[] RootObjects() => objects.Where(o => !o.destroyed && o.transform.parent == null).ToArray();

        // ---- internals used by the stand-in ----

        internal static void ReportException(Exception e)
        {
            Debug.LogException(e);
            ExceptionThrown?.Invoke(e);
        }
        static void Guard(Action a)
        {
            try { a(); } catch (Exception e) { ReportException(e); }
        }

        internal static IEnumerable<GameObject> SceneObjects() => objects.Where(o => !o.destroyed).ToArray();
        internal static void RegisterObject(GameObject go) => objects.Add(go);

        static List<MonoBehaviour> Ready()
        {
            var list = new List<MonoBehaviour>(behaviours.Count);
            foreach (var mb in behaviours)
                if (!mb.destroyed && mb.started && mb.enableCalled && mb.enabled) list.Add(mb);
            return list;
        }

        static void RunStarts()
        {
            while (startQueue.Count > 0)
            {
                var batch = startQueue.ToArray();
                startQueue.Clear();
                foreach (var mb in batch)
                {
                    mb.startQueued = false;
                    if (mb.destroyed || mb.started) continue;
                    if (!mb.enableCalled) continue; // queued again when enabled
                    mb.started = true;
                    if (Messages.Call(mb, "Start", null, false, out object r) && r is System.Collections.IEnumerator e)
                        Coroutines.Start(mb, e, "Start");
                }
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour mb && !c.gameObject.isAsset)
            {
                behaviours.Add(mb);
                SyncBehaviour(mb);
            }
        }
        /// <summary>Registers a cloned behaviour without messages (Instantiate sends them after the copy).</summary>
        internal static void AddClonedBehaviour(MonoBehaviour mb) => behaviours.Add(mb);

        /// <summary>Brings one behaviour's Awake / OnEnable / OnDisable in line with its object's state.</summary>
        internal static void SyncBehaviour(MonoBehaviour mb)
        {
            var go = mb.gameObject;
            if (mb.destroyed || go == null || go.isAsset) return;
            bool live = go.Live;
            if (live && !mb.awoken)
            {
                mb.awoken = true;
                Messages.Call(mb, "Awake");
                if (mb.destroyed || !go.Live) return;
            }
            bool want = go.Live && mb.enabled && mb.awoken;
            if (want && !mb.enableCalled)
            {
                mb.enableCalled = true;
                if (!mb.started && !mb.startQueued) { mb.startQueued = true; startQueue.Add(mb); }
                Messages.Call(mb, "OnEnable");
            }
            else if (!want && mb.enableCalled)
            {
                mb.enableCalled = false;
                Messages.Call(mb, "OnDisable");
            }
        }

        /// <summary>After SetActive or a parent change: messages for the object and its descendants.</summary>
        internal static void RefreshActivation(GameObject go)
        {
            if (go.isAsset || go.destroyed) return;
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour mb) SyncBehaviour(mb);
            foreach (var ch in go.transform.children.ToArray()) RefreshActivation(ch.gameObject);
        }

        internal static void QueueDestroy(Object obj, float t)
        {
            destroyQueue.Add((obj, Time.time + Math.Max(0, t)));
        }

        /// <summary>Destroy, then a pending scene load (no FixedUpdate runs between).</summary>
        static void EndOfFrame()
        {
            FlushDestroyQueue();
            if (pendingScene != null && (pendingOp == null || pendingOp.allowSceneActivation)) DoLoad();
        }

        static void FlushDestroyQueue()
        {
            while (true)
            {
                int i = destroyQueue.FindIndex(e => e.at <= Time.time);
                if (i < 0) return;
                var e = destroyQueue[i];
                destroyQueue.RemoveAt(i);
                if (!e.obj.destroyed) Guard(() => DestroyNow(e.obj));
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null || obj.destroyed) return;
            switch (obj)
            {
                case GameObject go:
                {
                    var all = new List<GameObject>();
                    Collect(go, all);
                    foreach (var g in all)
                        foreach (var c in g.components.ToArray())
                            if (c is MonoBehaviour mb && mb.enableCalled) { mb.enableCalled = false; Messages.Call(mb, "OnDisable"); }
                    foreach (var g in all)
                        foreach (var c in g.components.ToArray())
                            if (c is MonoBehaviour mb && mb.awoken && !mb.destroyCalled) { mb.destroyCalled = true; Messages.Call(mb, "OnDestroy"); }
                    go.transform.LinkParent(null);
                    foreach (var g in all)
                    {
                        g.destroyed = true;
                        foreach (var c in g.components)
                        {
                            c.destroyed = true;
                            if (c is MonoBehaviour mb) { Invokes.Cancel(mb, null); Coroutines.StopAll(mb); }
                        }
                    }
                    break;
                }
                case Transform _:
                    Debug.LogError("Destroying the transform component is not allowed.");
                    break;
                case Component comp:
                {
                    if (comp is MonoBehaviour mb)
                    {
                        if (mb.enableCalled) { mb.enableCalled = false; Messages.Call(mb, "OnDisable"); }
                        if (mb.awoken && !mb.destroyCalled) { mb.destroyCalled = true; Messages.Call(mb, "OnDestroy"); }
                        Invokes.Cancel(mb, null);
                        Coroutines.StopAll(mb);
                    }
                    comp.destroyed = true;
                    comp.gameObject?.components.Remove(comp);
                    break;
                }
                default:
                    obj.destroyed = true;
                    break;
            }
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (var ch in go.transform.children.ToArray()) Collect(ch.gameObject, all);
        }

        internal static AsyncOperation RequestLoad(string name, bool async)
        {
            pendingScene = name;
            pendingOp = async ? new AsyncOperation { progress = 0.9f } : null; // the table's scene is ready at once
            return pendingOp;
        }

        static void DoLoad()
        {
            string name = pendingScene;
            var op = pendingOp;
            pendingScene = null; pendingOp = null;
            foreach (var root in RootObjects())
                if (!root.dontDestroyOnLoad && !root.destroyed) Guard(() => DestroyNow(root));
            destroyQueue.RemoveAll(e => e.obj.destroyed);
            Application.loadedLevelName = name;
            if (Scenes.TryGetValue(name, out var build)) Guard(build);
            else Debug.LogWarning("Scene '" + name + "' is not in the player's scene table; it is empty.");
            if (op != null) { op.progress = 1f; op.isDone = true; }
        }

        internal static void RequestQuit()
        {
            if (QuitRequested) return;
            foreach (var mb in behaviours.ToArray())
                if (!mb.destroyed && mb.gameObject.Live) Messages.Call(mb, "OnApplicationQuit");
            QuitRequested = true;
        }

        static string FindRoot()
        {
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "SolriRix", "Assets"))) return d.FullName;
            return Directory.GetCurrentDirectory();
        }
    }

    public static class Time
    {
        internal static double unscaledTimeD, timeD;
        internal static bool inFixed;
        static float dt, udt;
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime => inFixed ? fixedDeltaTime : dt;
        public static float unscaledDeltaTime => udt;
        public static float time => (float)timeD;
        /// <summary>Unscaled game time since start (not the wall clock), so runs repeat.</summary>
        public static float realtimeSinceStartup => (float)unscaledTimeD;
        public static int frameCount { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedTime { get; internal set; }

        internal static void BeginFrame(float length)
        {
            frameCount++;
            udt = length;
            dt = length * timeScale;
            unscaledTimeD += length;
            timeD += dt;
        }
        internal static void ResetAll()
        {
            unscaledTimeD = timeD = 0; dt = udt = 0; frameCount = 0; fixedTime = 0; 
            timeScale = 1; fixedDeltaTime = 0.02f; inFixed = false;
        }
    }
}
