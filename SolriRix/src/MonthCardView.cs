/*
 * A paged view of month cards, two per page, together with a VIP progress bar. InitView binds the
 * arrows, counts dic_MallMonthCard, and sets the page count, arrows and cells; the arrow handlers
 * move the page and redraw. RefreshView fills each visible MonthCardItem from table keys starting
 * at 1. It then calls CountVip, which updates the VIP labels and slider from the player's total
 * recharged diamonds and current VIP level.
 */
using UnityEngine;
using System.Collections.Generic;

public class MonthCardView : MonoBehaviour, IInitUI,IBindComponent, IChildWindow {

    public UILabel vipUpDiamondsLabel;                                            //vip升级所需钻石
    public UILabel vipNowLevel;                                                   //当前vip等级
    public UILabel vipToLevel;                                                    //下一级vip等级
    public UISlider vipSlider;                                                    //vipSlider
    public UILabel vipValueLabel;                                                 //vip钻石数量相对数值
    public GameObject btn_LeftArrow;                                              //左箭头
    public GameObject btn_RightArrow;                                             //右箭头
    public UIGrid monthCardGrid;                                                  //月卡
    public GameObject monthCardItem;                                              //月卡界面
    /// <summary>
    /// Two cards per page. With 3 cards, CountPageCount gives 2 pages, and the second page shows
    /// one card.
    /// </summary>
    private int i_PageChildCount = 2;                                             //单页面月卡数量   
    private int i_PageCount;                                                     //切页数量
    private int i_TotalDataCount;                                                 //总体数量
    /// <summary>
    /// InitView does not reset this, so calling it again keeps the page that was last shown.
    /// </summary>
    private int i_PageStep = 1;                                                   //当前页数

    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "VipSlider/VipChangeExplain", ref vipUpDiamondsLabel);
        QUtil.FindTo<UILabel>(transform, "VipSlider/FromVip/Label", ref vipNowLevel);
        QUtil.FindTo<UILabel>(transform, "VipSlider/ToVip/Label", ref vipToLevel);
        QUtil.FindTo<UISlider>(transform, "VipSlider/Slider", ref vipSlider);
        QUtil.FindTo<UILabel>(transform, "VipSlider/ValueLabel", ref vipValueLabel);
        QUtil.FindTo(transform, "ArrowGroup/ArrowLeft", ref btn_LeftArrow);
        QUtil.FindTo(transform, "ArrowGroup/ArrowRight", ref btn_RightArrow);
        QUtil.FindTo<UIGrid>(transform, "Scroll View/UIGrid", ref monthCardGrid);
        QUtil.FindTo(transform, "Prefabs/MonthCardItem", ref monthCardItem);
    }

    public void Init()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void InitView()
    {
        GameButton.Get(btn_LeftArrow).onClick = Click_LeftArrow;
        GameButton.Get(btn_RightArrow).onClick = Click_RightArrow;

        Dictionary<int, MallMonthCard> dic = Singleton<GameMall>.Instance.dic_MallMonthCard;
        i_TotalDataCount = dic.Count;
        CountPageCount(i_TotalDataCount);
        CountArrowShow();
        
        RefreshView();
        monthCardGrid.Reposition();
    }

    /// <summary>
    /// 月卡的特殊vip统计
    /// </summary>
    private void CountVip()
    {
        // The player's total recharged diamonds, which are compared with a threshold from the VIP
        // table.
        int n_cur_diamond = GameClient.Instance.m_UserData.n_totalRechargeDiamond;
        int n_total_diamond = 0;
        Dictionary<int, VipData> dic = Singleton<GameVip>.Instance.dic_VipArray;
        int n_now_level = GameClient.Instance.m_UserData.n_vip;
        vipNowLevel.text = "Vip" + n_now_level.ToString();
        string s_now_vip = string.Empty;
        // Levels below Count - 1 get a next-level target. Higher levels show the maximum state
        // instead.
        if (n_now_level < dic.Count - 1)
        {
            s_now_vip = (n_now_level + 1).ToString();
            vipToLevel.text = "Vip" + s_now_vip;
            // The target is read from key (level + 2). At VIP 3, the bar uses the entry at key 5
            // while the next-level label reads Vip4.
            n_total_diamond = dic[n_now_level + 2].rechargeDiamonds;
            vipValueLabel.text = n_cur_diamond + "/" + n_total_diamond;
            // For example, with 600 recharged and a target of 1000, the text reports 400 more and
            // the slider sits at 0.6.
            int n_reduce_diamonds = n_total_diamond - n_cur_diamond;
            GameUIExtend.TextLocalize(vipUpDiamondsLabel, "mallVipExplain", n_reduce_diamonds, s_now_vip);
            // The float cast keeps the ratio fractional. Integer division would give 0 until the
            // target is reached.
            vipSlider.value = (float)n_cur_diamond / n_total_diamond;
        }
        else
        {
            vipToLevel.text = string.Empty;
            // At the top level both numbers are set to the threshold at key Count, so the text
            // shows that value over itself and the slider is full.
            n_cur_diamond = n_total_diamond = dic[dic.Count].rechargeDiamonds;
            vipValueLabel.text = n_cur_diamond + "/" + n_total_diamond;
            GameUIExtend.TextLocalize(vipUpDiamondsLabel, "mallVipMax");
            vipSlider.value = 1;
        }
    }

    /// <summary>
    /// 计算页数
    /// </summary>
    /// <param name="i_ArrayLength"></param>
    private void CountPageCount(int i_ArrayLength)
    {
        // This is ceiling division with a minimum of one page: 4 cards give 2 pages, 5 give 3, and
        // 2 or fewer give 1.
        if (((float)i_ArrayLength / i_PageChildCount) > 1)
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
    /// 计算箭头显示
    /// </summary>
    private void CountArrowShow()
    {
        // The same arrow rule as the other views: left shows after page one, right shows before
        // the last page, and both are hidden when there is a single page.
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
    /// 统计显示节点
    /// </summary>
    /// <param name="i_StartIndex"></param>
    /// <returns></returns>
    private int CountShowCount(int i_StartIndex)
    {
        int i_Result = 0;                                                         //返回结果
        // With 3 cards on page 2, the start is 2 and 2 + 2 is not 3, so 3 - 2 = 1 card shows. With
        // 4 cards, 2 show.
        if (i_PageStep == i_PageCount)
        {
            if (i_StartIndex + i_PageChildCount == i_TotalDataCount)
            {
                i_Result = i_PageChildCount;
            }
            else
            {
                i_Result = i_TotalDataCount - (i_PageStep - 1) * i_PageChildCount;
            }
        }
        else
        {
            i_Result = i_PageChildCount;
        }
        return i_Result;
    }
    /// <summary>
    /// 刷新界面显示
    /// </summary>
    private void RefreshView()
    {
        Dictionary<int, MallMonthCard> dic = Singleton<GameMall>.Instance.dic_MallMonthCard;
        //下标起始值
        int startIndex = (i_PageStep - 1) * i_PageChildCount + 1;
        //剩余应该显示的数量
        int i_ShowCount = CountShowCount((i_PageStep - 1) * i_PageChildCount);
        //单页面设定以后直接刷新数据即可
        for (int i = 0; i < i_PageChildCount; i++)
        {
            GameObject tmpFunctionItem;
            // New cells are added only while the grid does not hold exactly two children. After
            // the first refresh, the same two are reused.
            if (monthCardGrid.transform.childCount == i_PageChildCount)
            {
                tmpFunctionItem = monthCardGrid.GetChild(i).gameObject;
            }
            else
            {
                tmpFunctionItem = NGUITools.AddChild(monthCardGrid.gameObject, monthCardItem);
            }

            MonthCardItem tmp_FunctionItem = tmpFunctionItem.GetComponent<MonthCardItem>();

            //判断是否是剩余的显示
            if (i < i_ShowCount)
            {
                // Table keys must run from 1 with no gaps, so cell 0 on page 2 reads key 3.
                // SetData runs before InitItem, so the state and handlers are set before the price
                // and name.
                tmpFunctionItem.SetActive(true);
                //功能列表
                tmp_FunctionItem.SetData(dic[startIndex + i].id);
                // itemCost, not itemDiamond, is the value that reaches the price label.
                tmp_FunctionItem.InitItem(string.Empty, dic[startIndex + i].itemDiamond, dic[startIndex + i].itemCost);
                tmp_FunctionItem.SetName(dic[startIndex + i].itemName);
                tmp_FunctionItem.SetExplain(dic[startIndex + i].itemExplain);
            }
            else
            {
                tmpFunctionItem.gameObject.SetActive(false);
            }
        }
        // The VIP bar is redrawn on every page change as well as in InitView.
        CountVip();
    }
    /// <summary>
    /// 点击左箭头
    /// </summary>
    /// <returns></returns>
    public eClickResult Click_LeftArrow(GameButton go)
    {
        // The page never drops below one, and the redraw runs on every click.
        if (i_PageStep > 1)
        {
            i_PageStep--;
        }
        CountArrowShow();
        RefreshView();
        return eClickResult.None;
    }

    /// <summary>
    /// 点击右箭头
    /// </summary>
    /// <returns></returns>
    public eClickResult Click_RightArrow(GameButton go)
    {
        // The page stops at i_PageCount, and the cells and VIP bar are redrawn on every click.
        if (i_PageStep < i_PageCount)
        {
            i_PageStep++;
        }
        CountArrowShow();
        RefreshView();
        return eClickResult.None;
    }

}
