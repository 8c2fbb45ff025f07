/*
 * A paged grid of mall functions and skills, nine cells per page, built from GameMall's
 * dic_MallFunction. InitView binds the arrow handlers, derives the item and page counts, and sets
 * the current page, then runs CountArrowShow and RefreshView; each arrow handler repeats those two
 * steps after moving the page. RefreshView reuses the grid's children once nine exist and
 * otherwise adds cells from the prefab. It fills each visible cell from the dictionary, the
 * player's purchased list and the learned-skill list. BuyServerBack rebuilds the whole view
 * starting from page one.
 */
using UnityEngine;
using System.Collections.Generic;

public class FunctionView : MonoBehaviour, IInitUI,IBindComponent, IChildWindow {

    public GameObject btn_LeftArrow;                                              //左箭头     
    public GameObject btn_RightArrow;                                             //右箭头
    public UIGrid functionGrid;                                                   //功能布局
    public GameObject functionItem;                                               //功能节点
    /// <summary>
    /// Cells per page. CountPageCount, CountShowCount and RefreshView all depend on this same
    /// value.
    /// </summary>
    private int i_PageChildCount = 9;                                             //单页面节点数量              
    /// <summary>
    /// The current page, counted from 1. The arrow handlers keep it within 1 to i_PageCount;
    /// InitView can set it directly.
    /// </summary>
    public int i_PageStep = 1;                                                   //当前页数
    private int i_PageCount;                                                      //页面数量
    private int i_TotalDataCount;                                                 //总共数据个数 

    public void BindComponent()
    {
        QUtil.FindTo(transform, "ArrowGroup/ArrowLeft", ref btn_LeftArrow);
        QUtil.FindTo(transform, "ArrowGroup/ArrowRight", ref btn_RightArrow);
        QUtil.FindTo<UIGrid>(transform, "Scroll View/UIGrid", ref functionGrid);
        QUtil.FindTo(transform, "Prefabs/FunctionItem", ref functionItem);
    }

    public void Init()
    {

    }

    /// <summary>
    /// 购买服务器回调
    /// </summary>
    /// <param name="obj"></param>
    public void BuyServerBack(object obj)
    {
        // Passing -1 makes InitView go back to page one and recount the pages.
        InitView(-1);
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void InitView(int page = -1)
    {
        GameButton.Get(btn_LeftArrow).onClick = Click_LeftArrow;
        GameButton.Get(btn_RightArrow).onClick = Click_RightArrow;

        Dictionary<int, MallFunction> dic = Singleton<GameMall>.Instance.dic_MallFunction;
        // Two entries are left out of the count. With 20 entries, i_TotalDataCount is 18, which
        // gives two full pages. With fewer than two entries the total is zero or negative, and no
        // cell is shown.
        i_TotalDataCount = dic.Count - 2;
        CountPageCount(i_TotalDataCount);
        if (page == -1)
        {
            i_PageStep = 1;
        }
        else
        {
            // Any other value is used as given, so a caller must pass a page within 1 to
            // i_PageCount.
            i_PageStep = page;
        }
        CountArrowShow();
        RefreshView();
        // Reposition runs last, so the grid lays out the cells that RefreshView has just added or
        // toggled.
        functionGrid.Reposition();
    }

    /// <summary>
    /// 计算页数
    /// </summary>
    /// <param name="i_ArrayLength"></param>
    private void CountPageCount(int i_ArrayLength)
    {
        // This is ceiling division with a minimum of one page: 18 items give 2 pages, 19 give 3,
        // and 9 or fewer (including zero or negative) give 1.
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
        // The left arrow shows only after page one, and the right arrow only before the last page.
        // When there is a single page, both are hidden.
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
        // Only the last page can be partial. With 18 items on page 2, the start is 9 and 9 + 9
        // equals 18, so 9 cells show. With 13 items, 13 - 9 = 4 cells show.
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
        // The server's list of purchased function ids. It decides the first cell on page one and
        // marks entries as already bought.
        S1.SCPlayerShop n_SCShop = GameClient.Instance.roleMallPool.mallPropList;                   
        Dictionary<int, MallFunction> dic = Singleton<GameMall>.Instance.dic_MallFunction;
        Dictionary<int, BattleSkillFactory> dicSkill = BattleSkillManager.Instance.SkillFactorys;

        //统计功能类型节点个数
        int n= 0;
        // Keys must run continuously from 1 to Count, because each one is read directly. When the
        // loop ends, n holds the number of type 1 entries.
        for (int i = 1; i <= dic.Count; i++)
        {
            if (dic[i].type == 1)
            {
                n++;
            }
        }

        // Cells other than page one's first cell read keys offset by 3: cell i on page 1 uses key
        // i + 3, and cell i on page 2 uses key i + 12.
        int i_StartIndex = (i_PageStep - 1) * i_PageChildCount + 3;
        int i_ShowCount = CountShowCount((i_PageStep - 1) * i_PageChildCount);
        int id;
        // While fewer than n functions are bought, page one's first cell uses key (purchase count
        // + 1). With n = 5 and 2 purchases, id is 3. At 5 or more purchases, id stays at 5.
        if (n_SCShop.items.Count < n)
        {
            id = n_SCShop.items.Count + 1;
        }
        else
        {
            id = n;
        }
        // This flag makes the id choice above apply only to slot 0, and only on page one.
        bool isFirst = false;

        for (int i = 0; i < i_PageChildCount; i++)
        {
            GameObject tmpFunctionItem;
            // New cells are added only while the grid does not hold exactly nine children. On the
            // first refresh the count climbs from 0 to 9; after that, the same nine cells are
            // reused in order.
            if (functionGrid.transform.childCount == i_PageChildCount)
            {
                tmpFunctionItem = functionGrid.GetChild(i).gameObject;
            }
            else
            {
                tmpFunctionItem = NGUITools.AddChild(functionGrid.gameObject, functionItem);
            }

            FunctionItem tmp_FunctionItem = tmpFunctionItem.GetComponent<FunctionItem>();

            int p_Id;
            if (!isFirst)
            {
                if (i_PageStep == 1)
                {
                    p_Id = id;
                }
                else
                {
                    p_Id = i_StartIndex + i;
                }
                isFirst = true;
            }
            else
            {
                p_Id = i_StartIndex + i;
            }


            //判断是否是剩余的显示
            if (i < i_ShowCount)
            {
                // Cells beyond i_ShowCount are hidden rather than destroyed, so they are ready
                // when a fuller page is shown.
                tmpFunctionItem.gameObject.SetActive(true);
                //功能列表
                tmp_FunctionItem.SetData(dic[p_Id].id);
                //判断类型1是功能   2是技能
                if (dic[p_Id].type == 1)
                {
                    //价格为钻石
                    tmp_FunctionItem.InitItem(string.Empty, dic[p_Id].itemDiamond, dic[p_Id].itemDiamond);
                    // A bought function gets the mallNone caption and a disabled button. An
                    // unbought one gets the buy caption and stays clickable.
                    if (n_SCShop.items.Contains(tmp_FunctionItem.GetId()))
                    {
                        // The caption is a child named Label under the Enter button, and it is
                        // looked up by path on every refresh.
                        tmp_FunctionItem.btn_Enter.transform.Find("Label").GetComponent<UILabel>().text = BaseUI.GetLocalizeText("mallNone");
                        tmp_FunctionItem.SetEmptyButton();
                    }
                    else
                    {
                        tmp_FunctionItem.btn_Enter.transform.Find("Label").GetComponent<UILabel>().text = BaseUI.GetLocalizeText("mallEnterBuy");
                        tmp_FunctionItem.SetNormalButton();
                    }
                }
                else
                {
                    // Skill entries take their icon and displayed price from the battle skill
                    // description, so the entry's skillId must be a key in SkillFactorys.
                    BattleSkillDesc skillDesc = dicSkill[dic[p_Id].skillId].m_Desc;
                    tmp_FunctionItem.InitItem(skillDesc.Skillicon, dic[p_Id].itemDiamond, skillDesc.Diamond);
                    // The learned state is checked against the skill description's Id, not against
                    // the mall entry's id.
                    if (GameClient.Instance.list_LearnedSkills.Contains(skillDesc.Id))
                    {
                        tmp_FunctionItem.btn_Enter.transform.Find("Label").GetComponent<UILabel>().text = BaseUI.GetLocalizeText("mallIsStudy");
                        tmp_FunctionItem.SetEmptyButton();
                    }
                    else
                    {
                        tmp_FunctionItem.btn_Enter.transform.Find("Label").GetComponent<UILabel>().text = BaseUI.GetLocalizeText("mallEnterBuy");
                        tmp_FunctionItem.SetNormalButton();
                    }
                }
                tmp_FunctionItem.SetName(dic[p_Id].itemName);
            }
            else
            {
                tmpFunctionItem.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 点击左箭头
    /// </summary>
    /// <returns></returns>
    public eClickResult Click_LeftArrow(GameButton go)
    {
        // The page never drops below one, and the redraw runs even when the page does not change.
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
        // The page stops at i_PageCount, and the arrows and cells are redrawn on every click.
        if (i_PageStep < i_PageCount)
        {
            i_PageStep++;
        }
        CountArrowShow();
        RefreshView();
        return eClickResult.None;
    }

}
