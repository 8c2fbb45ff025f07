/*
 * Lazily created singleton that loads assets from Resources and can keep them in its inherited
 * path-keyed cache. A cached path is served from the cache on every later Load, whether or not
 * that call asks to cache. Unload and UnloadAllCache drop cache entries and then ask Unity to free
 * assets that nothing references.
 */
using UnityEngine;

/// <summary>
/// 游戏的Resource文件夹内使用
/// </summary>
public class ResourcesManager : ManagerBase<string, Object>
{
    private static ResourcesManager m_instance;

    public static ResourcesManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new ResourcesManager();
            }
            return m_instance;
        }
    }

    /// <summary>
    ///  加载Resource
    /// </summary>
    /// <param name="path">路径</param>
    /// <param name="cache">是否缓存</param>
    /// <returns></returns>
    public Object Load(string path, bool cache = false)
    {
        Object obj;
        if (ContainsKey(path))
        {
            obj = this[path];
        }
        else
        {
            obj = Resources.Load(path);
            if (cache)
            {
                // A null result for a missing asset is cached too, so later loads of that path
                // return null without retrying.
                AddToManager(path, obj);
            }
        }
        return obj;
    }

    public T Load<T>(string path, bool cache = false) where T : class
    {
        Object obj = Load(path, cache);
        return obj as T;
    }


    /// <summary>
    /// 卸载缓存
    /// </summary>
    /// <param name="cache"></param>
    /// <param name="paths"></param>
    public void Unload(bool cache, params string[] paths)
    {
        // With cache true the listed entries stay cached and only unused assets are freed.
        if (!cache)
        {
            for (int i = 0; i < paths.Length; i++)
            {
                RemoveFromManager(paths[i]);
            }
        }
        Resources.UnloadUnusedAssets();
    }

    public void UnloadAllCache()
    {
        ClearManager();
        Resources.UnloadUnusedAssets();
    }
}
