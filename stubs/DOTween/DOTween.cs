// Stand-in for the DOTween tween library (DG.Tweening): the members the game calls, written from
// its callers. DOTween.To / ToAlpha drive a getter/setter pair over the engine stand-in's frames
// (scaled time, or unscaled after SetUpdate(true)) with a delay, an ease, loops (-1 = forever,
// Restart or Yoyo) and OnStart / OnUpdate / OnComplete callbacks. The start value is read from the
// getter when the tween starts, that is after its delay. A tween created during a frame first
// moves on the next frame. The frames reach the tweens through a hidden DontDestroyOnLoad runner
// object created on first use.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Unset, Linear, OutQuad, InCubic, InCirc, OutElastic }

    public enum LoopType { Restart, Yoyo }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();
        static DOTweenRunner runner;

        internal static void Add(Tween t)
        {
            if (runner == null)
            {
                // A missing runner means first use or a reset engine: tweens of the old world go.
                active.Clear();
                var go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenRunner>();
            }
            t.createdFrame = Time.frameCount;
            active.Add(t);
        }

        internal static void StepAll()
        {
            foreach (var t in active.ToArray())
            {
                if (t.killed || t.createdFrame == Time.frameCount) continue;
                try { t.Step(t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime); }
                catch (Exception e)
                {
                    // A getter, setter or callback that throws (say, on a destroyed object) ends its
                    // tween only; the others go on.
                    t.killed = true;
                    Debug.LogWarning("DOTween: a tween was killed after an error: " + e.Message);
                }
            }
            active.RemoveAll(t => t.killed);
        }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
            => Make(new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, (a, b, k) => a + (b - a) * k, v => v));

        public static TweenerCore<int, int, NoOptions> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
            => Make(new TweenerCore<int, int, NoOptions>(getter, setter, endValue, duration, (a, b, k) => (int)Math.Round(a + (b - a) * (double)k), v => v));

        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
            => Make(new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration, (a, b, k) => a + (b - a) * k, v => v));

        /// <summary>Rotation given as an end in euler angles: the euler angles move from the start's to the end.</summary>
        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> To(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration)
            => Make(new TweenerCore<Quaternion, Vector3, QuaternionOptions>(getter, setter, endValue, duration, (a, b, k) => a + (b - a) * k, q => q.eulerAngles, Quaternion.Euler));

        /// <summary>Moves only the alpha of the colour; red, green and blue are read from the getter each frame.</summary>
        public static TweenerCore<Color, float, ColorOptions> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
            => Make(new TweenerCore<Color, float, ColorOptions>(getter, setter, endValue, duration, (a, b, k) => a + (b - a) * k, c => c.a,
                a => { var c = getter(); c.a = a; return c; }));

        /// <summary>Kills the tweens whose target or id is the given object; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (var t in active.ToArray())
                if (!t.killed && targetOrId != null && (Equals(t.target, targetOrId) || Equals(t.id, targetOrId))) { t.Kill(complete); n++; }
            return n;
        }

        static T Make<T>(T t) where T : Tween { Add(t); return t; }
    }

    /// <summary>A running tween: timing, loops, callbacks and state; the value part lives in TweenerCore.</summary>
    public abstract class Tween
    {
        internal object target, id;
        internal float duration, delay, delayLeft, elapsed;
        internal Ease ease = Ease.OutQuad;
        internal int loops = 1, completedLoops;
        internal LoopType loopType = LoopType.Restart;
        internal bool isIndependentUpdate, started, playing = true, killed;
        internal int createdFrame;
        internal TweenCallback onStart, onUpdate, onComplete;

        internal abstract void Startup();
        internal abstract void Apply(float k);

        internal void Step(float dt)
        {
            if (killed || !playing) return;
            if (delayLeft > 0)
            {
                delayLeft -= dt;
                if (delayLeft > 0) return;
                dt = -delayLeft;
                delayLeft = 0;
            }
            if (!started)
            {
                started = true;
                Startup();
                onStart?.Invoke();
                if (killed) return;
            }
            elapsed += dt;
            while (duration <= 0 || elapsed >= duration)
            {
                completedLoops++;
                if (loops >= 0 && completedLoops >= loops || duration <= 0)
                {
                    Apply(loopType == LoopType.Yoyo && completedLoops % 2 == 0 ? 0f : 1f);
                    onUpdate?.Invoke();
                    killed = true;
                    onComplete?.Invoke();
                    return;
                }
                elapsed -= duration;
            }
            float frac = elapsed / duration;
            Apply(loopType == LoopType.Yoyo && completedLoops % 2 == 1 ? Eased(1f - frac) : Eased(frac));
            onUpdate?.Invoke();
        }

        float Eased(float x)
        {
            switch (ease)
            {
                case Ease.Linear: return x;
                case Ease.InCubic: return x * x * x;
                case Ease.InCirc: return 1f - (float)Math.Sqrt(Math.Max(0, 1 - x * x));
                case Ease.OutElastic:
                    if (x <= 0) return 0;
                    if (x >= 1) return 1;
                    return (float)(Math.Pow(2, -10 * x) * Math.Sin((x * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
                default: return 1f - (1f - x) * (1f - x); // OutQuad, the default ease
            }
        }

        internal void SetPlaying(bool value) { if (!killed) playing = value; }
        internal bool Playing => !killed && playing;

        /// <summary>Stops the tween for good; with complete the end value is set and OnComplete runs.</summary>
        internal void KillTween(bool complete)
        {
            if (killed) return;
            if (complete)
            {
                if (!started) { started = true; Startup(); }
                Apply(loops > 0 && loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f);
                killed = true;
                onComplete?.Invoke();
            }
            killed = true;
        }
    }

    /// <summary>The controls, extension methods as in DOTween: on a null tween they do nothing
    /// (DOTween only logs an invalid tween), so a tween never created can be paused or killed.</summary>
    public static class TweenExtensions
    {
        public static T Pause<T>(this T t) where T : Tween { t?.SetPlaying(false); return t; }
        public static T Play<T>(this T t) where T : Tween { t?.SetPlaying(true); return t; }
        public static bool IsPlaying(this Tween t) => t != null && t.Playing;
        public static void Kill(this Tween t, bool complete = false) => t?.KillTween(complete);
    }

    /// <summary>A tween of one value. The settings return the tween itself, for chaining.</summary>
    public abstract class Tweener : Tween
    {
        public Tweener SetEase(Ease ease) { this.ease = ease; return this; }
        public Tweener SetDelay(float delay) { this.delay = delayLeft = delay; return this; }
        /// <summary>-1 loops forever.</summary>
        public Tweener SetLoops(int loops, LoopType loopType = LoopType.Restart)
        {
            this.loops = loops == 0 ? 1 : loops;
            this.loopType = loopType;
            return this;
        }
        /// <summary>true: the tween runs on unscaled time (it ignores Time.timeScale).</summary>
        public Tweener SetUpdate(bool isIndependentUpdate) { this.isIndependentUpdate = isIndependentUpdate; return this; }
        public Tweener OnStart(TweenCallback action) { onStart = action; return this; }
        public Tweener OnUpdate(TweenCallback action) { onUpdate = action; return this; }
        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }
    }

    internal class DOTweenRunner : MonoBehaviour
    {
        void Update() => DOTween.StepAll();
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>
    /// Tween of a value of type T1 given by getter/setter, whose end is given as T2. The value moves
    /// as T2: `read` turns the start T1 into T2, `lerp` moves it, `write` turns it back.
    /// </summary>
    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        readonly DOGetter<T1> getter;
        readonly DOSetter<T1> setter;
        T2 startValue;
        readonly T2 endValue;
        readonly Func<T2, T2, float, T2> lerp;
        readonly Func<T1, T2> read;
        readonly Func<T2, T1> write;

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration,
            Func<T2, T2, float, T2> lerp, Func<T1, T2> read, Func<T2, T1> write = null)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.lerp = lerp;
            this.read = read;
            this.write = write ?? (v => (T1)(object)v);
        }

        internal override void Startup()
        {
            startValue = read(getter());
        }

        internal override void Apply(float k)
        {
            setter(write(lerp(startValue, endValue, k)));
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { }
    public struct NoOptions { }
    public struct VectorOptions { }
    public struct QuaternionOptions { }
    public struct ColorOptions { }
}

// The game's TweenTools imports this namespace; the stand-in needs nothing in it but its name.
namespace DG.Tweening.Core.Surrogates { public static class SurrogatesNamespace { } }
