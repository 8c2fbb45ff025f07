/*
 * Drives one row of a task or achievement list. BindComponent looks up the widgets by path.
 * SetData stores the row id and hooks the button. InitItem fills in the name, description and
 * coloured reward text, and stores how the row's button navigates. SetNormalButton or
 * SetIsReceiveReward then puts the row into one of three states kept in is_Received. Click_Enter
 * reads that state: it either opens the window for the task's path or sends a completion or
 * achievement message for the saved id. BindComponent must run before the other methods, since
 * they all use the bound fields.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 每日任务ui
/// </summary>
public class TaskItem : MonoBehaviour, IItem<int>,IBindComponent
{
    public UILabel taskNameLabel;               //任务名
    public UILabel taskExplainLabel;            //任务描述

    public UILabel taskRewardLabel;             //减号后面的金币和物品数字

    public UISprite rewardIcon;                 //奖励图标

    public GameObject btn_Enter;

    public UISprite taskRewardType;             //任务状态
    public UISprite enterSprite;
    public UILabel enterLabel;

    public UITable rewardTable;

    public GameObject is_ReceivedFlag;
    public GameObject is_ReceivedTaskFlag;

    private int i_SaveIndex;                    //保存索引

    private int i_SaveType;                     //保存类型

    private string s_SaveName = string.Empty;   //保存名

    /// <summary>
    /// 0 means not finished (the button goes to the task), 1 means finished with the reward
    /// waiting, and 2 means already received; SetNormalButton and SetIsReceiveReward write it, and
    /// Click_Enter reads it.
    /// </summary>
    private int is_Received = 0;                //判断任务是否能领取奖励

    /// <summary>
    /// Set by InitItem; Click_Enter maps the values 1 to 9 to a destination, and any other value
    /// makes the button do nothing in state 0.
    /// </summary>
    private int taskPathFunction;               //任务前往方式

    /// <summary>
    /// 1 makes Click_Enter send CompleteTask, and 2 makes it send CompleteAchievement. When the
    /// reward has been received, 1 also shows the task flag, while any other value shows the
    /// general received flag.
    /// </summary>
    private int i_SaveKind = 0;

    /// <summary>
    /// Each widget is found by its path under this row's transform and stored through ref.
    /// </summary>
    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "Label", ref taskNameLabel);
        QUtil.FindTo<UILabel>(transform, "ExplainLabel", ref taskExplainLabel);
        QUtil.FindTo<UILabel>(transform, "Reward/3CountLabel", ref taskRewardLabel);
        QUtil.FindTo<UISprite>(transform, "Reward/2Icon", ref rewardIcon);
        QUtil.FindTo(transform, "Btn_Enter", ref btn_Enter);
        QUtil.FindTo<UISprite>(transform, "RewardType", ref taskRewardType);
        QUtil.FindTo<UISprite>(transform, "Btn_Enter/EnterSprite", ref enterSprite);
        QUtil.FindTo<UILabel>(transform, "Btn_Enter/Label", ref enterLabel);
        QUtil.FindTo<UITable>(transform, "Reward", ref rewardTable);
        QUtil.FindTo(transform, "IsReceived", ref is_ReceivedFlag);
        QUtil.FindTo(transform, "IsReceivedTask", ref is_ReceivedTaskFlag);
    }

    /// <summary>
    /// 设置索引
    /// </summary>
    /// <param name="i_Index"></param>
    public void SetData(int i_Index)
    {
        i_SaveIndex = i_Index;

        // Assigned with = rather than +=, so calling SetData again replaces the handler instead of
        // adding a second one.
        GameButton.Get(btn_Enter).onClick = Click_Enter;
    }

    /// <summary>
    /// 保存ui数据类型
    /// </summary>
    /// <param name="i_Type"></param>
    public void SetType(int i_Type)
    {
        i_SaveType = i_Type;
    }

    /// <summary>
    /// 保存名字
    /// </summary>
    /// <param name="s_Name"></param>
    public void SaveName(string s_Name)
    {
        s_SaveName = s_Name;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void InitItem(string s_TaskName, string s_Expalin, List<int> i_RewardIdArray, List<int> i_CountArray, int i_Gold, int i_Diamond, int i_TaskFunction)
    {
        // Parts are appended in a fixed order: gold, then diamonds, then items, each ending in a
        // space.
        string rewardText = string.Empty;

        // A zero amount skips that part entirely. For example, i_Gold = 500 appends the taskGlod
        // text followed by "500 ".
        if (i_Gold != 0)
        {
            rewardText += BaseUI.GetLocalizeText("taskGlod"); rewardText += i_Gold + " ";
            rewardText = GameString.SetStringColor(rewardText, GameString.eColor.Orange);
        }

        if (i_Diamond != 0)
        {
            rewardText += BaseUI.GetLocalizeText("taskDiamond"); rewardText += i_Diamond + " ";
            rewardText = GameString.SetStringColor(rewardText, GameString.eColor.Blue);
        }

        // i_CountArray is read at the same positions as i_RewardIdArray, so it needs at least as
        // many entries.
        if (i_RewardIdArray.Count != 0)
        {
            for (int i = 0; i < i_RewardIdArray.Count; i++)
            {
                ItemDataBase rewardItem = Singleton<ItemMgr>.Instance.GetBaseData(i_RewardIdArray[i]);
                // Each entry is written as the item name, "X", the count and a space. For example,
                // a count of 3 gives "NameX3 ".
                rewardText += rewardItem.ItemName + "X" + i_CountArray[i] + " ";

                rewardText = GameString.SetQualityColor(rewardText, rewardItem.Quality);

            }
        }

        // Kept for Click_Enter, which chooses the destination window from it.
        taskPathFunction = i_TaskFunction;

        //初始化内容
        taskNameLabel.text = s_TaskName;
        taskExplainLabel.text = s_Expalin;
        taskRewardLabel.text = rewardText;

        // The reward label's width changes with the text, so the Reward table is laid out again.
        rewardTable.Reposition();
    }

    /// <summary>
    /// Puts the row into state 0: the button is shown with the go-to-task label on a blue
    /// background, and both received flags are hidden.
    /// </summary>
    public void SetNormalButton()
    {
        btn_Enter.SetActive(true);
        is_ReceivedFlag.SetActive(false);
        is_ReceivedTaskFlag.SetActive(false);

        is_Received = 0;
        enterLabel.text = BaseUI.GetLocalizeText("taskEnterTask");

        GameUIExtend.SetButtonBackground(enterSprite, eButtonBackground.Normal_Blue);
        taskRewardType.spriteName = "ui_common_31";

		// SetIsReceiveReward sets this back to 0 in its claim branch; its received branch hides
		// the button instead.
		GameButton.Get(btn_Enter).openingFunctionId = 12;
    }

    /// <summary>
    /// 设置是否已经完成任务要领取奖励
    /// </summary>
    /// <param name="b_IsReceive"></param>
    public void SetIsReceiveReward(bool b_IsReceive, int i_Kind)
    {
        // Kept for Click_Enter so that it sends the message matching the row's kind.
        i_SaveKind = i_Kind;

        //判断任务是否已经完成
        if (b_IsReceive)
            is_Received = 2;
        else
            is_Received = 1;

        //设置按钮
        if (!b_IsReceive)
        {
            enterLabel.text = BaseUI.GetLocalizeText("taskReceiveReward");
            GameUIExtend.SetButtonBackground(enterSprite, eButtonBackground.Normal_Green);
            is_ReceivedTaskFlag.SetActive(false);
            is_ReceivedFlag.SetActive(false);

            btn_Enter.SetActive(true);

            taskRewardType.spriteName = "ui_common_20";

			GameButton.Get(btn_Enter).openingFunctionId = 0;
        }
        else
        {
            if (i_Kind == 1)
            {
                is_ReceivedTaskFlag.SetActive(true);
                is_ReceivedFlag.SetActive(false);
            }
            else
            {
                is_ReceivedTaskFlag.SetActive(false);
                is_ReceivedFlag.SetActive(true);
            }
            btn_Enter.SetActive(false);

            taskRewardType.spriteName = "ui_common_19";
        }
    }

    /// <summary>
    /// 获取
    /// </summary>
    /// <returns></returns>
    public int GetId()
    {
        // Returns the index given to SetData, which is also the id sent with the completion
        // messages.
        return i_SaveIndex;
    }

    /// <summary>
    /// 查询类型
    /// </summary>
    /// <returns></returns>
    public int GetTaskType()
    {
        return i_SaveType;
    }

    /// <summary>
    /// 点击进入
    /// </summary>
    /// <param name="go"></param>
    /// <returns></returns>
    private eClickResult Click_Enter(GameButton go)
    {
        // In state 0 the button navigates to the task. In states 1 and 2 it sends a completion
        // message, although in state 2 the button is inactive.
        if (is_Received == 0)
        {
            // Fetched by name and cast with as; every case except 9 calls SwitchButtons on it.
            UIMainBar mUI = GameCenter.WindowManager.GetWindow("UIMainBar") as UIMainBar;

            switch (taskPathFunction)
            {
                //强化
                case 1:
                    mUI.SwitchButtons(4);
                    GameCenter.WindowManager.OpenWindow("UIBlacksmith", GameUIProxy.eUILayer.Popup, null);
                    break;

                //宝石镶嵌
                case 2:
                    // The window opens only when the player's level reaches the level that
                    // Query(7) reports. Otherwise a tip shows that level. For example, a
                    // requirement of 20 against a player at level 15 shows the tip with 20, and no
                    // window opens.
                    if (Singleton<FunctionOpenMgr>.Instance.Query(7).level > GameClient.Instance.m_UserData.CurLevel)
                    {
                        GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.GetFormat("functionOpen_tips1{0}", Singleton<FunctionOpenMgr>.Instance.Query(7).level.ToString()), true);
                    }
                    else
                    {
                        mUI.SwitchButtons(4);
                        GameCenter.WindowManager.OpenWindow("UIGem", GameUIProxy.eUILayer.Popup, null);
                    }
                    break;

                //冒险
                case 3:
                    mUI.SwitchButtons(4);
                    GameCenter.WindowManager.OpenWindow("UIMap", GameUIProxy.eUILayer.Popup, null);
                    break;

                //远征
                case 4:
                    mUI.SwitchButtons(4);
                    GameCenter.WindowManager.OpenWindow("UIExpedition", GameUIProxy.eUILayer.Popup, null);
                    break;

                //精英罡斗士
                case 5:
                    // This case only switches the main bar buttons and opens no window.
                    mUI.SwitchButtons(4);
                    break;

                //购买商店
                case 6:
                    mUI.SwitchButtons(4);
                    GameCenter.WindowManager.OpenWindow("UIGloblinShop", GameUIProxy.eUILayer.Popup, null);
                    break;

                //竞技场
                case 7:
                    // The same level gate as case 2, but with Query(8).
                    if (Singleton<FunctionOpenMgr>.Instance.Query(8).level > GameClient.Instance.m_UserData.CurLevel)
                    {
                        GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.GetFormat("functionOpen_tips1{0}", Singleton<FunctionOpenMgr>.Instance.Query(8).level.ToString()), true);
                    }
                    else
                    {
                        mUI.SwitchButtons(4);
                        GameCenter.WindowManager.OpenWindow("UIArena", GameUIProxy.eUILayer.Popup, null);
                    }
                    break;

                //幻兽
                case 8:
                    // Opens the same window as case 4.
                    mUI.SwitchButtons(4);
                    GameCenter.WindowManager.OpenWindow("UIExpedition", GameUIProxy.eUILayer.Popup, null);
                    break;

                //兑换金币
                case 9:
                    GameCenter.WindowManager.OpenWindow("UIExchangeGold", GameUIProxy.eUILayer.Popup, null);
                    break;
            }
        }
        else
        {
            // The two checks are independent, so a kind other than 1 or 2 sends nothing.
            if(i_SaveKind == 1)
                MessagesSend.CompleteTask(i_SaveIndex);

            if(i_SaveKind == 2)
                MessagesSend.CompleteAchievement(i_SaveIndex);
        }

        // Every path returns None.
        return eClickResult.None;
    }

    public string GetName()
    {
        // Returns the empty string until SaveName has been called.
        return s_SaveName;
    }
}
