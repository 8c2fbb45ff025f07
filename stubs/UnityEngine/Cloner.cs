// Stand-in for the Unity engine (UnityEngine): Instantiate. Clones the hierarchy and every
// component's serialized fields (public and [SerializeField]; arrays, lists and [Serializable]
// classes copied); references into the source hierarchy point at the matching clone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
#pragma warning disable SYSLIB0050 // IsSerializable / IsNotSerialized tell what Unity serializes

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldSpace, Vector3 pos, Quaternion rot, bool hasPos)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = original.CloneShallow();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component src, Component dst)>();
            GameObject root = CloneTree(srcGo, map, pairs);
            root.name = srcGo.name + "(Clone)";
            foreach (var (src, dst) in pairs) CopyFields(src, dst, map);

            Transform t = root.transform;
            if (parent != null)
            {
                t.LinkParent(parent);
                if (hasPos) { t.position = pos; t.rotation = rot; }
                else if (worldSpace) { t.position = srcGo.transform.position; t.rotation = srcGo.transform.rotation; }
            }
            else if (hasPos) { t.localPosition = pos; t.localRotation = rot; }
            else if (srcGo.transform.parent != null)
            {
                t.localPosition = srcGo.transform.position;
                t.localRotation = srcGo.transform.rotation;
            }

            foreach (var (_, dst) in pairs) if (dst is MonoBehaviour mb) PlayerLoop.AddClonedBehaviour(mb);
            PlayerLoop.RefreshActivation(root);
            return original is Component c ? (Object)map[c] : root;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var dst = new GameObject(src.name, false) { layer = src.layer, tag = src.tag, isPlaceholder = src.isPlaceholder };
            dst.SetActiveRaw(src.activeSelf);
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.Attach(dst);
                dst.components.Add(nc);
                map[c] = nc;
                pairs.Add((c, nc));
            }
            foreach (var ch in src.transform.children)
            {
                if (ch.destroyed) continue;
                var cc = CloneTree(ch.gameObject, map, pairs);
                cc.transform.LinkParent(dst.transform);
            }
            return dst;
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        /// <summary>The fields Unity would serialize for a type (for the engine's own components: all their state).</summary>
        static FieldInfo[] Fields(Type type)
        {
            if (fieldCache.TryGetValue(type, out var f)) return f;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component)
                 && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly && t.Namespace == "UnityEngine" && !typeof(MonoBehaviour).IsAssignableFrom(t);
                foreach (var fi in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (fi.IsInitOnly || fi.IsNotSerialized || typeof(Delegate).IsAssignableFrom(fi.FieldType)) continue;
                    if (!engine && !fi.IsPublic && fi.GetCustomAttribute<SerializeField>() == null) continue;
                    list.Add(fi);
                }
            }
            return fieldCache[type] = list.ToArray();
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour sb) ((Behaviour)dst).SetEnabledRaw(sb.enabled);
            foreach (var fi in Fields(src.GetType()))
            {
                object v = fi.GetValue(src);
                if (TryCopy(v, fi.FieldType, map, 0, out object copy)) fi.SetValue(dst, copy);
            }
            dst.CopyStateFrom(src, o => o is Object u && map.TryGetValue(u, out var m) ? m : o);
        }

        /// <summary>Copies a serialized value; false when Unity would not serialize it (the clone keeps its own).</summary>
        static bool TryCopy(object v, Type declared, Dictionary<Object, Object> map, int depth, out object copy)
        {
            copy = null;
            if (depth > 8) return false;
            if (v == null)
                return typeof(Object).IsAssignableFrom(declared) || declared == typeof(string) || declared.IsArray || IsList(declared);
            if (v is Object o) { copy = map.TryGetValue(o, out var m) ? m : o; return true; }
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is decimal) { copy = v; return true; }
            // Every struct is copied whole, private fields included; Unity copies only the
            // serialized fields of a [Serializable] struct and gives other structs their default.
            if (t.IsValueType) { copy = v; return true; }
            if (v is Array a)
            {
                if (t.GetArrayRank() != 1) return false;
                var na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    if (!TryCopy(a.GetValue(i), t.GetElementType(), map, depth + 1, out object e)) return false;
                    na.SetValue(e, i);
                }
                copy = na;
                return true;
            }
            if (IsList(t))
            {
                var el = t.GetGenericArguments()[0];
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var item in (IList)v)
                {
                    if (!TryCopy(item, el, map, depth + 1, out object e)) return false;
                    nl.Add(e);
                }
                copy = nl;
                return true;
            }
            if (t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && !t.IsAbstract && !(v is IDictionary) && t.Assembly != typeof(object).Assembly)
            {
                object n;
                try { n = Activator.CreateInstance(t, true); }
                catch (MissingMethodException) { n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
                for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
                    foreach (var fi in bt.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (fi.IsInitOnly || fi.IsNotSerialized || (!fi.IsPublic && fi.GetCustomAttribute<SerializeField>() == null)) continue;
                        if (TryCopy(fi.GetValue(v), fi.FieldType, map, depth + 1, out object fv)) fi.SetValue(n, fv);
                    }
                copy = n;
                return true;
            }
            return false;
        }

        static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
    }
}
