/*
 * Drives the expedition window, which switches among a mode-selection panel, a Titan trial view
 * and a corps-invasion view. OnInit wires the grid buttons and fills itemList, keyed by table
 * index, which OnOpenWindow later walks to set names, red dots and remaining-challenge text from
 * the client's role Titan and corps data. The same server refresh notification updates both
 * sub-views and re-runs OnOpenWindow, so the selection entries follow the latest data. The enter
 * buttons pick a map id, restart the battle system in the matching stage type, switch the main bar
 * back and close the window.
 */
using System;
using System.Collections.Generic;
using S1;
using UnityEngine;

public class UIExpedition : UIWindow
{
    #region 选择面板
    public GameObject selectView;
    public UIGrid selectTypeGrid;
    #endregion

    #region 泰坦试炼
    public TitanView titanView;
    public GameObject btn_TitanChallengeEnter;
    public GameObject btn_TitanBackSelect;
    #endregion

    #region 军团入侵
    public CorpsView corpsView;
    public GameObject btn_CorpsChallengeEnter;
    public GameObject btn_CorpsBackSelect;
    #endregion

    public GameObject itemPrefab;
    public GameObject btn_Close;

    /// <summary>
    /// Key 0 is the Titan entry (second grid child) and key 1 the corps entry (first grid child);
    /// OnOpenWindow reads it with 0 and 1 as if it were a list, so both keys must have been added
    /// by OnInit first.
    /// </summary>
    private Dictionary<int, ExpeditionButtonItem> itemList = new Dictionary<int, ExpeditionButtonItem>();

    public override void BindComponent()
    {
        QUtil.FindTo(this.transform, "SelectView", ref this.selectView);
        QUtil.FindTo<UIGrid>(this.transform, "SelectView/UIGrid", ref this.selectTypeGrid);
        QUtil.FindTo(this.transform, "SelectView/Btn_Close", ref this.btn_Close);
        QUtil.FindTo<TitanView>(this.transform, "TitanView", ref this.titanView);
        QUtil.FindTo(this.transform, "TitanView/Btn_ChallengeEnter", ref this.btn_TitanChallengeEnter);
        QUtil.FindTo(this.transform, "TitanView/Btn_BackToSelect", ref this.btn_TitanBackSelect);
        QUtil.FindTo<CorpsView>(this.transform, "CorpsView", ref this.corpsView);
        QUtil.FindTo(this.transform, "CorpsView/Btn_ChallengeEnter", ref this.btn_CorpsChallengeEnter);
        QUtil.FindTo(this.transform, "CorpsView/Btn_BackToSelect", ref this.btn_CorpsBackSelect);
        QUtil.FindTo(this.transform, "Prefabs/ExpeditionButtonItem", ref this.itemPrefab);
    }

    protected override void OnInit()
    {
        // The refresh notification goes to both sub-views and to OnOpenWindow; its payload reaches
        // OnOpenWindow as data, where a non-null value is cast to int.
        this.ListeningNotify(eNotifyMessage.S2C_Fam_Refresh, this.corpsView.ServerBackRefresh);
        this.ListeningNotify(eNotifyMessage.S2C_Fam_Refresh, this.titanView.ServerBackRefresh);
        this.ListeningNotify(eNotifyMessage.S2C_Fam_Refresh, this.OnOpenWindow);
        this.ListeningNotify(eNotifyMessage.C2C_Current_Check_Trans, this.CheckStateChange);

        // Start on the selection panel, which NormalView shows for code 0.
        this.NormalView(0);

        var gridT = this.selectTypeGrid.transform;
        for (int i = 0; i < gridT.childCount; i++)
        {
            var child = gridT.GetChild(i).gameObject;
            // Every child but the last is clickable; the last is the not-yet-open mode and only
            // gets a gray shader. Only the first two children get a table index and an itemList
            // entry.
            if (i < gridT.childCount - 1)
            {
                var button = GameButton.Get(child);
                button.onClick = ClickBattleType;
                var item = child.GetComponent<ExpeditionButtonItem>();
                // Grid order and table index are crossed: child 0 becomes index 1 (corps) and
                // child 1 becomes index 0 (Titan), matching the branches in ClickBattleType and
                // OnOpenWindow.
                if (i == 0)
                {
                    button.openingFunctionId = 9;
                    item.TableIndex = 1;
                    this.itemList.Add(item.TableIndex, item);
                }
                if (i == 1)
                {
                    button.openingFunctionId = 10;
                    item.TableIndex = 0;
                    this.itemList.Add(item.TableIndex, item);
                }
            }
            else//未开放的玩法置灰
            {
                child.transform.Find("Background").GetComponent<UITexture>().shader = Shader.Find("Unlit/Transparent Colored Gray");
            }
        }

        GameButton.Get(this.btn_TitanBackSelect).onClick = Click_BackSelect;
        GameButton.Get(this.btn_CorpsBackSelect).onClick = Click_BackSelect;
        GameButton.Get(this.btn_TitanChallengeEnter).onClick = Click_TitanChallengeEnter;
        GameButton.Get(this.btn_CorpsChallengeEnter).onClick = Click_CorpsChallengeEnter;
        GameButton.Get(this.btn_Close).onClick = Click_Close;
    }

    public override void OnOpenWindow(object data)
    {
        // A non-null payload is taken as the view code for NormalView: 1 Titan, 2 corps, 0
        // selector.
        if (data != null)
        {
            this.NormalView((int)data);
        }
        var corpsInfo = GameClient.Instance.roleCorpsInfo;
        var titanInfo = GameClient.Instance.roleTitanInfo;
        string[] names = new string[] { BaseUI.GetLocalizeText("expeditionName1"), BaseUI.GetLocalizeText("expeditionName2") };
        string[] explains = new string[] { BaseUI.GetLocalizeText("expeditionTypeExplain1"), BaseUI.GetLocalizeText("expeditionTypeExplain2") };
        // The names and explains arrays hold two entries, so this loop relies on itemList holding
        // exactly the keys 0 and 1 that OnInit adds.
        for (int i = 0; i < this.itemList.Count; i++)
        {
            this.itemList[i].SetData(names[i]);
            string times = string.Empty;
            if (i == 0)//泰坦试炼
            {
                // A won Titan run with neither the normal nor the VIP reward taken gets a red dot;
                // the count shown is 1 only when CountResetButtonShow returns true for the last
                // reset time, otherwise 0. A run not yet won always shows 1.
                if (titanInfo.win)
                {
                    if (!titanInfo.normalReward && titanInfo.vipReward == 0)
                    {
                        GameUIExtend.AttachReddot(this.itemList[i].transform, new Vector3(315f, 120f, 0f));
                    }
                    else
                    {
                        GameUIExtend.RemoveReddot(this.itemList[i].transform, false);
                    }
                    if (this.CountResetButtonShow(titanInfo.lastResetTime))
                    {
                        times = string.Format(BaseUI.GetLocalizeText("expeditionChallengeTimes"), GameString.SetStringColor("1", GameString.eColor.Green));
                    }
                    else
                    {
                        times = string.Format(BaseUI.GetLocalizeText("expeditionChallengeTimes"), GameString.SetStringColor("0", GameString.eColor.Green));
                    }
                }
                else
                {
                    GameUIExtend.RemoveReddot(this.itemList[i].transform, false);
                    times = string.Format(BaseUI.GetLocalizeText("expeditionChallengeTimes"), GameString.SetStringColor("1", GameString.eColor.Green));
                }
            }
            else//军团入侵
            {
                // More passed layers than received rewards means rewards are waiting, so a red dot
                // appears. Remaining layers are 5 minus passed: with 3 passed the label shows 2.
                if (corpsInfo.pass.Count > corpsInfo.received.Count)
                {
                    GameUIExtend.AttachReddot(this.itemList[i].transform, new Vector3(315f, 120f, 0f));
                }
                else
                {
                    GameUIExtend.RemoveReddot(this.itemList[i].transform, false);
                }
                times = string.Format(BaseUI.GetLocalizeText("expeditionChallengeLayers"), GameString.SetStringColor((5 - corpsInfo.pass.Count).ToString(), GameString.eColor.Green));
            }
            this.itemList[i].InitItem(explains[i], times);
        }
    }

    /// <summary>
    /// Converts the stored reset timestamp to a DateTime and compares it with local time through
    /// MoreThanOneDay; OnOpenWindow uses the result to choose between 1 and 0 remaining Titan
    /// challenges.
    /// </summary>
    public bool CountResetButtonShow(long l_CountTime)
    {
        DateTime resetTime = QUtils.TimeConvert.ConvertTimestamp(l_CountTime);
        DateTime now = DateTime.Now;
        return QUtils.TimeConvert.MoreThanOneDay(resetTime, now);
    }

    /// <summary>
    /// Shows exactly one of the three panels for codes 0, 1 and 2; any other value leaves the
    /// current visibility unchanged.
    /// </summary>
    private void NormalView(int i_View)
    {
        if (i_View == 0)
        {
            this.selectView.SetActive(true);
            this.titanView.gameObject.SetActive(false);
            this.corpsView.gameObject.SetActive(false);
        }
        if (i_View == 1)
        {
            this.selectView.SetActive(false);
            this.titanView.gameObject.SetActive(true);
            this.corpsView.gameObject.SetActive(false);
            this.ShowTitan();
        }
        if (i_View == 2)
        {
            this.selectView.SetActive(false);
            this.titanView.gameObject.SetActive(false);
            this.corpsView.gameObject.SetActive(true);
            this.ShowCorps();
        }
    }

    public void ShowTitan()
    {
        this.titanView.Show();
    }

    /// <summary>
    /// Besides showing the corps view, this starts its countdown.
    /// </summary>
    public void ShowCorps()
    {
        this.corpsView.Show();
        this.corpsView.StartCountDown();
    }

    /// <summary>
    /// Re-shows the sub-view that matches the battle system's current stage type; other stage types
    /// do nothing.
    /// </summary>
    public void CheckStateChange(object data)
    {
        if (BattleSystem.Instance.StageType == StageType.Titan)
        {
            this.ShowTitan();
        }
        if (BattleSystem.Instance.StageType == StageType.LegionInvasion)
        {
            this.ShowCorps();
        }
    }

    public eClickResult Click_TitanChallengeEnter(GameButton go)
    {
        var titanInfo = GameClient.Instance.roleTitanInfo;
        // Rewards of a won run are still unclaimed: the confirmation popup runs
        // ResetTitanHaveReward, which performs the same entry as the else branch.
        if (titanInfo.win && titanInfo.vipReward == 0 && !titanInfo.normalReward)//还有奖励未领取，提示重置
        {
            GameCenter.ShowPopup(BaseUI.GetLocalizeText("expeditionTipsResetTitan"), ResetTitanHaveReward, null, null);
        }
        else
        {
            var titanCheck = BattlefiledData.Instance.TitanCheck;
            int mapId = 0;
            // Picks the map whose level range contains the player's current level; if ranges
            // overlap, the last match in iteration order wins, and mapId stays 0 when none match.
            // Example: level 25 with ranges 1–20 and 21–40 gives the second key.
            foreach (var pair in titanCheck)
            {
                if (pair.Value.LevelMin <= GameClient.Instance.m_UserData.CurLevel && pair.Value.LevelMax >= GameClient.Instance.m_UserData.CurLevel)
                {
                    mapId = pair.Key;
                }
            }
            // The chosen map id is stored on the user data before the battle restarts in Titan
            // mode, then the main bar switches back and this window closes.
            GameClient.Instance.m_UserData.n_curTitanMapID = mapId;
            BattleSystem.Instance.Restart(mapId, StageType.Titan, null);
            var mainBar = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;
            mainBar.SwitchButtons(0);
            Close(true);
            Debug.Log("泰坦试炼，进入关卡！" + mapId);
        }
        return eClickResult.None;
    }

    public void ResetTitanHaveReward(object param)
    {
        var titanCheck = BattlefiledData.Instance.TitanCheck;
        int mapId = 0;
        foreach (var pair in titanCheck)
        {
            if (pair.Value.LevelMin <= GameClient.Instance.m_UserData.CurLevel && pair.Value.LevelMax >= GameClient.Instance.m_UserData.CurLevel)
            {
                mapId = pair.Key;
            }
        }
        GameClient.Instance.m_UserData.n_curTitanMapID = mapId;
        BattleSystem.Instance.Restart(mapId, StageType.Titan, null);
        var mainBar = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;
        mainBar.SwitchButtons(0);
        Close(true);
        Debug.Log("泰坦试炼，进入关卡！" + mapId);
    }

    public eClickResult Click_CorpsChallengeEnter(GameButton go)
    {
        var corpsInfo = GameClient.Instance.roleCorpsInfo;
        // The next layer follows the passed ones: with 2 layers passed, map 3 is entered.
        int mapId = corpsInfo.pass.Count + 1;
        GameClient.Instance.m_UserData.n_curLegionMapID = mapId;
        BattleSystem.Instance.Restart(mapId, StageType.LegionInvasion, null);
        var mainBar = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;
        mainBar.SwitchButtons(0);
        Close(true);
        Debug.Log("军团入侵，进入关卡！" + mapId);
        return eClickResult.None;
    }

    /// <summary>
    /// Hides the selector and opens the view for the clicked entry's table index: 0 Titan, 1 corps.
    /// </summary>
    public eClickResult ClickBattleType(GameButton go)
    {
        var item = go.GetComponent<ExpeditionButtonItem>();
        if (item.TableIndex == 0)
        {
            this.selectView.SetActive(false);
            this.titanView.gameObject.SetActive(true);
            this.ShowTitan();
        }
        if (item.TableIndex == 1)
        {
            this.selectView.SetActive(false);
            this.corpsView.gameObject.SetActive(true);
            this.corpsView.StartCountDown();
            this.ShowCorps();
        }
        return eClickResult.None;
    }

    /// <summary>
    /// Returns to the selector by visibility alone; neither sub-view's data is touched.
    /// </summary>
    public eClickResult Click_BackSelect(GameButton go)
    {
        this.selectView.SetActive(true);
        this.titanView.gameObject.SetActive(false);
        this.corpsView.gameObject.SetActive(false);
        return eClickResult.None;
    }

    public eClickResult Click_Close(GameButton go)
    {
        Close(true);
        return eClickResult.None;
    }
}
