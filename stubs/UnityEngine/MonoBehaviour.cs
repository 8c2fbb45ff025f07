// Stand-in for the Unity engine (UnityEngine): MonoBehaviour, its messages sent by name through
// reflection (private ones included), coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        // Lifecycle bookkeeping of the stand-in.
        internal bool awoken, enableCalled, started, startQueued, destroyCalled;

        public Coroutine StartCoroutine(IEnumerator routine) => Coroutines.Start(this, routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Messages.Find(GetType(), methodName, value != null ? 1 : 0);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null);
            return Coroutines.Start(this, routine, methodName);
        }
        public void StopCoroutine(IEnumerator routine) => Coroutines.Stop(this, c => c.Root == routine);
        public void StopCoroutine(Coroutine routine) => Coroutines.Stop(this, c => c == routine);
        public void StopCoroutine(string methodName) => Coroutines.Stop(this, c => c.MethodName == methodName);

        public void Invoke(string methodName, float time) => Invokes.Add(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Invokes.Add(this, methodName, time, repeatRate);
        public void CancelInvoke() => Invokes.Cancel(this, null);
        public void CancelInvoke(string methodName) => Invokes.Cancel(this, methodName);
    }

    /// <summary>Finds and calls message methods by name; exceptions are logged as Unity does.</summary>
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] All(Type type, string name)
        {
            var key = (type, name);
            if (cache.TryGetValue(key, out var found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1
                        && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
                        list.Add(m);
            return cache[key] = list.ToArray();
        }

        /// <summary>The method to call for a message with <paramref name="argCount"/> arguments (0 or 1).</summary>
        internal static MethodInfo Find(Type type, string name, int argCount, object arg = null)
        {
            MethodInfo none = null, one = null;
            foreach (var m in All(type, name))
            {
                var ps = m.GetParameters();
                if (ps.Length == 0) none ??= m;
                else if (one == null && (arg == null || ps[0].ParameterType.IsInstanceOfType(arg))) one = m;
            }
            return argCount == 1 ? one ?? none : none ?? one;
        }

        /// <summary>Calls the method on one behaviour; returns whether it had one.</summary>
        internal static bool Call(MonoBehaviour mb, string name, object arg, bool hasArg, out object result)
        {
            result = null;
            var m = Find(mb.GetType(), name, hasArg ? 1 : 0, arg);
            if (m == null) return false;
            object[] args = null;
            if (m.GetParameters().Length == 1)
            {
                var pt = m.GetParameters()[0].ParameterType;
                args = new[] { arg ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
            }
            try { result = m.Invoke(mb, args); }
            catch (TargetInvocationException e) { PlayerLoop.ReportException(e.InnerException ?? e); }
            catch (ArgumentException e) { PlayerLoop.ReportException(e); }
            return true;
        }

        internal static bool Call(MonoBehaviour mb, string name) => Call(mb, name, null, false, out _);

        /// <summary>SendMessage: every behaviour (enabled or not) on an active object that has the method.</summary>
        internal static bool Send(GameObject go, string name, object arg, bool _)
        {
            bool any = false;
            if (go == null || go.destroyed || !go.activeInHierarchy) return false;
            foreach (var c in go.components.ToArray())
            {
                if (c.destroyed || !(c is MonoBehaviour mb)) continue;
                if (Call(mb, name, arg, arg != null, out object r))
                {
                    any = true;
                    if (r is IEnumerator e && go.activeInHierarchy) Coroutines.Start(mb, e, null);
                }
            }
            return any;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour Owner;
        internal IEnumerator Root;
        internal string MethodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done, endOfFrame;
        internal float resumeAt = float.NegativeInfinity;
        internal object waitOn;
        internal int lastFrame = -1;

        internal bool Ready()
        {
            if (endOfFrame) return false;
            if (waitOn != null)
            {
                switch (waitOn)
                {
                    case Coroutine c: return c.done;
                    case AsyncOperation op: return op.isDone;
                    case WWW w: return w.isDone;
                    case IEnumerator _: return true;
                }
                return true;
            }
            return Time.time >= resumeAt;
        }

        /// <summary>Runs the routine up to its next yield.</summary>
        internal void Step()
        {
            lastFrame = Time.frameCount;
            waitOn = null; endOfFrame = false; resumeAt = float.NegativeInfinity;
            while (!done)
            {
                if (Owner.destroyed || Owner.gameObject == null || !Owner.gameObject.Live) { done = true; break; }
                IEnumerator top = stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { PlayerLoop.ReportException(e); done = true; break; }
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0) done = true;
                    continue;
                }
                object cur = top.Current;
                switch (cur)
                {
                    case null: return;
                    case WaitForSeconds w: resumeAt = Time.time + w.seconds; return;
                    case WaitForEndOfFrame _: endOfFrame = true; return;
                    case Coroutine c: if (!c.done) { waitOn = c; return; } continue;
                    case IEnumerator e: stack.Push(e); continue;
                    case AsyncOperation _: case WWW _: waitOn = cur; return;
                    default: return; // a number or anything else waits one frame
                }
            }
            if (done) Coroutines.Remove(this);
        }
    }

    internal static class Coroutines
    {
        internal static readonly List<Coroutine> all = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (owner.gameObject == null || !owner.gameObject.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { Owner = owner, Root = routine, MethodName = methodName };
            c.stack.Push(routine);
            all.Add(c);
            c.Step();
            return c;
        }
        internal static void Remove(Coroutine c) { c.done = true; all.Remove(c); }
        internal static void Stop(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (var c in all.ToArray()) if (c.Owner == (object)owner && match(c)) Remove(c);
        }
        internal static void StopAll(MonoBehaviour owner) => Stop(owner, c => true);

        /// <summary>Resumes every routine whose wait is over (after Update).</summary>
        internal static void Run(bool endOfFrame)
        {
            foreach (var c in all.ToArray())
            {
                if (c.done) continue;
                if (c.Owner.destroyed || c.Owner.gameObject == null || !c.Owner.gameObject.Live) { Remove(c); continue; }
                if (endOfFrame ? c.endOfFrame : (c.lastFrame < Time.frameCount && c.Ready()))
                    c.Step();
            }
        }
    }

    internal static class Invokes
    {
        class Entry { public MonoBehaviour owner; public string name; public float at, repeat; }
        static readonly List<Entry> all = new List<Entry>();

        internal static void Clear() => all.Clear();
        internal static void Add(MonoBehaviour owner, string name, float delay, float repeat) =>
            all.Add(new Entry { owner = owner, name = name, at = Time.time + Math.Max(0, delay), repeat = repeat });
        internal static void Cancel(MonoBehaviour owner, string name) =>
            all.RemoveAll(e => e.owner == (object)owner && (name == null || e.name == name));

        internal static void Run()
        {
            foreach (var e in all.ToArray())
            {
                if (!all.Contains(e)) continue;
                if (e.owner.destroyed) { all.Remove(e); continue; }
                if (Time.time < e.at) continue;
                if (e.repeat > 0) e.at += e.repeat;
                else all.Remove(e);
                if (!Messages.Call(e.owner, e.name)) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
            }
        }
    }
}
