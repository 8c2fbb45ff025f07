/*
 * Shows one scrolling list of rows that is shared by an achievement tab and a daily-task tab.
 * OnInit builds one row per slot, up to the larger of the two data tables, and maps each row by
 * data id. The tab toggles and the server notifications call RefreshAchievement or RefreshTask,
 * and each only fills rows while its own tab is selected. A refresh combines static task data with
 * server progress, hides unused slots and renames rows with a, m or z prefixes. Those names put
 * claimable rows first, in-progress rows next and claimed or hidden rows last when the grid
 * repositions. Afterwards the grid is disabled and the saved names are put back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using S1;

//==============================================================================
//  任务UI界面
//  用于包括：成就/任务......等等
//==============================================================================
public class UITask : UIWindow
{

    public GameObject btn_Close;
    public UIGrid taskItemGrid;
    public UIScrollView taskItemScrollView;

    public GameObject itemPrefab;

    /// <summary>
    /// Index 0 is the achievement tab and index 1 the daily-task tab. i_SelectIndex is one-based
    /// against this array.
    /// </summary>
    public ToggleItem[] toggleArray = new ToggleItem[2];

    /// <summary>
    /// Rows in slot order. Slot i, counted from 1, is itemList[i - 1] and is shared by daily task i
    /// and achievement i.
    /// </summary>
    List<TaskItem> itemList = new List<TaskItem>();
    /// <summary>
    /// Rows are keyed by daily-task id and by achievement id, but the refresh methods look them up
    /// with the one-based slot index.
    /// </summary>
    Dictionary<int, TaskItem> dic_TaskArrayById = new Dictionary<int, TaskItem>();
    Dictionary<int, TaskItem> dic_AchievementArrayById = new Dictionary<int, TaskItem>();

    /// <summary>
    /// Number of rows created: the larger of the daily-task and achievement counts, so either tab
    /// has a row for each of its entries.
    /// </summary>
    int i_MaxTaskCount;

    /// <summary>
    /// Selected tab: 1 for achievements, 2 for daily tasks. Each refresh method skips its row work
    /// unless its own value is set.
    /// </summary>
    int i_SelectIndex = 1;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "Btn_Close", ref btn_Close);
        for (int i = 0, max = 2; i < max; i++)
        {
            // Binds ToggleGroup/Toggle1 and ToggleGroup/Toggle2 into slots 0 and 1.
            QUtil.FindTo<ToggleItem>(transform, "ToggleGroup/" + "Toggle" + (i + 1), ref toggleArray[i]);
        }

        QUtil.FindTo<UIGrid>(transform, "ScrollView/TaskGrid", ref taskItemGrid);
        QUtil.FindTo<UIScrollView>(transform, "ScrollView", ref taskItemScrollView);

        QUtil.FindTo(transform, "Prefabs/TaskItem", ref itemPrefab);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_Close).onClick = Click_Close;
        GameButton.Get(toggleArray[0].gameObject).onClick = Click_AchievementToggle;
        GameButton.Get(toggleArray[1].gameObject).onClick = Click_TaskToggle;
        // Server notifications call the same refresh methods as the toggles, so the selected-tab
        // check inside each refresh decides whether rows change.
        ListeningNotify(eNotifyMessage.S2C_Task, RefreshTask, false);
        ListeningNotify(eNotifyMessage.S2C_Achievement, RefreshAchievement, false);

        // Both tables are read with keys 1 to Count below, so they are expected to be keyed by
        // one-based position.
        Dictionary<int, TaskData> taskArray = Singleton<PlayerTask>.Instance.dic_DailyTask;
        Dictionary<int, TaskData> achievementArray = Singleton<PlayerTask>.Instance.dic_AchievementTask;

        // Example: 8 daily tasks and 12 achievements give 12 rows, and rows 9 to 12 are hidden on
        // the task tab.
        if (taskArray.Count > achievementArray.Count)
        {
            i_MaxTaskCount = taskArray.Count;
        }
        else
        {
            i_MaxTaskCount = achievementArray.Count;
        }

        // Rows are built only while the grid is empty, so a repeated OnInit neither duplicates
        // rows nor re-adds dictionary keys.
        if (taskItemGrid.transform.childCount == 0)
        {
            for (int i = 1, max = i_MaxTaskCount; i <= max; i++)
            {
                GameObject item = NGUITools.AddChild(taskItemGrid.gameObject, itemPrefab);

                // Concatenation appends the numbers as text: childCount 1 and i 1 yield item111,
                // not an arithmetic sum.
                item.name = "item" + taskItemGrid.transform.childCount + i + 1;
                TaskItem items = item.GetComponent<TaskItem>();
                items.SetData(i);

                // A row gets a daily-task entry or an achievement entry only when its slot exists
                // in that table.
                if (i <= taskArray.Count)
                {
                    items.SetData(taskArray[i].id);
                    dic_TaskArrayById.Add(taskArray[i].id, items);
                }
                if (i <= achievementArray.Count)
                {
                    items.SetType(achievementArray[i].taskType);
                    dic_AchievementArrayById.Add(achievementArray[i].id, items);
                }

                // The parenthesised sum is arithmetic, so slot 1 saves item2.
                items.SaveName("item" + (i + 1));
                itemList.Add(items);
            }
            taskItemGrid.Reposition();
        }

        taskItemScrollView.ResetPosition();
    }

    public override void OnOpenWindow(object data)
    {
        i_SelectIndex = 1;

        // Opens on the achievement tab. The non-null argument lets RefreshAchievement rename rows
        // for ordering.
        RefreshAchievement(2);

        taskItemGrid.Reposition();
        taskItemScrollView.ResetPosition();

        // Disabling the grid after Reposition keeps the computed layout while BackOldName replaces
        // the ordering names.
        taskItemGrid.enabled = false;
        BackOldName();

        InitView();
    }

    public override void OnCloseWindow(bool destroy)
    {
        base.OnCloseWindow(destroy);

        // Rechecks the combined task and achievement reward red dot once the window closes.
        Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.TaskRewardOrAchievementReward_RedPoint);
    }

    public void InitView()
    {
        RefreshToggle();
    }

    public void RefreshToggle()
    {
        // Selects only the toggle whose one-based position equals i_SelectIndex and deselects the
        // other.
        for (int i = 1; i <= toggleArray.Length; i++)
        {
            if (i_SelectIndex == i)
            {
                toggleArray[i - 1].ToggleSelect(true);
            }
            else
            {
                toggleArray[i - 1].ToggleSelect(false);
            }
        }
    }

    /// <summary>
    /// Restores each row's name from GetName after the a, m and z ordering names have been used.
    /// </summary>
    void BackOldName()
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].name = itemList[i].GetName();
        }
    }

    /// <summary>
    /// Each tab switch refreshes with a non-null argument, repositions, disables the grid and
    /// restores names, the same sequence as OnOpenWindow.
    /// </summary>
    public eClickResult Click_AchievementToggle(GameButton go)
    {
        i_SelectIndex = 1;
        RefreshToggle();

        RefreshAchievement(2);

        taskItemGrid.Reposition();
        taskItemScrollView.ResetPosition();

        taskItemGrid.enabled = false;

        BackOldName();
        return eClickResult.None;
    }

    public eClickResult Click_TaskToggle(GameButton go)
    {
        i_SelectIndex = 2;
        RefreshToggle();

        RefreshTask(1);

        taskItemGrid.Reposition();
        taskItemScrollView.ResetPosition();

        taskItemGrid.enabled = false;

        BackOldName();
        return eClickResult.None;
    }

    public void RefreshTask(object obj)
    {
        if (i_SelectIndex == 2)
        {
            // Per-group counters for ordering names: claimable rows use a0000, a0001 and so on,
            // unfinished rows m1000 onward, and claimed or hidden rows z2000 onward. Four digits
            // keep text order equal to number order. Each counter advances only when its group is
            // used.
            int i_ForwardLayout = 0;
            int i_MidLayout = 1000;
            int i_AfterLayout = 2000;

            // Server progress keyed by task id, read alongside the static daily-task table keyed
            // by slot.
            Dictionary<int, SCPlayerTask> taskList = GameClient.Instance.roleTaskPool.taskList;
            Dictionary<int, TaskData> taskArray = Singleton<PlayerTask>.Instance.dic_DailyTask;

            for (int i = 1; i <= i_MaxTaskCount; i++)
            {
                if (i <= taskArray.Count)
                {
                    itemList[i - 1].gameObject.SetActive(true);
                    string content = taskArray[i].taskExplain;
                    // Explanation text marks its number with &&. For example, 'Win && battles'
                    // with parm1 5 becomes 'Win 5 battles'.
                    content = content.Replace("&&", "{0}");
                    string s_parameter = string.Format(content, taskArray[i].parm1);
                    string finishCounter = string.Empty;
                    string itemName = string.Empty;

                    // Presence in the server task list decides between server progress and the
                    // not-started case.
                    if (taskList.ContainsKey(dic_TaskArrayById[i].GetId()))
                    {
                        // Progress is capped at the target: value 7 with parm1 5 shows (5/5),
                        // while value 3 shows (3/5).
                        if (taskList[i].value >= taskArray[i].parm1)
                        {
                            finishCounter = "(" + taskArray[i].parm1 + "/" + taskArray[i].parm1 + ")";
                        }
                        else
                        {
                            finishCounter = "(" + taskList[i].value + "/" + taskArray[i].parm1 + ")";
                        }

                        //正常状态
                        if (taskList[i].status == TaskStatus.Unfinished)
                        {
                            // Unfinished tasks keep the normal button and sort into the middle
                            // group.
                            dic_TaskArrayById[i].SetNormalButton();
                            itemName = "m" + i_MidLayout.ToString("0000") + "MidItem";
                            i_MidLayout++;
                        }
                        //完成状态
                        if (taskList[i].status == TaskStatus.Finished)
                        {
                            // Finished but unclaimed: the second argument 1 marks a daily task,
                            // and the row sorts first.
                            dic_TaskArrayById[i].SetIsReceiveReward(false,1);
                            itemName = "a" + i_ForwardLayout.ToString("0000") + "ForwardItem";
                            i_ForwardLayout++;
                        }
                        //已领取状态
                        if (taskList[i].status == TaskStatus.Closed)
                        {
                            // Closed means the reward was taken, so the row sorts into the last
                            // group.
                            dic_TaskArrayById[i].SetIsReceiveReward(true,1);
                            itemName = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                            i_AfterLayout++;
                        }
                    }
                    else
                    {
                        // No server entry counts as not started: zero progress and a middle-group
                        // name.
                        dic_TaskArrayById[i].SetNormalButton();
                        finishCounter = "(" + 0 + "/" + taskArray[i].parm1 + ")";
                        itemName = "m" + i_MidLayout.ToString("0000") + "ForwardItem";
                        i_MidLayout++;
                    }

                    // Rows are renamed only when a non-null argument is given. Otherwise only
                    // their contents change.
                    if (obj != null)
                    {
                        dic_TaskArrayById[i].name = itemName;
                    }

                    // The counter is coloured green and appended after the explanation, which uses
                    // the attribute-name colour.
                    finishCounter = GameString.SetStringColor(finishCounter, GameString.eColor.SUIT_Green);
                    s_parameter = GameString.SetStringColor(s_parameter, GameString.eColor.AttrName) + finishCounter;

                    // Pushes the task name, coloured text and reward data (reward id, count, gold,
                    // diamonds, path) into the row.
                    dic_TaskArrayById[i].InitItem(taskArray[i].taskName,
                        s_parameter, taskArray[i].rewardId,
                        taskArray[i].rewardCount, taskArray[i].goldCount,
                        taskArray[i].diamondsCount,taskArray[i].pathFunction);
                }
                else
                {
                    // Slots past the daily-task count are hidden and named into the last group, so
                    // they sort after visible rows.
                    itemList[i - 1].gameObject.SetActive(false);
                    itemList[i - 1].name = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                    i_AfterLayout++;
                }
            }
        }

        // Red-dot state is rechecked on every call, even when the task tab is not selected.
        Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.TaskReward_RedPoint);
    }

    public void RefreshAchievement(object obj)
    {
        if (i_SelectIndex == 1)
        {
            // Unlike RefreshTask, all three counters advance together for every visible slot, so a
            // row's ordering number is its slot. Slot 3 can become a0003, m1003 or z2003, which
            // keeps slot order inside each group.
            int i_ForwardLayout = 0;
            int i_MidLayout = 1000;
            int i_AfterLayout = 2000;

            // Server progress per achievement type, and per-achievement status entries keyed by
            // achievement id.
            Dictionary<int, SCPlayerAchievement> achievementType = GameClient.Instance.roleTaskPool.achievementTypeList;
            Dictionary<int, SCPlayerAchievementStatus> achievementList = GameClient.Instance.roleTaskPool.achievementList;
            Dictionary<int, TaskData> taskArray = Singleton<PlayerTask>.Instance.dic_AchievementTask;

            for (int i = 1; i <= i_MaxTaskCount; i++)
            {
                if (i <= taskArray.Count)
                {
                    i_ForwardLayout++;
                    i_MidLayout++;
                    i_AfterLayout++;
                    itemList[i - 1].gameObject.SetActive(true);
                    string content = taskArray[i].taskExplain;

                    string s_parameter = content;
                    string finishCounter = string.Empty;
                    string itemName = string.Empty;

                    // When the server reports progress for the row's type, status and counts come
                    // from the server. Otherwise some types are computed on the client.
                    if (achievementType.ContainsKey(dic_AchievementArrayById[i].GetTaskType()))
                    {
                        // A status entry shows full progress. Type 3 shows (1/1) instead of a
                        // count.
                        if (achievementList.ContainsKey(dic_AchievementArrayById[i].GetId()))
                        {
                            if (dic_AchievementArrayById[i].GetTaskType() != 3)
                            {
                                finishCounter = "(" + taskArray[i].parm1 + "/" + taskArray[i].parm1 + ")";
                            }
                            else
                            {
                                finishCounter = "(1/1)";
                            }
                            // A finished status means claimed. An entry without it keeps the
                            // normal button and the row's current name.
                            if (achievementList[dic_AchievementArrayById[i].GetId()].finished)
                            {
                                dic_AchievementArrayById[i].SetIsReceiveReward(true,2);
                                itemName = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                                if (obj != null)
                                {
                                    dic_AchievementArrayById[i].name = itemName;
                                }
                            }
                            else
                            {
                                dic_AchievementArrayById[i].SetNormalButton();
                            }
                        }
                        else
                        {
                            //已完成但未领取
                            if (achievementType[dic_AchievementArrayById[i].GetTaskType()].value >= taskArray[i].parm1)
                            {
                                // Type progress at or above parm1 with no status entry is
                                // claimable and sorts first. For example, value 12 with parm1 10
                                // shows (10/10).
                                dic_AchievementArrayById[i].SetIsReceiveReward(false,2);
                                finishCounter = "(" + taskArray[i].parm1 + "/" + taskArray[i].parm1 + ")";
                                itemName = "a" + i_ForwardLayout.ToString("0000") + "ForwardItem";
                            }
                            else
                            {
                                // Below the target the row shows the server value, such as (4/10),
                                // and sorts into the middle group.
                                dic_AchievementArrayById[i].SetNormalButton();
                                finishCounter = "(" + achievementType[dic_AchievementArrayById[i].GetTaskType()].value + "/" + taskArray[i].parm1 + ")";
                                itemName = "m" + i_MidLayout.ToString("0000") + "MidItem";
                            }
                            if (obj != null)
                            {
                                dic_AchievementArrayById[i].name = itemName;
                            }
                        }
                    }
                    else
                    {
                        //成就需要分开
                        if (dic_AchievementArrayById[i].GetTaskType() == 2 ||
                            dic_AchievementArrayById[i].GetTaskType() == 3 ||
                            dic_AchievementArrayById[i].GetTaskType() == 6||
                            dic_AchievementArrayById[i].GetTaskType()==16)
                        {
                            // Types 2, 3, 6 and 16 are worked out on the client by
                            // AchievementCount, which renames the row whatever the argument is.
                            finishCounter = AchievementCount(dic_AchievementArrayById[i].GetTaskType(),
                                dic_AchievementArrayById[i], i_ForwardLayout, i_MidLayout, i_AfterLayout);
                        }
                        else
                        {
                            // Any other type without server progress is shown at zero progress in
                            // the middle group.
                            dic_AchievementArrayById[i].SetNormalButton();
                            finishCounter = "(" + 0 + "/" + taskArray[i].parm1 + ")";
                            itemName = "m" + i_MidLayout.ToString("0000") + "MidItem";
                            if (obj != null)
                            {
                                dic_AchievementArrayById[i].name = itemName;
                            }
                        }
                    }

                    finishCounter = GameString.SetStringColor(finishCounter, GameString.eColor.SUIT_Green);
                    s_parameter = GameString.SetStringColor(s_parameter, GameString.eColor.AttrName) + finishCounter;

                    dic_AchievementArrayById[i].InitItem(taskArray[i].taskName,
                        s_parameter, taskArray[i].rewardId,
                        taskArray[i].rewardCount, taskArray[i].goldCount,
                        taskArray[i].diamondsCount,taskArray[i].pathFunction);
                }
                else
                {
                    // Hidden slots get an after-group name, but the counter is not advanced here,
                    // so all hidden slots share one name.
                    itemList[i - 1].gameObject.SetActive(false);
                    itemList[i - 1].name = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                }
            }
        }

        Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.AchievementReward_RedPoint);
    }

    /// <summary>
    /// Works out progress for an achievement row whose type has no server progress. It sets the
    /// row's button state and ordering name and returns the uncoloured counter text, or an empty
    /// string for any type other than 2, 3, 6 or 16. An achievementList entry for the id means
    /// claimed; no entry means claimable once the goal is met. The layout counters are value
    /// parameters, so the increments below change only local copies.
    /// </summary>
    public string AchievementCount(int i_TaskType, TaskItem pTaskItem, int i_ForwardLayout, int i_MidLayout, int i_AfterLayout)
    {
        Dictionary<int, TaskData> taskArray = Singleton<PlayerTask>.Instance.dic_AchievementTask;
        Dictionary<int, SCPlayerAchievementStatus> achievementList = GameClient.Instance.roleTaskPool.achievementList;
        string finishCounter = string.Empty;

        switch (i_TaskType)
        {
            //等级
            case 2:
                // Type 2 compares the player level with parm1. Level 30 against parm1 25 completes
                // with (25/25), while level 20 shows (20/25).
                int playerLevel = GameClient.Instance.m_UserData.CurLevel;
                if (playerLevel >= taskArray[pTaskItem.GetId()].parm1)
                {
                    //已完成但未领取
                    if (!achievementList.ContainsKey(pTaskItem.GetId()))
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(false,2);
                        finishCounter = "(" + taskArray[pTaskItem.GetId()].parm1 + "/" + taskArray[pTaskItem.GetId()].parm1 + ")";
                        pTaskItem.name = "a" + i_ForwardLayout.ToString("0000") + "ForwardItem";
                    }
                    //已完成已领取
                    else
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(true,2);
                        finishCounter = "(" + taskArray[pTaskItem.GetId()].parm1 + "/" + taskArray[pTaskItem.GetId()].parm1 + ")";
                        pTaskItem.name = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                    }
                }
                //进行中
                else
                {
                    dic_AchievementArrayById[pTaskItem.GetId()].SetNormalButton();
                    finishCounter = "(" + playerLevel + "/" + taskArray[pTaskItem.GetId()].parm1 + ")";
                    pTaskItem.name = "m" + i_MidLayout.ToString("0000") + "MidItem";
                }
                break;
            case 3:
                Dictionary<int, SCPlayerStageData> dic_StageData = GameClient.Instance.checkDataList;
                // Type 3 is done when the highest map id passes parm1, or equals it and that map
                // has stage data. For example, max map 12 with parm1 12 and no entry for 12 shows
                // (0/1).
                int m_MapID = GameClient.Instance.m_UserData.n_curMaxMapID;
                if (m_MapID > taskArray[pTaskItem.GetId()].parm1)
                {
                    //已完成但未领取
                    if (!achievementList.ContainsKey(pTaskItem.GetId()))
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(false,2);
                        finishCounter = "(1/1)";
                        pTaskItem.name = "a" + i_ForwardLayout.ToString("0000") + "ForwardItem";
                    }
                    //已完成已领取
                    else
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(true,2);
                        finishCounter = "(1/1)";
                        pTaskItem.name = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                    }
                }
                else if (m_MapID == taskArray[pTaskItem.GetId()].parm1)
                {
                    if (dic_StageData.ContainsKey(m_MapID))
                    {
                        //已完成但未领取
                        if (!achievementList.ContainsKey(pTaskItem.GetId()))
                        {
                            dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(false,2);
                            finishCounter = "(1/1)";
                            pTaskItem.name = "a" + i_ForwardLayout.ToString("0000") + "ForwardItem";
                        }
                        //已完成已领取
                        else
                        {
                            dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(true,2);
                            finishCounter = "(1/1)";
                            pTaskItem.name = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                        }
                    }
                    else
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetNormalButton();
                        finishCounter = "(0/1)";
                        pTaskItem.name = "m" + i_MidLayout.ToString("0000") + "MidItem";
                        i_MidLayout++;
                    }
                }
                //进行中
                else
                {
                    dic_AchievementArrayById[pTaskItem.GetId()].SetNormalButton();
                    finishCounter = "(0/1)";
                    pTaskItem.name = "m" + i_MidLayout.ToString("0000") + "MidItem";
                    i_MidLayout++;
                }
                break;
            //穿戴装备强化
            case 6:
                int count = 0;
                int equipCount = 10;
                // Type 6 counts equipment positions 1 to 10 whose enhancement level reaches parm1.
                // All ten are needed, so 7 reaching it shows (7/10).
                for (int i = 0; i < equipCount; i++)
                {
                    int GetCurUpLevel = GameClient.Instance.Equip.GetEquipInstensify((eEquipPosition)(i + 1));
                    if (GetCurUpLevel >= taskArray[pTaskItem.GetId()].parm1)
                    {
                        count++;
                    }
                }
                if (count >= equipCount)
                {
                    //已完成但未领取
                    if (!achievementList.ContainsKey(pTaskItem.GetId()))
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(false,2);
                        finishCounter = "(" + equipCount.ToString() + "/" + equipCount.ToString() + ")";
                        pTaskItem.name = "a" + i_ForwardLayout.ToString("0000") + "ForwardItem";
                    }
                    //已完成且已领取
                    else
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(true,2);
                        finishCounter = "(" + equipCount.ToString() + "/" + equipCount.ToString() + ")";
                        pTaskItem.name = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                    }
                }
                else
                {
                    dic_AchievementArrayById[pTaskItem.GetId()].SetNormalButton();
                    finishCounter = "(" + count + "/" + equipCount.ToString() + ")";
                    pTaskItem.name = "m" + i_MidLayout.ToString("0000") + "MidItem";
                }
                break;
            
            case 16:
                int count3star = 0;
                Dictionary<int, SCPlayerStageData> stageDatas = GameClient.Instance.checkDataList;
                // Type 16 counts stages with three or more stars and compares that count with
                // parm1.
                foreach(KeyValuePair<int,SCPlayerStageData> pair in stageDatas)
                {
                    if(pair.Value.star>=3)
                    {
                        count3star++;
                    }
                }
                if(count3star >=taskArray[pTaskItem.GetId()].parm1)
                {
                    //已完成但未领取
                    if (!achievementList.ContainsKey(pTaskItem.GetId()))
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(false, 2);
                        finishCounter = "(" + taskArray[pTaskItem.GetId()].parm1.ToString() + "/" + taskArray[pTaskItem.GetId()].parm1.ToString() + ")";
                        pTaskItem.name = "a" + i_ForwardLayout.ToString("0000") + "ForwardItem";
                    }
                    //已完成且已领取
                    else
                    {
                        dic_AchievementArrayById[pTaskItem.GetId()].SetIsReceiveReward(true, 2);
                        finishCounter = "(" + taskArray[pTaskItem.GetId()].parm1.ToString() + "/" + taskArray[pTaskItem.GetId()].parm1.ToString() + ")";
                        pTaskItem.name = "z" + i_AfterLayout.ToString("0000") + "AfterItem";
                    }
                }
                else
                {
                    dic_AchievementArrayById[pTaskItem.GetId()].SetNormalButton();
                    finishCounter = "(" + count3star.ToString() + "/" + taskArray[pTaskItem.GetId()].parm1.ToString() + ")";
                    pTaskItem.name = "m" + i_MidLayout.ToString("0000") + "MidItem";
                    i_MidLayout++;
                }
                break;
        }
        return finishCounter;
    }

    public eClickResult Click_Close(GameButton go)
    {
        // Closing goes through the main bar window with SwitchButtons(0) rather than calling Close
        // on this window.
        UIMainBar sObj = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;
        sObj.SwitchButtons(0);
        return eClickResult.None;
    }
}
