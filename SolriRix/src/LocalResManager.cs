using UnityEngine;

/// <summary>
/// 本地资源管理：从 Resources 文件夹加载资源（GetRes）或加载并实例化（InstRes）。
/// Loading is synchronous: the callback, when given, runs before the method returns, with the
/// loaded asset (GetRes) or the new instance (InstRes) and the caller's customData, which callers
/// use to tell their requests apart.
/// </summary>
public class LocalResManager
{
    private static LocalResManager m_instance;

    public static LocalResManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new LocalResManager();
            }
            return m_instance;
        }
    }

    /// <summary>
    /// 加载资源。A missing asset is logged and gives null.
    /// </summary>
    /// <param name="path">Resources 下的路径，不含扩展名</param>
    /// <param name="name">资源名</param>
    public T GetRes<T>(string path, string name) where T : Object
    {
        T res = Resources.Load(path, typeof(T)) as T;
        if (res == null)
        {
            Debugger.LogError("LocalResManager: {0} not found ({1}).", path, typeof(T).Name);
        }
        return res;
    }

    /// <summary>
    /// 加载资源并回调。The asset is also handed back through obj. A missing asset is logged and
    /// the callback is not run.
    /// </summary>
    /// <param name="type">资源类型</param>
    /// <param name="obj">加载到的资源</param>
    /// <param name="callback">加载完成回调</param>
    /// <param name="customData">原样传给回调的自定义参数</param>
    public void GetRes<T>(string path, string name, ResourceType type, out T obj, ResourceReadyCallback callback, string customData) where T : Object
    {
        obj = GetRes<T>(path, name);
        if (obj != null && callback != null)
        {
            callback(path, name, obj, customData);
        }
    }

    /// <summary>
    /// 加载并实例化，位置和旋转取预制体自身的。
    /// </summary>
    public GameObject InstRes(string path, string name, ResourceReadyCallback callback, string customData)
    {
        GameObject prefab = GetRes<GameObject>(path, name);
        if (prefab == null)
        {
            return null;
        }
        GameObject go = Object.Instantiate(prefab) as GameObject;
        if (callback != null)
        {
            callback(path, name, go, customData);
        }
        return go;
    }

    /// <summary>
    /// 加载并在指定位置实例化；未给出旋转时为 Quaternion.identity。
    /// </summary>
    public GameObject InstRes(string path, string name, ResourceReadyCallback callback = null, Vector3 position = default(Vector3), Quaternion? rotation = null, string customData = "")
    {
        GameObject prefab = GetRes<GameObject>(path, name);
        if (prefab == null)
        {
            return null;
        }
        GameObject go = Object.Instantiate(prefab, position, rotation ?? Quaternion.identity) as GameObject;
        if (callback != null)
        {
            callback(path, name, go, customData);
        }
        return go;
    }
}
