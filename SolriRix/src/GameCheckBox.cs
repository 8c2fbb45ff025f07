/*
 * Holds two NGUI widgets: a multi-select check group and an item icon with optional overlay
 * sprites. At Ctor, CheckButton clones the selection template onto each option and keeps the clone
 * for option i at checks[i]. It treats selectIndexs as the selected set. A click either toggles
 * the option through SelectCheck or, with notAutoChecked, only reports the index so the listener
 * can apply its choice through SetSelection. GameBagIcon creates its power marker and bubble
 * sprites as children of its own object on first use, and after that only toggles or retargets
 * them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CheckButton : GameControlsGroup {
    public Transform selection;
    /// <summary>
    /// Selected option indexes, read at init to choose which marks start visible; SelectCheck and
    /// SetSelection test IsCheck before adding, so neither adds an index twice.
    /// </summary>
    public List<int> selectIndexs;
    public bool notAutoChecked;
    private List<GameObject> checks;
    public Action<int> OnClickChange;

    /// <summary>
    /// base.Ctor runs before InitCheckBox, which reads the inherited options list and the selected
    /// indexes.
    /// </summary>
    public override void Ctor()
    {
        base.Ctor();
        InitCheckBox();
    }
    /// <summary>
    /// Number of marks created; 0 until InitCheckBox has run.
    /// </summary>
    public int Count
    {
        get
        {
            if(checks != null)
            {
                return checks.Count;
            }
            return 0;
        }
    }
    private void InitCheckBox()
    {
        checks = new List<GameObject>();
        // One clone per option, so checks[i] is the mark for options[i]; each is reparented under
        // its option and reset to local origin and unit scale so it sits on the option whatever
        // the template's own transform was.
        for (int i = 0; i < options.Count; i++)
        {
            Transform t = UnityEngine.Object.Instantiate(selection) as Transform;
            t.SetParent(options[i].transform);
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            t.gameObject.SetActive(IsCheck(i));
            checks.Add(t.gameObject);
        }
        // The template is hidden after cloning so only the per-option copies show.
        selection.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns None on both paths; SelectCheck ignores a negative index, while the notAutoChecked
    /// path forwards whatever GetIndex returns without changing any mark.
    /// </summary>
    public override eClickResult OnClickOption(Transform trans, GameButton gb)
    {
        if(notAutoChecked)
        {
            NotifyEvent(GetIndex(gb));
        }
        else
        {
            SelectCheck(GetIndex(gb));
        }
        return eClickResult.None;
    }

    /// <summary>
    /// Linear scan; with selectIndexs {0, 3}, IsCheck(3) is true and IsCheck(1) is false.
    /// </summary>
    public bool IsCheck(int index)
    {
        for (int i = 0; i < selectIndexs.Count; i++)
        {
            if(index == selectIndexs[i])
            {
                return true;
            }
        }
        return false;
    }
    public void SelectCheck(int index)
    {
        if(index < 0)
        {
            return;
        }
        // Toggles: a selected index is hidden and removed, an unselected one shown and added, and
        // the listener hears the index either way.
        if(IsCheck(index))
        {
            checks[index].SetActive(false);
            selectIndexs.Remove(index);
        }
        else
        {
            checks[index].SetActive(true);
            selectIndexs.Add(index);
        }
        NotifyEvent(index);
    }

    private void NotifyEvent(int index)
    {
        if (OnClickChange != null)
        {
            OnClickChange(index);
        }
    }

    /// <summary>
    /// 设置选项状态
    /// </summary>
    /// <param name="index">option索引</param>
    /// <param name="ischeck">是否选中</param>
    public void SetSelection(int index, bool ischeck)
    {
        // IsCheck reads only selectIndexs, so showing the mark first does not affect oldstatus;
        // unlike SelectCheck, no OnClickChange is raised here.
        checks[index].SetActive(ischeck);

        bool oldstatus = IsCheck(index);//获取option原来的状态
        if (ischeck)//如果可选
        {
            if (!oldstatus)//如果且原本不可选
            {
                selectIndexs.Add(index);
            }
        }
        else//如果不可选
        {
            if (oldstatus)//如果且原本可选
            {
                selectIndexs.Remove(index);
            }
        }
    }

}
public class GameBagIcon : GameIcon
{
    GameObject m_PowerClue;
    private UISprite mBouy;

    /// <summary>
    /// The marker is built only on the first request to show it; a hide request before that returns
    /// at once, so no sprite is made just to be hidden.
    /// </summary>
    public void DisplayPowerClue(bool display)
    {
        if (m_PowerClue == null)
        {
            if (display == false)
                return;
            // Placed at local (26, -26), rotated 90 degrees about z, flipped horizontally and
            // sized 30 by 30.
            UISprite denote = NGUITools.AddSprite(gameObject, GameCenter.AtlasManager.Get(eAtlas.common), "ui_common_51");

            denote.transform.SetParent(transform);
            denote.transform.localPosition = new Vector3(26, -26);
            denote.transform.localScale = Vector3.one;
            denote.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
            denote.flip = UIBasicSprite.Flip.Horizontally;

            denote.width = 30;
            denote.height = 30;
            m_PowerClue = denote.gameObject;
        }
        m_PowerClue.SetActive(display);
    }

    //气泡-----------
    public void InitBuoy(UIAtlas atlas,string spriteName,Vector3 position)
    {
        if (mBouy == null)
        {
            mBouy = NGUITools.AddSprite(gameObject,atlas,spriteName);

            mBouy.transform.SetParent(transform);
            mBouy.transform.localScale = Vector3.one;
            mBouy.transform.localRotation = Quaternion.identity;
            mBouy.MakePixelPerfect();
        }
        else
        {
            mBouy.atlas = atlas;
            mBouy.spriteName = spriteName;
        }
        mBouy.transform.localPosition = position;
    }
    /// <summary>
    /// Does nothing until InitBuoy has created the sprite.
    /// </summary>
    public void DisplayBuoy(bool display)
    {
        if (mBouy != null)
        {
            mBouy.gameObject.SetActive(display);
        }
    }
}
