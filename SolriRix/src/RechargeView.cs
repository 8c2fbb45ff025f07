/*
 * Pages the diamond recharge list six entries at a time and shows the player's VIP progress above
 * it. InitView wires the arrows, counts the records in GameMall's dic_MallRecharge and derives the
 * page count. It then sets arrow visibility and fills the grid. Each arrow click moves i_PageStep
 * within 1..i_PageCount and repeats the arrow and refresh steps. RefreshView reuses the grid's
 * children, so the page it shows depends only on i_PageStep, and it finishes by redrawing the VIP
 * bar.
 */
using UnityEngine;

public class RechargeView : MonoBehaviour, IInitUI ,IBindComponent,IChildWindow
{
    public UILabel vipUpDiamondsLabel;
    public UILabel vipNowLevel;
    public UILabel vipToLevel;
    public UISlider vipSlider;
    public UILabel vipValueLabel;

    public GameObject btn_LeftArrow;
    public GameObject btn_RightArrow;

    public UIGrid rechargeGrid;
    public GameObject rechargeItem;
    
    #region data
    /// <summary>
    /// i_PageCount comes from CountPageCount. i_PageStep is the 1-based current page.
    /// i_PageChildCount is both the page size and the number of grid children.
    /// </summary>
    int i_PageCount;
    int i_TotalDataCount;
    int i_PageChildCount = 6;
    int i_PageStep = 1;
    #endregion

    #region IBindComponent Members
    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "VipSlider/VipChangeExplain", ref vipUpDiamondsLabel);
        QUtil.FindTo<UILabel>(transform, "VipSlider/FromVip/Label", ref vipNowLevel);
        QUtil.FindTo<UILabel>(transform, "VipSlider/ToVip/Label", ref vipToLevel);
        QUtil.FindTo<UISlider>(transform, "VipSlider/Slider", ref vipSlider);
        QUtil.FindTo<UILabel>(transform, "VipSlider/ValueLabel", ref vipValueLabel);

        QUtil.FindTo(transform, "ArrowGroup/ArrowLeft", ref btn_LeftArrow);
        QUtil.FindTo(transform, "ArrowGroup/ArrowRight", ref btn_RightArrow);

        QUtil.FindTo<UIGrid>(transform, "Scroll View/UIGrid", ref rechargeGrid);
        QUtil.FindTo(transform, "Prefabs/MallRechargeItem", ref rechargeItem);
    }
    #endregion

    #region IInitUI Members
    public void Init()
    {
    }
    #endregion

    #region IChildWindow Members
    public void InitView()
    {
        GameButton.Get(btn_LeftArrow).onClick = Click_LeftArrow;
        GameButton.Get(btn_RightArrow).onClick = Click_RightArrow;

        //钻石商品
        System.Collections.Generic.Dictionary<int, MallRecharge> arrayDiamond = Singleton<GameMall>.Instance.dic_MallRecharge;

        i_TotalDataCount = arrayDiamond.Count;
        CountPageCount(i_TotalDataCount);

        CountArrowShow();
        RefreshView();
        rechargeGrid.Reposition();
    }

    /// <summary>
    /// 计算VIP及VIP界面的显示
    /// </summary>
    void CountVip()
    {
        //获取玩家总充值量
        int playerTotalDiamonds = GameClient.Instance.m_UserData.n_totalRechargeDiamond;
        int needTotalDiamonds=0;

        //获取VIP信息
        System.Collections.Generic.Dictionary<int, VipData> vipArray = Singleton<GameVip>.Instance.dic_VipArray;

        //vip值界面显示
        int playerVipLevel = GameClient.Instance.m_UserData.n_vip;
        vipNowLevel.text = "Vip" + playerVipLevel.ToString();
        string toVipLevel=string.Empty;
        // A next level exists while the current level is below vipArray.Count - 1. Otherwise the
        // bar is shown full with the mallVipMax text.
        if (playerVipLevel < vipArray.Count - 1)
        {
            toVipLevel = (playerVipLevel + 1).ToString();
            vipToLevel.text = "Vip" + toVipLevel;
            needTotalDiamonds = vipArray[playerVipLevel+2].rechargeDiamonds;
            vipValueLabel.text = playerTotalDiamonds + "/" + needTotalDiamonds;
            int upDiamonds = needTotalDiamonds - playerTotalDiamonds;
            vipUpDiamondsLabel.TextLocalize("mallVipExplain",upDiamonds,toVipLevel);
            // The fill is the ratio of recharged to required diamonds, e.g. 300 of 1000 gives 0.3.
            vipSlider.value = (float)playerTotalDiamonds / needTotalDiamonds;
        }
        else
        {
            vipToLevel.text = string.Empty;
            playerTotalDiamonds=needTotalDiamonds=vipArray[vipArray.Count].rechargeDiamonds;
            vipValueLabel.text = playerTotalDiamonds + "/" + needTotalDiamonds;
            vipUpDiamondsLabel.TextLocalize("mallVipMax");
            vipSlider.value = 1.0f;
        }
    }

    /// <summary>
    /// 计算总页数
    /// </summary>
    void CountPageCount(int i_ArrayLength)
    {
        // Rounds up to whole pages with a minimum of one. With six per page, 14 records give 14/6
        // = 2.33 > 1 and 14 % 6 = 2, so 3 pages. Exactly 6 records give 1.0, which is not above 1,
        // so 1 page, and 0 records also give 1 page.
        if ((float)i_ArrayLength / i_PageChildCount > 1)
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

    /// <summary>
    /// 箭头显示
    /// </summary>
    void CountArrowShow()
    {
        // One page hides both arrows. On page 1 only the right arrow shows, on the last page only
        // the left, and on any page in between both.
        if (i_PageCount == 1)
        {
            btn_LeftArrow.SetActive(false);
            btn_RightArrow.SetActive(false);
        }
        else
        {
            if (i_PageStep > 1)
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

    /// <summary>
    /// 计算当前页数据显示数量
    /// </summary>
    int CountShowCount(int i_StartIndex)
    {
        int i_Count = 0;
        // Pages before the last are always full. On the last page both branches yield the
        // remainder: with 14 records page 3 starts at 12, 12 + 6 != 14, so 14 - 2 * 6 = 2 entries.
        if (i_PageStep == i_PageCount)
        {
            if (i_StartIndex + i_PageChildCount == i_TotalDataCount)
            {
                i_Count = i_PageChildCount;
            }
            else
            {
                i_Count = i_TotalDataCount - (i_PageStep - 1) * i_PageChildCount;
            }
        }
        else
        {
            i_Count = i_PageChildCount;
        }
        return i_Count;
    }

    public void RefreshView(object obj=null)
    {
        System.Collections.Generic.Dictionary<int, MallRecharge> arrayDiamond = Singleton<GameMall>.Instance.dic_MallRecharge;

        // Records are looked up by dictionary key, numbered from 1 across pages, so page 2 with
        // six per page reads keys 7 to 12.
        int i_Index = (i_PageStep - 1) * i_PageChildCount + 1;
        int i_Count = CountShowCount((i_PageStep - 1) * i_PageChildCount);

        for (int i = 0; i < i_PageChildCount; i++)
        {
            GameObject childObj;
            // On the first call the grid grows by one prefab clone each pass until it holds six.
            // Later calls find exactly six children and reuse them by position.
            if (rechargeGrid.transform.childCount == i_PageChildCount)
            {
                childObj = rechargeGrid.GetChild(i).gameObject;
            }
            else
            {
                childObj = NGUITools.AddChild(rechargeGrid.gameObject, rechargeItem);
            }
            
            RechargeItem mallItem = childObj.GetComponent<RechargeItem>();
            // Slots past the page's entry count are hidden rather than destroyed, so a short last
            // page keeps all six children for the next refresh.
            if (i < i_Count)
            {
                childObj.SetActive(true);
                mallItem.InitItem(arrayDiamond[i_Index+i]);
            }
            else
            {
                childObj.gameObject.SetActive(false);
            }
        }

        //显示玩家充值等级
        CountVip();
    }
    #endregion
    
    #region
    /// <summary>
    /// 点击向左箭头
    /// </summary>
    public eClickResult Click_LeftArrow(GameButton go)
    {
        // At page 1 the page stays unchanged, yet the arrows and grid are still redrawn.
        if (i_PageStep > 1)
        {
            --i_PageStep;
        }
        CountArrowShow();
        RefreshView();
        return eClickResult.None;
    }

    /// <summary>
    /// 点击向右箭头
    /// </summary>
    public eClickResult Click_RightArrow(GameButton go)
    {
        if (i_PageStep < i_PageCount)
        {
            ++i_PageStep;
        }
        CountArrowShow();
        RefreshView();
        return eClickResult.None;
    }
    #endregion
}
