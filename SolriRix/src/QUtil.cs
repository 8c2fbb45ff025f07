using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// UI与通用工具：按路径查找子物体、批量生成列表子项、字符串拆分、坐标转换等。
/// FindTo and AddChilds are extension methods, so they are also called as transform.FindTo(...)
/// and grid.AddChilds(...).
/// </summary>
public static class QUtil
{
    #region 查找

    /// <summary>
    /// 按路径查找子物体并取出 x 所需的对象：GameObject 取物体本身，Transform 取变换，其余取该物体上的组件。
    /// A missing child is logged and leaves x unchanged; a child without the component sets x to
    /// null.
    /// </summary>
    public static void FindTo<T>(this Transform root, string path, ref T x)
    {
        Transform child = string.IsNullOrEmpty(path) ? root : root.Find(path);
        if (child == null)
        {
            Debugger.LogError("FindTo: \"{0}\" has no child \"{1}\".", root.name, path);
            return;
        }
        x = GetFrom<T>(child);
    }

    private static T GetFrom<T>(Transform child)
    {
        Type type = typeof(T);
        if (type == typeof(GameObject))
        {
            return (T)(object)child.gameObject;
        }
        if (type == typeof(Transform))
        {
            return (T)(object)child;
        }
        Component component = child.GetComponent(type);
        if (component == null)
        {
            return default(T);
        }
        return (T)(object)component;
    }

    /// <summary>
    /// 取物体上的脚本，没有则添加
    /// </summary>
    public static T GetScript<T>(GameObject go) where T : Component
    {
        T script = go.GetComponent<T>();
        if (script == null)
        {
            script = go.AddComponent<T>();
        }
        return script;
    }

    #endregion

    #region 列表子项

    /// <summary>
    /// 让 grid 下正好有 count 个子项：已有的按顺序复用，多余的移除，不足的由 prefab 生成；
    /// 每个子项显示出来，以组件 T 交给 callback，最后重新排列 grid。
    /// </summary>
    public static void AddChilds<T>(this UIGrid grid, GameObject prefab, int count, Action<T, int> callback) where T : Component
    {
        TransformAddChilds<T>(grid.transform, prefab, count, callback);
        grid.Reposition();
    }

    /// <summary>
    /// AddChilds under any parent; the caller lays the children out itself.
    /// </summary>
    public static void TransformAddChilds<T>(Transform parent, GameObject prefab, int count, Action<T, int> callback) where T : Component
    {
        GameUIProxy.ShowItemList<T>(parent, prefab, count, (item, index) =>
        {
            // Each child is shown before the callback, which may still hide it.
            if (item != null)
            {
                item.gameObject.SetActive(true);
            }
            if (callback != null)
            {
                callback(item, index);
            }
        });
    }

    /// <summary>
    /// One child per list element; callback gets the child object, its index and the element.
    /// </summary>
    public static void AddList<T>(UIGrid grid, GameObject prefab, List<T> list, Action<GameObject, int, T> callback)
    {
        TransformAddChilds<Transform>(grid.transform, prefab, list.Count, (child, index) =>
        {
            if (callback != null)
            {
                callback(child.gameObject, index, list[index]);
            }
        });
        grid.Reposition();
    }

    /// <summary>
    /// 重新排列grid，并把其所在的滚动视图拉回起始位置
    /// </summary>
    public static void ResetScrollView(UIGrid grid)
    {
        grid.Reposition();
        UIScrollView sv = grid.GetComponentInParent<UIScrollView>();
        if (sv != null)
        {
            sv.ResetPosition();
        }
    }

    /// <summary>
    /// 滚动到第 index 个子项：先回到起始位置，再把内容移动该项与第一项之间的距离，使该项停在第一项的位置。
    /// An index outside the children leaves the view at the start.
    /// </summary>
    public static void ScrollToIndex(UIGrid grid, int index)
    {
        ResetScrollView(grid);
        UIScrollView sv = grid.GetComponentInParent<UIScrollView>();
        Transform parent = grid.transform;
        if (sv == null || index <= 0 || index >= parent.childCount)
        {
            return;
        }
        Vector3 first = sv.transform.InverseTransformPoint(parent.GetChild(0).position);
        Vector3 target = sv.transform.InverseTransformPoint(parent.GetChild(index).position);
        sv.MoveRelative(first - target);
    }

    #endregion

    #region 字符串

    /// <summary>
    /// 拆分字符串并去掉空项。"1:2,,3:4," split on ',' gives ["1:2", "3:4"]; null gives an empty array.
    /// </summary>
    public static string[] SplitRE(string str, char separator)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new string[0];
        }
        return str.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries);
    }

    public static string[] SplitRE(string str, string separator)
    {
        if (string.IsNullOrEmpty(str))
        {
            return new string[0];
        }
        return str.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// 是否为整数字符串，如 "12"、"-3"；空串、小数和其它文字为否
    /// </summary>
    public static bool StringIsNumber(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return false;
        }
        return Regex.IsMatch(str.Trim(), @"^-?\d+$");
    }

    #endregion

    #region 坐标与层

    /// <summary>
    /// 世界坐标转为NGUI界面坐标：经世界相机到屏幕，再经UI相机回到世界，z 置 0。
    /// </summary>
    public static Vector3 WorldToNGUIPosition(Camera worldCamera, Camera uiCamera, Vector3 worldPosition)
    {
        Vector3 screen = worldCamera.WorldToScreenPoint(worldPosition);
        Vector3 ui = uiCamera.ScreenToWorldPoint(screen);
        ui.z = 0f;
        return ui;
    }

    /// <summary>
    /// 设置物体及所有子物体（含未激活的）的层
    /// </summary>
    public static void SetGameObjectLayer(Transform root, string layerName)
    {
        int layer = LayerMask.NameToLayer(layerName);
        Transform[] all = root.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < all.Length; i++)
        {
            all[i].gameObject.layer = layer;
        }
    }

    #endregion
}
