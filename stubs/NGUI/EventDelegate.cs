// Stand-in for the NGUI widget library: EventDelegate (the callback lists of widgets and tweens)
// and NGUITools (adding children, sprites and colliders), with the members the game calls,
// written from its callers.
using System.Collections.Generic;
using UnityEngine;

/// <summary>One entry of a widget's or tween's callback list.</summary>
public class EventDelegate
{
    public delegate void Callback();

    Callback callback;

    public EventDelegate(Callback call) { callback = call; }

    public bool Execute()
    {
        if (callback == null) return false;
        callback();
        return true;
    }

    /// <summary>Runs every entry of the list in order.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (var del in list.ToArray())
        {
            if (del == null) continue;
            del.Execute();
        }
    }

    /// <summary>Makes the callback the list's only entry.</summary>
    public static void Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return;
        list.Clear();
        list.Add(new EventDelegate(callback));
    }
}

public static class NGUITools
{
    /// <summary>Clones the prefab under the parent: local position, rotation and scale reset, the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.SetParent(parent.transform, false);
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>A new child sprite named "Sprite", drawn above the widgets already under the parent.</summary>
    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        int depth = -1;
        foreach (var w in go.GetComponentsInChildren<UIWidget>(true))
            if (w.depth > depth) depth = w.depth;

        var child = new GameObject("Sprite");
        child.layer = go.layer;
        Transform t = child.transform;
        t.SetParent(go.transform, false);
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;

        UISprite sprite = child.AddComponent<UISprite>();
        sprite.depth = depth + 1;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    /// <summary>Gives the object a BoxCollider the size of its widget (clicks need one), or keeps the one it has.</summary>
    public static BoxCollider AddWidgetCollider(GameObject go, bool considerInactive)
    {
        if (go == null) return null;
        BoxCollider box = go.GetComponent<BoxCollider>();
        if (box == null) box = go.AddComponent<BoxCollider>();
        UIWidget w = go.GetComponent<UIWidget>();
        if (w != null)
        {
            box.center = new Vector3((0.5f - w.pivotOffset.x) * w.width, (0.5f - w.pivotOffset.y) * w.height, 0f);
            box.size = new Vector3(w.width, w.height, 0f);
        }
        return box;
    }
}
