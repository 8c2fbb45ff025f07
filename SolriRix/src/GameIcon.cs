/*
 * Item, skill and currency icon built on GameButton, showing an icon sprite, a quality edge, a
 * name and a count from optional child widgets. BindComponent finds those children by name, and
 * every SetIcon overload stores its values and redraws through UpdateIcon. A click opens item tips
 * when SetClickTips has stored an ItemDataBase; otherwise it takes the normal GameButton click
 * path.
 */
using UnityEngine;

public class GameIcon : GameButton, IInitUI, IBindComponent
{
    public eIconType m_type;
    public string m_iconName;
    public eItemQuality quality;
    public string m_name;
    public int m_count;

    private int m_level;
    private object m_tipsData;

    public bool snap = false;

    public UISprite sp_Icon;

    public UISprite sp_Edge;

    public UILabel lab_Name;

    public UILabel lab_Count;

    #region override

    public virtual void BindComponent()
    {
        sp_Icon = FindComponent<UISprite>(transform, "icon");
        sp_Edge = FindComponent<UISprite>(transform, "edge");
        lab_Name = FindComponent<UILabel>(transform, "name");
        lab_Count = FindComponent<UILabel>(transform, "count");

    }

    public virtual void Init()
    {
        SetIcon(m_type, m_iconName, m_count);
    }

    /// <summary>
    /// Returns null when the named child or the component is missing, and every setter below checks
    /// for that null.
    /// </summary>
    protected T FindComponent<T>(Transform trans, string name) where T : class 
    {
        Transform t = trans.Find(name);
        if (t != null)
        {
            return t.GetComponent<T>();
        }
        return null;
    }


    #endregion

    #region set icon properties

    public void SetIcon(eIconType type, int count)
    {
        m_type = type;
        m_count = count;
        UpdateIcon();
    }

    public void SetIcon(eIconType type, string iconName, int count = 0)
    {
        m_iconName = iconName;
        SetIcon(type, count);
    }

    public void SetIcon(eIconType type, string iconName, int count, eItemQuality qualt)
    {
        quality = qualt;
        m_iconName = iconName;
        SetIcon(type, count);
    }


    public void SetName(string strName)
    {
        m_name = strName;
        SetLabelText(lab_Name, strName);
    }

    public void SetEmptyIcon()
    {
        // Sprites are hidden by alpha 0 rather than deactivated, and SetSprite sets alpha back to
        // 1.
        SetEmptySprite(sp_Icon);
        SetEmptySprite(sp_Edge);
        SetLabelText(lab_Count, string.Empty);
    }

    private void SetEmptySprite(UISprite sp)
    {
        if (sp != null)
        {
            sp.alpha = 0f;
        }
    }

    public virtual void UpdateIcon()
    {

        switch (m_type)
        {
            case eIconType.skill:
                // An unnamed skill clears the icon and returns early, so the name and count labels
                // are not refreshed.
                if (string.IsNullOrEmpty(m_iconName))
                {
                    SetEmptyIcon() ; return;
                }
                SetSprite(sp_Icon, eAtlas.skill, m_iconName);
                break;
            case eIconType.gold:
                SetSprite(sp_Icon, eAtlas.icon, "jtrq_jl_jb");
                SetEmptySprite(sp_Edge);
                break;
            case eIconType.diamond:
                SetSprite(sp_Icon, eAtlas.icon, "jtrq_jl_zs");
                SetEmptySprite(sp_Edge);
                break;
            case eIconType.item:
            case eIconType.equip:
                SetSprite(sp_Icon, eAtlas.icon, m_iconName, "xxxx");
                // The edge sprite name comes from the quality's integer value; a quality whose
                // value is 3 gives "quality_3".
                SetSprite(sp_Edge, eAtlas.icon, string.Format("quality_{0}", ((int) quality).ToString()));
                break;
        }
        SetLabelText(lab_Name, m_name);
        // Counts below 2 hide the label: 1 shows nothing, while 5 shows "5".
        if (m_count < 2)
        {
            SetLabelText(lab_Count, null);
        }
        else
        {
            SetLabelText(lab_Count, m_count.ToString());
        }
    }


    protected void SetSprite(UISprite sp, eAtlas atlas, string spriteName, string backName = null)
    {
        if (sp != null)
        {
            if (backName == null)
            {
                GameCenter.AtlasManager.SetSprite(sp, atlas, spriteName);
            }
            else
            {
                GameCenter.AtlasManager.SetSprite(sp, atlas, spriteName, backName);
            }
            sp.alpha = 1f;
            // With snap on, the sprite is resized to the native pixel size of the new image.
            if (snap)
            {
                sp.MakePixelPerfect();
            }
        }
    }

    protected void SetLabelText(UILabel lab, string text)
    {
        if (lab != null)
        {
            // Null or empty text hides the label's GameObject, and it is shown again once it has
            // text.
            if (string.IsNullOrEmpty(text))
            {
                lab.gameObject.SetActive(false);
            }
            else
            {
                lab.gameObject.SetActive(true);
                lab.text = text;
            }
        }
    }

    public void SetClickTips(object data,int level,int count)
    {
        m_tipsData = data;
        m_level = level;
        // This also overwrites m_count, which the next UpdateIcon call shows.
        m_count = count;
    }

    protected override void OnClick()
    {
        // When tips data is set, base.OnClick is skipped even for data that is not an
        // ItemDataBase.
        if (m_tipsData != null)
        {
            if (m_tipsData is ItemDataBase)
            {
                ItemDataBase item = m_tipsData as ItemDataBase;
                var tipsUI = GameCenter.WindowManager.OpenWindow("UIItemTips", GameUIProxy.eUILayer.Popup) as UIItemTips;
                tipsUI.ShowTips(item, m_level, m_count);
            }
            return;
        }
        base.OnClick();
    }


    /// <summary>
    /// base.Reset is not called, so an icon added in the editor starts with no auto collider and no
    /// click scale.
    /// </summary>
    protected override void Reset()
    {
        base.m_autoAddCollider = false;
        base.m_useClickScale = false;
    }

    #endregion
}
