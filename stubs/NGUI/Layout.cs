// Stand-in for the NGUI widget library: UIGrid and UITable, which lay their children out, with the
// members the game calls, written from its callers. Reposition places the active children in
// order (by name when sorting is set) from the container's origin: right and down.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }
    public enum Sorting { None, Alphabetic }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    /// <summary>Cells in a row (Horizontal) or column (Vertical) before the next one starts; 0 for one line.</summary>
    public int maxPerLine;
    public bool hideInactive = true;

    void Start() { Reposition(); }

    /// <summary>Cell i goes to line i / maxPerLine, place i % maxPerLine of that line.</summary>
    public void Reposition()
    {
        List<Transform> children = UILayout.Children(transform, hideInactive, sorting == Sorting.Alphabetic);
        for (int i = 0; i < children.Count; i++)
        {
            int place = maxPerLine > 0 ? i % maxPerLine : i;
            int line = maxPerLine > 0 ? i / maxPerLine : 0;
            Transform t = children[i];
            Vector3 pos = arrangement == Arrangement.Horizontal
                ? new Vector3(place * cellWidth, -line * cellHeight, t.localPosition.z)
                : new Vector3(line * cellWidth, -place * cellHeight, t.localPosition.z);
            t.localPosition = pos;
        }
    }

    /// <summary>The child at the index in layout order (inactive children included); null past the end.</summary>
    public Transform GetChild(int index)
    {
        List<Transform> children = UILayout.Children(transform, false, sorting == Sorting.Alphabetic);
        return index >= 0 && index < children.Count ? children[index] : null;
    }
}

public class UITable : MonoBehaviour
{
    public enum Sorting { None, Alphabetic }

    /// <summary>Children in a row before the next row starts; 0 for a single row.</summary>
    public int columns;
    public Sorting sorting = Sorting.None;
    public Vector2 padding = Vector2.zero;
    public bool hideInactive = true;

    void Start() { Reposition(); }

    /// <summary>Each child takes the size of its widget; columns are as wide as their widest child, rows as high as their highest.</summary>
    public void Reposition()
    {
        List<Transform> children = UILayout.Children(transform, hideInactive, sorting == Sorting.Alphabetic);
        int cols = columns > 0 ? columns : System.Math.Max(1, children.Count);
        int rows = (children.Count + cols - 1) / cols;
        var colWidth = new float[cols];
        var rowHeight = new float[System.Math.Max(1, rows)];
        for (int i = 0; i < children.Count; i++)
        {
            Vector2 size = UILayout.Size(children[i]);
            colWidth[i % cols] = System.Math.Max(colWidth[i % cols], size.x);
            rowHeight[i / cols] = System.Math.Max(rowHeight[i / cols], size.y);
        }
        float y = 0f;
        for (int r = 0; r < rows; r++)
        {
            float x = 0f;
            for (int c = 0; c < cols && r * cols + c < children.Count; c++)
            {
                Transform t = children[r * cols + c];
                t.localPosition = new Vector3(x + padding.x, y - padding.y, t.localPosition.z);
                x += colWidth[c] + padding.x * 2f;
            }
            y -= rowHeight[r] + padding.y * 2f;
        }
    }
}

static class UILayout
{
    internal static List<Transform> Children(Transform parent, bool activeOnly, bool byName)
    {
        var list = new List<Transform>();
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform t = parent.GetChild(i);
            if (!activeOnly || t.gameObject.activeSelf) list.Add(t);
        }
        if (byName)
        {
            // A stable sort: children of the same name keep their order.
            var ordered = new List<Transform>(list);
            ordered.Sort((a, b) =>
            {
                int c = string.CompareOrdinal(a.name, b.name);
                return c != 0 ? c : list.IndexOf(a).CompareTo(list.IndexOf(b));
            });
            list = ordered;
        }
        return list;
    }

    /// <summary>The size of a child's widget (on the child, else the first one under it); none: nothing.</summary>
    internal static Vector2 Size(Transform t)
    {
        UIWidget w = t.GetComponent<UIWidget>();
        if (w == null) w = t.GetComponentInChildren<UIWidget>(true);
        return w != null ? new Vector2(w.width, w.height) : Vector2.zero;
    }
}
