/*
 * Shows VIP levels one page at a time, using i_PageStep as the one-based key into the VIP table.
 * Opening the window picks the level after the player's own, or the last level. CountArrowShow
 * then shows or hides the arrows for that page. RefreshView fills the title and benefit text and
 * calls CountVip, which shows recharge progress from the player's current level to the next. Arrow
 * clicks move the page and repeat both steps, and the buy button only shows a tip.
 */
using System.Collections.Generic;

//==============================================================================
//  
//  用于包括：Vip界面
//==============================================================================
using UnityEngine;

public class UIVip : UIWindow
{
    public UILabel vipUpDiamondsLabel;
    public UILabel vipNowLevel;
    public UILabel vipToLevel;
    public UISlider vipSlider;
    public UILabel vipValueLabel;

    public UILabel titleNameLabel;
    public UILabel vipExplainLabel;

    public GameObject btn_LeftArrow;
    public GameObject btn_RightArrow;

    public GameObject btn_Close;
    public GameObject btn_Buy;

    int i_PageCount;
    int i_TotalDataCount;
    /// <summary>
    /// One VIP level per page, so the page count equals the number of table entries.
    /// </summary>
    int i_PageChildCount = 1;
    /// <summary>
    /// Current page, used directly as the key into dic_VipArray.
    /// </summary>
    int i_PageStep = 1;

    public override void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "VipSlider/VipChangeExplain", ref vipUpDiamondsLabel);
        QUtil.FindTo<UILabel>(transform, "VipSlider/FromVip/Label", ref vipNowLevel);
        QUtil.FindTo<UILabel>(transform, "VipSlider/ToVip/Label", ref vipToLevel);
        QUtil.FindTo<UISlider>(transform, "VipSlider/Slider", ref vipSlider);
        QUtil.FindTo<UILabel>(transform, "VipSlider/ValueLabel", ref vipValueLabel);

        QUtil.FindTo(transform, "ArrowGroup/ArrowLeft", ref btn_LeftArrow);
        QUtil.FindTo(transform, "ArrowGroup/ArrowRight", ref btn_RightArrow);

        QUtil.FindTo<UILabel>(transform, "Title/Name", ref titleNameLabel);
        QUtil.FindTo<UILabel>(transform, "ExplainLabel", ref vipExplainLabel);

        QUtil.FindTo(transform, "Btn_Close", ref btn_Close);
        QUtil.FindTo(transform, "btn_buy", ref btn_Buy);
    }
    

    protected override void OnInit()
    {
        // Gives the buy button its gray background style.
        GameUIExtend.SetButtonBackground(btn_Buy.transform.FindChild("Background").GetComponent<UISprite>(), eButtonBackground.Normal_Gray);
        
        GameButton.Get(btn_LeftArrow).onClick = Click_LeftArrow;
        GameButton.Get(btn_RightArrow).onClick = Click_RightArrow;
        GameButton.Get(btn_Close).onClick = Click_Close;
        GameButton.Get(btn_Buy).onClick = Buy_Click;
    }

    private eClickResult Buy_Click(GameButton gb)
    {
        GameCenter.TipsPool.ShowTips("功能尚未开放");
        return eClickResult.None;
    }

    public override void OnOpenWindow(object data)
    {
        Dictionary<int, VipData> vipArray = Singleton<GameVip>.Instance.dic_VipArray;
        i_TotalDataCount = vipArray.Count;

        CountPageCount(i_TotalDataCount);

        // The player's own level sits at key n_vip + 1, so the page opens on the next level: n_vip
        // 3 opens key 5. At or next to the top, the last key is shown.
        if (GameClient.Instance.m_UserData.n_vip < vipArray.Count - 1)
        {
            i_PageStep = GameClient.Instance.m_UserData.n_vip + 2;
        }
        else
        {
            i_PageStep = vipArray.Count;
        }

        CountArrowShow();
        RefreshView();
    }

    void CountVip()
    {
        Dictionary<int, VipData> vipArray = Singleton<GameVip>.Instance.dic_VipArray;
        // Table keys are one-based, so VIP level n_vip is read at key n_vip + 1.
        int i_PlayerLevel = GameClient.Instance.m_UserData.n_vip + 1;
        vipNowLevel.text = "Vip" + vipArray[i_PlayerLevel].vipLevel.ToString();
        if (i_PlayerLevel < vipArray.Count)
        {
            int i_NextLevel = i_PlayerLevel + 1 > vipArray.Count ? i_PlayerLevel : i_PlayerLevel + 1;
            int i_NowRechargeDiamonds = GameClient.Instance.m_UserData.n_totalRechargeDiamond;
            int i_NexgRechargeDiamonds = vipArray[i_NextLevel].rechargeDiamonds;
            vipToLevel.text = "Vip" +vipArray[i_NextLevel].vipLevel.ToString();
            GameUIExtend.TextLocalize(vipValueLabel, "format{0}/{1}", i_NowRechargeDiamonds.ToString(), i_NexgRechargeDiamonds.ToString());
            // Remaining diamonds and slider ratio: 300 recharged out of 500 shows 300/500, 200
            // still needed, and the slider at 0.6.
            int diamondsValue = i_NexgRechargeDiamonds - i_NowRechargeDiamonds;

            GameUIExtend.TextLocalize(vipUpDiamondsLabel, "mallVipExplain", diamondsValue, vipToLevel.text);


            vipSlider.value = (float)i_NowRechargeDiamonds /(float) i_NexgRechargeDiamonds;
        }
        else
        {
            //已经满级
            vipToLevel.text = string.Empty;
            // At the top level both sides show the last entry's requirement and the slider is
            // full.
            GameUIExtend.TextLocalize(vipValueLabel, "format{0}/{1}", vipArray[vipArray.Count].rechargeDiamonds, vipArray[vipArray.Count].rechargeDiamonds);
            GameUIExtend.TextLocalize(vipUpDiamondsLabel, "mallVipMax");
            vipSlider.value = 1;
        }
    }

    void CountPageCount(int i_ArrayLength)
    {
        // Ceiling division: 7 entries at 1 per page give 7 pages, and a table with one entry or
        // none gives 1.
        if ((float)i_ArrayLength / (float)i_PageChildCount > 1)
        {
            if (i_ArrayLength % i_PageChildCount == 0)
            {
                i_PageCount = i_ArrayLength / i_PageChildCount;
            }
            else
            {
                i_PageCount = i_ArrayLength / i_PageChildCount + 1;
            }
        }
        else
        {
            i_PageCount = 1;
        }
    }

    void CountArrowShow()
    {
        if (i_PageCount == 1)
        {
            btn_LeftArrow.SetActive(false);
            btn_RightArrow.SetActive(false);
        }
        else
        {
            // The left arrow appears only above page 2, matching Click_LeftArrow, which never goes
            // below page 2. The right arrow appears while later pages remain.
            if (i_PageStep > 2)
            {
                btn_LeftArrow.SetActive(true);
                if (i_PageStep < i_PageCount)
                {
                    btn_RightArrow.SetActive(true);
                }
                else
                {
                    btn_RightArrow.SetActive(false);
                }
            }
            else
            {

                btn_LeftArrow.SetActive(false);
                btn_RightArrow.SetActive(true);
            }
        }
    }

    void RefreshView()
    {
        Dictionary<int, VipData> vipArray = Singleton<GameVip>.Instance.dic_VipArray;
        titleNameLabel.text = "Vip" + vipArray[i_PageStep].vipLevel.ToString();

        string content = vipArray[i_PageStep].explain;
        // Backslashes are removed and the text is split on the letter r, so Gold+5\rExp+5 becomes
        // the paragraphs Gold+5 and Exp+5, each followed by a blank line.
        content = content.Replace("\\", string.Empty);
        string[] s = content.Split('r');
        string levelExplain = string.Empty;
        for (int i = 0; i < s.Length; i++)
        {
            levelExplain += s[i] + "\n\n";
        }

        vipExplainLabel.text = levelExplain;

        CountVip();
    }

    /// <summary>
    /// 左箭头点击
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_LeftArrow(GameButton go)
    {
        // Page 2 is the lowest page reachable by arrow.
        if (i_PageStep > 2)
        {
            i_PageStep--;
        }

        CountArrowShow();
        RefreshView();

        return eClickResult.None;
    }

    /// <summary>
    /// 右箭头点击
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    public eClickResult Click_RightArrow(GameButton go)
    {
        // Stops at the last page.
        if (i_PageStep < i_PageCount)
        {
            i_PageStep++;
        }

        CountArrowShow();
        RefreshView();

        return eClickResult.None;
    }

    public eClickResult Click_Close(GameButton go)
    {
        Close(true);
        return eClickResult.None;
    }
}
