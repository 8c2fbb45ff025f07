/*
 * World-map window that shows one page of check points at a time, with mapStep as the 1-based page
 * number. OnInit derives the starting page from the player's highest map id and sets up the arrow
 * buttons. InitCheckMap fills each check-point child under points from that page's StageDegree
 * entry, creates the page indicator items once, and writes the page title. The arrow handlers move
 * mapStep, redraw through InitCheckMap and re-highlight the indicator. Clicking an unlocked check
 * point opens UISelectBattles with that point's maps.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMap : UIWindow
{

    public UILabel lab_mapName;
    public UILabel lab_mapLvl;

    public GameObject btn_left;
    public GameObject btn_right;

    public Transform points;
    public UIGrid pageGrid;

    public GameObject itemPrefab;

    int currentPlayerMapId;//当前玩家已通关的地图

    int mapStep;



    /// <summary>
    /// Keyed by page number starting at 1, and filled once when the indicator items are created.
    /// </summary>
    Dictionary<int, PageTableItem> pageTableItemArray = new Dictionary<int, PageTableItem>();

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "title/lab_mapName", ref lab_mapName);
        QUtil.FindTo(transform, "title/lab_mapLvl", ref lab_mapLvl);
        QUtil.FindTo(transform, "btn_left", ref btn_left);
        QUtil.FindTo(transform, "btn_right", ref btn_right);
        QUtil.FindTo(transform, "points", ref points);
        QUtil.FindTo(transform, "PageTable", ref pageGrid);
        QUtil.FindTo(transform, "Prefabs/PageItem", ref itemPrefab);
    }

    protected override void OnInit()
    {
        int num = points.childCount;
        for (int i = 0; i < num; i++)
        {
            // Every child under points shares this handler; Check_Click tells them apart through
            // each child's CheckPointTableItem.
            GameButton.Get(points.GetChild(i).gameObject).onClick = Check_Click;
        }

        GameButton.Get(btn_left.gameObject).onClick = LeftMapLevel_Click;
        GameButton.Get(btn_right.gameObject).onClick = RightMapLevel_Click;
        currentPlayerMapId = GameClient.Instance.m_UserData.n_curMaxMapID;

        // This is a ceiling of the id divided by 50, e.g. 120 -> 2.4 -> page 3, and 100 -> page 2.
        // An id of 0 is shown as page 1.
        float l = currentPlayerMapId*1.0f/50;
        int r = currentPlayerMapId / 50;
        if (l > r)
        {
            r += 1;
        }
        mapStep = Mathf.Max(r, 1);

        // Page 1 hides the left arrow, page 3 hides the right arrow, and any other page shows
        // both. For example, id 120 gives page 3 with only the left arrow.
        if (mapStep == 1) 
        {
            btn_left.gameObject.SetActive(false);
            btn_right.gameObject.SetActive(true);
        }
        else if (mapStep == 3)
        {
            btn_left.gameObject.SetActive(true);
            btn_right.gameObject.SetActive(false);
        }
        else
        {
            btn_left.gameObject.SetActive(true);
            btn_right.gameObject.SetActive(true);
        }

        // Redraws the current page on this notification. InitCheckMap ignores its argument, so the
        // payload does not matter.
        ListeningNotify(eNotifyMessage.S2C_Check_Star_Time_Show, InitCheckMap);

    }

    public override void OnOpenWindow(object data)
    {
        InitCheckMap(data);
    }

    public override void OnCloseWindow(bool destroy)
    {
        // Closing the map also closes the battle-selection popup opened from a check point.
        GameCenter.WindowManager.CloseWindow("UISelectBattles", false);
    }

    public void InitCheckMap(object p_Obj)
    {
        Dictionary<int, StageDegree> stageDegreeDic = BattlefiledData.Instance.StageDegreeData;
        Dictionary<int, StageWorldMap> dic = BattlefiledData.Instance.StageWorldMap;

        // The page's id list is indexed in step with the children of points, so it needs at least
        // as many entries as there are children. Each id is a key into StageWorldMap.
        int[] ids = stageDegreeDic[mapStep].CheckIdList;

        int num = points.childCount;
        for (int i = 0; i < num; i++)
        {
            CheckPointTableItem pointItem = points.GetChild(i).GetComponent<CheckPointTableItem>();
            pointItem.SetData(dic[ids[i]]);

            pointItem.InitItem(dic[ids[i]].CheckIdList);
        }

        // Indicator items are created only while the grid is empty, so later calls reuse them.
        // There is one item per StageDegree entry, named Table1, Table2 and so on, with the
        // current page marked.
        if (pageGrid.transform.childCount == 0)
        {
            for (int i = 1; i <= stageDegreeDic.Count; i++)
            {
                GameObject go = NGUITools.AddChild(pageGrid.gameObject, itemPrefab);
                go.name = "Table" + i;
                PageTableItem item = go.GetComponent<PageTableItem>();
                if (mapStep == i)
                    item.SetData(true);
                else
                    item.SetData(false);

                pageTableItemArray.Add(i, go.GetComponent<PageTableItem>());
            }

            pageGrid.Reposition();
        }

        string mapName = stageDegreeDic[mapStep].CheckDiffName;
        string minlevel = stageDegreeDic[mapStep].CheckDiffDownLimit.ToString();
        string maxlevel = stageDegreeDic[mapStep].CheckDiffUpLimit.ToString();

        // For example, limits of 1 and 50 show the page name, then a new line, then "Lv.1~50".
        lab_mapLvl.text = mapName + "\nLv." + minlevel + "~" + maxlevel;

    }

    /// <summary>
    /// 点击检查点
    /// </summary>
    /// <returns></returns>
    eClickResult Check_Click(GameButton gb)
    {
        StageWorldMap checkPointData = gb.GetComponent<CheckPointTableItem>().GetTableClass();

        // A check point is unlocked when the first id in its list is at most the player's highest
        // map id. Clicks on locked points do nothing.
        if (checkPointData.CheckIdList[0] <= GameClient.Instance.m_UserData.n_curMaxMapID)
        {
            Dictionary<int, MapDesc> dic = BattlefiledData.Instance.MapData;
            List<MapDesc> maps = new List<MapDesc>();

            int[] arr = gb.GetComponent<CheckPointTableItem>().GetCheckArray();
            for (int i = 0; i < arr.Length; i++)
            {
                maps.Add(dic[arr[i]]);
            }

            GameCenter.WindowManager.OpenWindow("UISelectBattles", GameUIProxy.eUILayer.Popup, maps);
            // The same id array used to build the popup's map list is broadcast, so listeners know
            // which check point was chosen.
            NotifySystem.Send(eNotifyMessage.C2C_Select_Check, arr);
        }

        return eClickResult.None;
    }

    eClickResult LeftMapLevel_Click(GameButton gb)
    {
        // Page 1 is the lower bound; clicking left there does nothing.
        if (mapStep > 1)
        {
            mapStep -= 1;
            InitCheckMap(null);

            if (mapStep == 1)
            {
                btn_right.gameObject.SetActive(true);
                btn_left.gameObject.SetActive(false);
            }
            else
            {
                btn_left.gameObject.SetActive(true);
                btn_right.gameObject.SetActive(true);
            }

            if (pageTableItemArray.Count != 0)
            {

                for (int i = 1; i <= pageTableItemArray.Count; i++)
                {
                    if (mapStep == i)
                        pageTableItemArray[i].SetData(true);
                    else
                        pageTableItemArray[i].SetData(false);
                }
            }

        }
        return eClickResult.None;
    }

    eClickResult RightMapLevel_Click(GameButton gb)
    {
        // Moving right needs the highest map id to exceed 50 per page passed; from page 2, for
        // example, it must be above 100. Otherwise a localized warning tip is shown. Paging also
        // stops at the number of indicator items in the grid.
        if (GameClient.Instance.m_UserData.n_curMaxMapID > mapStep * 5 * 10)
        {
            if (mapStep < pageGrid.transform.childCount)
            {
                mapStep += 1;

                InitCheckMap(null);

                // Uses the same arrow rule as OnInit: page 3 hides the right arrow.
                if (mapStep == 3)
                {
                    btn_right.gameObject.SetActive(false);
                    btn_left.gameObject.SetActive(true);
                }
                else
                {
                    btn_left.gameObject.SetActive(true);
                    btn_right.gameObject.SetActive(true);
                }

                if (pageTableItemArray.Count != 0)
                {

                    for (int i = 1; i <= pageTableItemArray.Count; i++)
                    {
                        if (mapStep == i)
                            pageTableItemArray[i].SetData(true);
                        else
                            pageTableItemArray[i].SetData(false);
                    }
                }
            }
        }
        else
        {
            GameCenter.TipsPool.ShowTips(GetLocalizeText("tipsCheckBookPageWarning"), true);
        }

        return eClickResult.None;
    }
}
