/*
 * Opens, closes, caches and refreshes UI windows by name through GameUIProxy. memoryWindows holds
 * every window created and not yet destroyed, openWindows the names currently shown, and
 * cacheWindwos the names closed without being destroyed. OpenWindow reuses a remembered instance
 * before creating a new one. Closing either destroys the window and forgets it, or moves it to
 * GameUIProxy's cache for the next open.
 */
using System.Collections.Generic;
using UnityEngine;

public class WindowManager
{
    private GameUIProxy.eUILayer navigaLayer;

    private List<string> openWindows;
    private List<string> cacheWindwos;
    private IDictionary<string, UIWindow> memoryWindows;
    private Stack<UIWindow> windowNaviga;

    public WindowManager()
    {
        openWindows = new List<string>();
        cacheWindwos = new List<string>();
        memoryWindows = new Dictionary<string, UIWindow>();
    }
    public UIWindow GetWindow(string name)
    {
        // Returns null for windows that are remembered but closed.
        return openWindows.Contains(name) ? memoryWindows[name] : null;
    }

    public GameUIProxy.eUILayer NavigaLayer
    {
        get
        {
            return navigaLayer;
        }
        set
        {
            // Only a change of layer starts a new, empty navigation stack; before the first change
            // the stack is null.
            if (navigaLayer != value)
            {
                navigaLayer = value;
                windowNaviga = new Stack<UIWindow>();
            }
        }
    }

    /// <summary>
    /// 简单打开窗口
    /// </summary>
    public UIWindow OpenWindow(string name, GameUIProxy.eUILayer layer = GameUIProxy.eUILayer.Normal, object data = null)
    {
        UIWindow uiWindow = null;
        if (memoryWindows.ContainsKey(name))
            uiWindow = memoryWindows[name];

        // An open window is returned as is, without calling its OpenWindow or passing the new
        // data.
        if (openWindows.Contains(name))
        {
            return uiWindow;
        }
        if (uiWindow == null)
        {
            // Created on no layer and then named after its key, so CloseLayerWindow can match
            // layer children by GameObject name.
            uiWindow = GameUIProxy.Instance.CreateWindow(name, GameUIProxy.eUILayer.None);
            if (uiWindow != null)
            {
                memoryWindows[name] = uiWindow;
                uiWindow.name = name;

                Debugger.Log(string.Format("-- Create window: {0}", name));
                // Runs only when an instance is first created, not when it is reopened from the
                // cache.
                GameUIProxy.Instance.ActivationGameUIs(uiWindow.gameObject, uiWindow.WindowFont);
            }
        }

        if (uiWindow != null)
        {

            if (!openWindows.Contains(name))
            {
                GameUIProxy.Instance.AddUILayer(layer, uiWindow.transform);
                openWindows.Add(name);
            }
            uiWindow.OpenWindow(data);
        }
        return uiWindow;
    }

    /// <summary>
    /// 关闭指定窗口
    /// </summary>
    /// <param name="name">窗口的尊称</param>
    /// <param name="destroy">是否销毁</param>
    public void CloseWindow(string name, bool destroy = false)
    {
        if (memoryWindows.ContainsKey(name))
        {
            var win = memoryWindows[name];

            // The window's own CloseWindow runs first, with the destroy flag, before the lists are
            // updated.
            win.CloseWindow(destroy);

            if (openWindows.Contains(name))
            {
                openWindows.RemoveAt(openWindows.IndexOf(name));
            }

            if (destroy)
            {
                memoryWindows.Remove(name);
                if (cacheWindwos.Contains(name))
                {
                    cacheWindwos.RemoveAt(cacheWindwos.IndexOf(name));
                }
                Debugger.Log(string.Format("-- Destroy window: {0}", name));
            }
            else
            {
                // Kept instances are moved into GameUIProxy's cache and listed, so
                // ClearAndCloseAllWindow can destroy them later.
                GameUIProxy.Instance.MoveToCache(win.transform);
                if (!cacheWindwos.Contains(name))
                {
                    cacheWindwos.Add(name);
                }
            }
        }
    }

    public void CloseAllWindow(bool destroy = false)
    {
        CloseListWindow(openWindows, destroy);
        ClearNavigaStack();
    }

    public void ClearAndCloseAllWindow()
    {
        ClearNavigaStack();
        // Open windows are destroyed before cached ones.
        CloseListWindow(openWindows, true);
        CloseListWindow(cacheWindwos, true);
    }

    private void ClearNavigaStack()
    {
        if (windowNaviga != null)
            windowNaviga.Clear();
    }

    private void CloseListWindow(List<string> list, bool destroy)
    {
        // The names are copied because CloseWindow removes entries from the list being walked.
        string[] openWins = list.ToArray();
        for (int i = 0; i < openWins.Length; i++)
        {
            CloseWindow(openWins[i], destroy);
        }
    }

    public UIWindow ToggleWindow(string name, GameUIProxy.eUILayer levelType = GameUIProxy.eUILayer.Normal, object data = null)
    {
        // Every window on that layer is cached rather than destroyed, so if name was already there
        // it is reopened from the cache with the new data.
        CloseLayerWindow(levelType, false);
        return OpenWindow(name, levelType, data);
    }

    /// <summary>
    /// 关闭指定层的窗口
    /// </summary>
    /// <param name="layer"></param>
    /// <param name="destroy">true: 销毁  false: 缓存</param>
    public void CloseLayerWindow(GameUIProxy.eUILayer layer, bool destroy)
    {
        Transform tempTransform = GameUIProxy.Instance.GetUILayer(layer);

        // Expects each CloseWindow to take the first child off this layer, and child names to
        // match window keys.
        while (tempTransform.childCount > 0)
        {
            CloseWindow(tempTransform.GetChild(0).name, destroy);
        }
    }


    /// <summary>
    /// 跟新指定窗口
    /// </summary>
    public void UpdateWindow(string windowName)
    {
        if (memoryWindows.ContainsKey(windowName))
        {
            UIWindow window = memoryWindows[windowName];
            window.UpdateUI();
        }
    }

    /// <summary>
    /// 更新所有窗口
    /// </summary>
    public void UpdateAllWindow()
    {
        // Refreshes closed, cached windows as well as open ones.
        foreach (var windowElement in memoryWindows)
        {
            windowElement.Value.UpdateUI();
        }
    }

    /// <summary>
    /// 窗口是否打开
    /// </summary>
    /// <param name="windowName"></param>
    /// <returns></returns>
    public bool WindowIsOpen(string windowName)
    {
        return openWindows.Contains(windowName);
    }
}
