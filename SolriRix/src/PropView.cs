/*
 * A paged grid of mall props, nine per page, built from GameMall's dic_MallProp. InitView binds
 * the arrows, counts the props, and derives the page count and arrow visibility before RefreshView
 * fills the cells. Arrow clicks change i_PageStep and repeat the arrow and refresh steps. Cell i
 * on page p reads key (p - 1) * 9 + 1 + i. Each cell's icon and name come from ItemMgr's base
 * data.
 */
using UnityEngine;
using System.Collections.Generic;

public class PropView : MonoBehaviour, IInitUI, IBindComponent, IChildWindow
{

    public GameObject btn_LeftArrow;                                              //左箭头     
    public GameObject btn_RightArrow;                                             //右箭头
    public UIGrid propGrid;                                                       //道具布局
    public GameObject propItem;                                                   //道具节点
    private int i_PageChildCount = 9;                                             //单页面节点数量
    private int i_PageCount;                                                      //页面数量
    private int i_TotalDataCount;                                                 //总共数据个数 
    /// <summary>
    /// InitView does not reset this, so calling it again keeps the page that was last shown.
    /// </summary>
    private int i_PageStep = 1;                                                   //当前页数

    public void BindComponent()
    {
        QUtil.FindTo(transform, "ArrowGroup/ArrowLeft", ref btn_LeftArrow);
        QUtil.FindTo(transform, "ArrowGroup/ArrowRight", ref btn_RightArrow);
        QUtil.FindTo<UIGrid>(transform, "Scroll View/UIGrid", ref propGrid);
        QUtil.FindTo(transform, "Prefabs/PropItem", ref propItem);
    }

    public void Init()
    {

    }

    public void InitView()
    {
        GameButton.Get(btn_LeftArrow).onClick = Click_LeftArrow;
        GameButton.Get(btn_RightArrow).onClick = Click_RightArrow;

        Dictionary<int, MallProp> dic = Singleton<GameMall>.Instance.dic_MallProp;
        // Every entry is counted here. For example, 10 props give two pages, and the second page
        // has one cell.
        i_TotalDataCount = dic.Count;
        CountPageCount(i_TotalDataCount);
        CountArrowShow();
        RefreshView();
        propGrid.Reposition();
    }

    /// <summary>
    /// 计算页数
    /// </summary>
    /// <param name="i_ArrayLength"></param>
    private void CountPageCount(int i_ArrayLength)
    {
        // This is ceiling division with a minimum of one page: 18 props give 2 pages, 19 give 3,
        // and 9 or fewer give 1.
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
        // Left shows after page one and right shows before the last page; a single page hides
        // both.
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
        // With 10 props on page 2, the start is 9 and 9 + 9 is not 10, so 10 - 9 = 1 cell shows.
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
        Dictionary<int, MallProp> dic = Singleton<GameMall>.Instance.dic_MallProp;
        //下标起始值
        int startIndex = (i_PageStep - 1) * i_PageChildCount + 1;
        //剩余应该显示的数量
        int i_ShowCount = CountShowCount((i_PageStep - 1) * i_PageChildCount);
        //单页面设定以后直接刷新数据即可
        for (int i = 0; i < i_PageChildCount; i++)
        {
            GameObject tmpPropItem;
            // New cells are added only while the grid does not hold exactly nine children. After
            // the first refresh, the same nine are reused in order.
            if (propGrid.transform.childCount == i_PageChildCount)
            {
                tmpPropItem = propGrid.GetChild(i).gameObject;
            }
            else
            {
                tmpPropItem = NGUITools.AddChild(propGrid.gameObject, propItem);
            }

            PropItem tmp_PropItem = tmpPropItem.GetComponent<PropItem>();

            //判断是否是剩余的显示
            if (i < i_ShowCount)
            {
                tmpPropItem.SetActive(true);
                // The icon and name come from ItemMgr's base data for the entry's itemId, so that
                // id must be known there. The mall entry's itemDiamond is passed as both the
                // diamond and cost arguments.
                ItemDataBase itemdata_temp = Singleton<ItemMgr>.Instance.GetBaseData(dic[startIndex + i].itemId);
                tmp_PropItem.SetData(dic[startIndex + i].id);
                tmp_PropItem.InitItem(itemdata_temp.IconName, dic[startIndex + i].itemDiamond, dic[startIndex + i].itemDiamond, dic[startIndex + i].itemValue);
                tmp_PropItem.SetName(itemdata_temp.ItemName);
            }
            else
            {
                // Unused slots on a partial last page are hidden rather than destroyed.
                tmpPropItem.gameObject.SetActive(false);
            }
        }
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
        // The page stops at i_PageCount, and the redraw runs on every click.
        if (i_PageStep < i_PageCount)
        {
            i_PageStep++;
        }
        CountArrowShow();
        RefreshView();
        return eClickResult.None;
    }
}
