/*
 * Turns a GameObject into a clickable NGUI button: from its two serialized flags it can make sure
 * a BoxCollider exists and attach a UIButtonScale press effect. Clicks are first checked against
 * the unlock level or stage of openingFunctionId, and a tip is shown instead when it is still
 * locked. Otherwise the click goes to onClick, then to the owning GameControlsGroup, then to
 * appendEvent. A result of eClickResult.None from onClick, the group or onPress plays the button
 * sound. The static Get overloads attach the component from code and apply the flags straight
 * away.
 */
using UnityEngine;

public class GameButton : MonoBehaviour
{
    [SerializeField] protected bool m_autoAddCollider;

    [SerializeField] protected bool m_useClickScale;

    private BoxCollider m_boxCollider;

    private static int mPressCount;

    public OnGameButtonClick onClick;
    public OnGameButtonPress onPress;

    /// <summary>
    /// Its return value is ignored. It runs after onClick and the group on a click, and from
    /// OnPress on release when onPress is set.
    /// </summary>
    public OnGameButtonClick appendEvent;

    /// <summary>
    /// GameControlsGroup.Ctor leaves group null for a button with this set, so the group's
    /// OnClickOption never sees it.
    /// </summary>
    public bool notGrouped;
    public int openingFunctionId;
    public GameControlsGroup group;

    [HideInInspector]
    public object appendInfo;

    public static int PressCount {
        get
        {
            return mPressCount;
        }
    }

    public BoxCollider ButtonCollider {
        get { return m_boxCollider; }
    }


    public bool AutoAddCollider {
        get
        {
            return m_autoAddCollider;
        }
        // The value is only written while the flag is still false, so once it is true it stays
        // true; each write made here re-runs the collider check.
        set
        {
            if (!m_autoAddCollider)
            {
                m_autoAddCollider = value;
                AutoAddColliderChange();
            }
        }
    }

    public bool UseClickScale {
        get
        {
            return m_useClickScale;
        }
        set
        {
            if (m_useClickScale != value)
            {
                m_useClickScale = value;
                UseClickScaleChange();
            }
        }
    }

    /// <summary>
    /// These are the editor defaults, and Get(GameObject) also calls this on a freshly added
    /// component.
    /// </summary>
    protected virtual void Reset()
    {
        m_autoAddCollider = true;
        m_useClickScale = true;
    }

    protected virtual void Awake()
    {
        AutoAddColliderChange();
        UseClickScaleChange();
    }

    protected virtual void Start()
    {
    }

    public bool Active {
        get
        {
            // This is false when there is no collider, because NGUI needs a collider to deliver
            // the click.
            if ((this).enabled && m_boxCollider != null &&
                m_boxCollider.enabled)
            {
                return true;
            }
            return false;
        }
        set
        {
            // Only the collider is toggled, so with no collider the setter does nothing and
            // enabled is left as it is.
            if (m_boxCollider != null)
            {
                m_boxCollider.enabled = value;
            }
        }
    }

    private void AutoAddColliderChange()
    {
        if (m_autoAddCollider && m_boxCollider == null)
        {
            m_boxCollider = GetComponent<BoxCollider>();
            // If no BoxCollider is already on the object, NGUITools adds one for the widgets, and
            // it is fetched again to be cached.
            if (m_boxCollider == null)
            {
                NGUITools.AddWidgetCollider(gameObject, true);
                m_boxCollider = GetComponent<BoxCollider>();
            }

        }
    }

    private void UseClickScaleChange()
    {
        var tp = gameObject.GetComponent<UIButtonScale>();
        if (m_useClickScale)
        {
            // A scale component created here gets hover of one (no change) and pressed of 0.7, so
            // the button shrinks to 70% while held; an existing one keeps its own values.
            if (tp == null)
            {
                tp = gameObject.AddComponent<UIButtonScale>();
                tp.hover = Vector3.one;
                tp.pressed = Vector3.one*0.7f;
            }
            tp.enabled = true;
        }
        else
        {
            if (tp != null)
            {
                tp.enabled = false;
            }
        }
    }

    protected virtual void OnClick()
    {
        // Example: if the queried data has level 20 and the player is level 15, the level tip
        // shows and no handler runs; the stage check is reached only when the level check passed.
        if (openingFunctionId > 0)
        {
            FunctionOpenData d = Singleton<FunctionOpenMgr>.Instance.Query(openingFunctionId);
            if (d != null)
            {
                bool hanle = false;
                if (d.level > 0 && d.level > GameClient.Instance.m_UserData.CurLevel)
                {
                    GameCenter.TipsPool.ShowTips(
                        GameCenter.LocalizeManager.GetFormat("functionOpen_tips1{0}", d.level.ToString()), true);
                    hanle = true;
                }
                if (!hanle && d.passStage > 0 && d.passStage > GameClient.Instance.m_UserData.n_curMaxMapID)
                {
                    GameCenter.TipsPool.ShowTips(
                        GameCenter.LocalizeManager.GetFormat("functionOpen_tips2{0}", d.passStage.ToString()), true);
                    hanle = true;
                }

                if (hanle)
                {
                    return;
                }
            }
        }

        // onClick runs first, then the group, then appendEvent; the results of onClick and the
        // group each go to ClickResultHandler.
        if (onClick != null)
        {
            ClickResultHandler(onClick(this));
        }
        if (group != null) {
            ClickResultHandler( group.OnClickOption(transform, this));
        }
        if (appendEvent != null) {
            appendEvent(this);
        }
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (onPress != null)
        {
            // On press down the handler still runs, but its result is ignored, so the sound and
            // appendEvent only follow the release.
            if (isPressed)
            {
                onPress(this, isPressed);
            }
            else
            {
                ClickResultHandler(onPress(this, isPressed));
                if (appendEvent != null)
                {
                    appendEvent(this);
                }
            }
        }
    }

    private void ClickResultHandler(eClickResult result)
    {
        // Only None plays the button sound; Success and Fail are silent.
        switch (result)
        {
            case eClickResult.None:
                Singleton<SoundMgr>.Instance.PlaySound(SoundMgr.eSoundType.Button, false);
                break;
            case eClickResult.Success:
                break;
            case eClickResult.Fail:
                break;
        }
    }

    public static GameButton Get(GameObject go)
    {
        GameButton gb = go.GetComponent<GameButton>();
        if (gb == null)
        {
            gb = go.AddComponent<GameButton>();
            gb.Reset();
            gb.AutoAddColliderChange();
            gb.UseClickScaleChange();
        }
        return gb;
    }

    public static GameButton Get(GameObject go, bool clickScale, bool autoAddCollider = true)
    {
        GameButton gb = go.GetComponent<GameButton>();
        if (gb == null)
        {
            gb = go.AddComponent<GameButton>();
        }
        // The fields are written directly rather than through the properties, so autoAddCollider
        // can be turned off; an existing collider is kept, and clickScale false only disables the
        // scale.
        gb.m_useClickScale = clickScale;
        gb.m_autoAddCollider = autoAddCollider;
        gb.AutoAddColliderChange();
        gb.UseClickScaleChange();
        return gb;
    }

    public delegate eClickResult OnGameButtonClick(GameButton gb);

    public delegate eClickResult OnGameButtonPress(GameButton gb, bool isPress);
}
