/*
 * A base for UI windows that runs their lifecycle and keeps track of their message subscriptions.
 * Init applies the collider setting, then runs the subclass's OnInit and then UpdateUI. OpenWindow
 * shows the window, passes the data to OnOpenWindow and then plays the open animation. CloseWindow
 * calls OnCloseWindow and then hides or destroys the window, either at once or when the close
 * animation calls back. Subscriptions made through ListeningNotify are kept in a list and turned
 * on and off in OnEnable, OnDisable and OnDestroy, so a hidden window stops hearing messages
 * unless it asked not to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIWindow : BaseUI, IUpdateUI, IUIDepth
{
    #region Animation
    public delegate void OpenWindowAnimation(GameObject window);
    public OpenWindowAnimation OpenAnimation;
    /// <summary>
    /// The animation is handed the finishing action, and if it never calls it, the window is
    /// neither hidden nor destroyed.
    /// </summary>
    public delegate void CloseWindowAnimation(GameObject window, EventDelegate.Callback closeAction);
    public CloseWindowAnimation CloseAnimation;
    #endregion

    /// <summary>
    /// ListeningNotify creates this list on first use, so it stays null until then and the Unity
    /// handlers skip it.
    /// </summary>
    private List<NotifyObject> m_NotifyList;

    [SerializeField]
    private eGameFont m_WindowFont;
    public eGameFont WindowFont
    {
        get
        {
            return m_WindowFont;
        }
        set
        {
            // Assigning through this setter reapplies the font to the labels under this object.
            // Writing the serialized field directly only takes effect for components created later
            // by AppendComponent.
            m_WindowFont = value;
            GameUIProxy.SetObjectLabelsFont(gameObject, m_WindowFont);
        }
    }

    [SerializeField]
    private bool m_WindowCollider = false;
    public bool WindowCollider
    {
        get
        {
            return m_WindowCollider;
        }
        set
        {
            m_WindowCollider = value;
            SetBoxCollider(gameObject, m_WindowCollider);
        }
    }

    protected abstract void OnInit();

    public virtual void OnOpenWindow(object data)
    {

    }

    public virtual void OnCloseWindow(bool destroy)
    {

    }

    public virtual void UpdateUI()
    {

    }

    public override void Init()
    {
        // OnInit runs before UpdateUI, so UpdateUI can use whatever the subclass set up in OnInit.
        SetBoxCollider(gameObject, m_WindowCollider);
        OnInit();
        UpdateUI();
    }

    public void OpenWindow(object data)
    {
        // The window is shown before OnOpenWindow gets the data, and the animation starts only
        // after the subclass has handled it.
        ShowUI();
        OnOpenWindow(data);
        if (OpenAnimation != null)
            OpenAnimation(gameObject);
    }

    public void CloseWindow(bool destroy)
    {
        // OnCloseWindow runs before any close animation starts, while the window is still in its
        // open state.
        OnCloseWindow(destroy);
        if (CloseAnimation != null)
            CloseAnimation(gameObject, () =>
            {
                CloseWindowHandler(destroy);
            });
        else
            CloseWindowHandler(destroy);
    }

    private void CloseWindowHandler(bool destroy)
    {
        if (destroy)
            DestroyUI();
        else
            HideUI();
    }

    protected virtual void OnEnable()
    {
        // This subscribes entries that were dropped in OnDisable or registered while the window
        // was inactive.
        if (m_NotifyList != null)
        {
            for (int index = 0; index < m_NotifyList.Count; index++)
            {
                NotifyObject notifyObject = m_NotifyList[index];
                if (!notifyObject.linstening)
                {
                    NotifySystem.Listen(notifyObject.message, notifyObject.callback);
                    notifyObject.linstening = true;
                }
            }
        }
    }

    protected virtual void OnDisable()
    {
        if (m_NotifyList != null)
        {
            for (int index = 0; index < m_NotifyList.Count; index++)
            {
                NotifyObject notifyObject = m_NotifyList[index];
                // Entries flagged ignoreWindowHide keep listening while the window is hidden. Only
                // OnDestroy or RemoveListening removes them.
                if (notifyObject.linstening && !notifyObject.ignoreWindowHide)
                {
                    NotifySystem.RemoveListen(notifyObject.message, notifyObject.callback);
                    notifyObject.linstening = false;
                }
            }
        }
    }

    protected virtual void OnDestroy()
    {
        if (m_NotifyList != null)
        {
            for (int index = 0; index < m_NotifyList.Count; index++)
            {
                NotifyObject notifyObject = m_NotifyList[index];
                // Every entry is unsubscribed here, whatever its listening flag says.
                NotifySystem.RemoveListen(notifyObject.message, notifyObject.callback);
            }
            m_NotifyList.Clear();
        }
    }

    public void SetPositionX(float x)
    {
        SetPosition(x, transform.localPosition.y);
    }

    public void SetPositionY(float y)
    {
        SetPosition(transform.localPosition.x, y);
    }

    public void SetPosition(float x, float y)
    {
        transform.localPosition = new Vector3(x, y, transform.localPosition.z);
    }

    private class NotifyObject
    {
        public eNotifyMessage message;
        public Action<object> callback;
        public bool ignoreWindowHide;
        public bool linstening;

        public NotifyObject(eNotifyMessage message, Action<object> callback, bool ignoreWindowHide)
        {
            this.message = message;
            this.callback = callback;
            this.ignoreWindowHide = ignoreWindowHide;
            linstening = false;
        }
    }

    protected void ListeningNotify(eNotifyMessage message, Action<object> callback, bool ignoreWindowHide = false)
    {
        if (m_NotifyList == null)
            m_NotifyList = new List<NotifyObject>();

        // Every entry with this message is checked, so a second distinct callback is added and
        // heard alongside the first; repeating the callback of any existing entry is a no-op.
        NotifyObject notifyObject = m_NotifyList.Find((NotifyObject n) => { return n.message == message && n.callback.Equals(callback); });
        // Find only matches entries whose callback is equal, so a non-null result never passes the
        // second test and a new entry is added only when nothing matched.
        if (notifyObject == null || !notifyObject.callback.Equals(callback))
        {
            NotifyObject newNotifyObject = new NotifyObject(message, callback, ignoreWindowHide);
            // If the window is inactive and not flagged, subscribing waits for the next OnEnable.
            if (ignoreWindowHide || gameObject.activeInHierarchy)
            {
                NotifySystem.Listen(message, callback);
                newNotifyObject.linstening = true;
            }
            m_NotifyList.Add(newNotifyObject);
        }
    }

    protected void RemoveListening(eNotifyMessage message, Action<object> callback)
    {
        if (m_NotifyList != null && m_NotifyList.Count > 0)
        {
            NotifyObject notifyObject = m_NotifyList.Find((NotifyObject n) =>
            {
                return n.message == message && n.callback.Equals(callback);
            });
            if (notifyObject != null)
            {
                // RemoveListen is called even for an entry that is not listening, and only the
                // first matching entry is removed.
                NotifySystem.RemoveListen(message, callback);
                m_NotifyList.Remove(notifyObject);
            }
        }
    }

    public void Close(bool destroy = false)
    {
        // The window is closed through the window manager, looked up by this GameObject's name.
        GameCenter.WindowManager.CloseWindow(name, destroy);
    }

    protected void SetBoxCollider(GameObject go, bool set)
    {
        // Only objects with a UIPanel are affected. The collider is centred on the object and
        // sized to the UIRoot's manual size, so 1280 by 720 gives a size of (1280, 720, 0).
        // Turning it off disables the collider but keeps the component.
        UIPanel panel = go.GetComponent<UIPanel>();
        if (panel != null)
        {
            BoxCollider boxCollider = go.GetComponent<BoxCollider>();
            if (set)
            {
                if (boxCollider == null)
                    boxCollider = go.AddComponent<BoxCollider>();
                boxCollider.enabled = true;
                boxCollider.center = Vector3.zero;
                UIRoot uiRoot = GameUIProxy.Instance.UIRoot;
                boxCollider.size = new Vector3(uiRoot.manualWidth, uiRoot.manualHeight);
            }
            else if (boxCollider != null)
                boxCollider.enabled = false;
        }
    }

    public void SetUIDepth(int depth)
    {
        // Inactive children are included. Panels get consecutive depths in the order
        // GetComponentsInChildren returns them, so a depth of 10 with three panels gives 10, 11
        // and 12.
        UIPanel[] panels = gameObject.GetComponentsInChildren<UIPanel>(true);
        if (panels.Length > 0)
        {
            panels[0].depth = depth;
            if (panels.Length > 1)
            {
                for (int index = 1; index < panels.Length; index++)
                {
                    panels[index].depth = depth + index;
                }
            }
        }
    }

    #region Component

    protected UIComponent AppendComponent(eUIComponents componentEnum, bool show)
    {
        // This overload parents the component under the window itself.
        return AppendComponent(this.transform, componentEnum, show);
    }

    protected UIComponent AppendComponent(Transform parent, eUIComponents componentEnum, bool show = true)
    {
        // The component is created by its enum name and uses the window's current font. A null
        // result is returned as is, so callers must check for it.
        UIComponent component = GameUIProxy.Instance.CreateComponent(componentEnum.ToString(), this.WindowFont);
        if (component != null)
        {
            component.transform.SetParent(parent);
            component.gameObject.SetActive(show);
        }
        return component;
    }
    #endregion
}
