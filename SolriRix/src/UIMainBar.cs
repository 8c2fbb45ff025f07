/*
 * Drives the main HUD bar. BindComponent looks up child widgets by path and stores them in the
 * cache fields. OnInit then wires the button handlers and notification listeners, selects the
 * first bottom tab, and opens the offline-reward popup if offline data is already present.
 * Notifications update the gold, diamond and level labels one at a time as values change, while
 * UpdateUI rewrites all of them from GameClient's user data in one pass. Changing the bottom tab
 * toggles one Normal-layer window and then closes the Popup layer. FixedUpdate sends a heartbeat
 * message at a fixed-time interval.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIMainBar : UIWindow
{
#region 要求实现的工作 
	/// <summary>
	/// 绑定组件
	/// </summary>
	public override void BindComponent()
	{
		// The paths are relative to this window's transform. OnInit uses these fields directly, so
		// BindComponent must have filled them before OnInit runs.
		QUtil.FindTo(transform, "gold_bar/btn_add", ref btn_addGold);
		QUtil.FindTo(transform, "diamond_bar/btn_add", ref btn_addDiamond);
		QUtil.FindTo(transform, "sp_setting", ref btn_setting);
		QUtil.FindTo(transform, "sp_head", ref btn_head);
		QUtil.FindTo<RadioButton>(transform, "buttons", ref rb_buttons);
		QUtil.FindTo<UILabel>(transform, "lab_Name", ref roleName);
        QUtil.FindTo<UILabel>(transform, "lab_Level", ref roleLevel);
		QUtil.FindTo<UILabel>(transform, "gold_bar/Label", ref gold);
		QUtil.FindTo(transform, "gold_bar/sp_icon", ref goldicon);
		QUtil.FindTo<UILabel>(transform, "diamond_bar/Label", ref diamond);
	}
	/// <summary>
	/// 初始化
	/// </summary>
	protected override void OnInit()
	{
        // The diamond add button is hidden, but it still gets a click handler below.
        btn_addDiamond.SetActive(false);
		GameButton.Get(btn_addGold).onClick = BuyGold_Click;
		GameButton.Get(btn_addDiamond).onClick = BuyDiamond_Click;
		GameButton.Get(btn_setting).onClick = Setting_Click;
		GameButton.Get(btn_head).onClick = Head_Click;
		
		// The handler is assigned before SelectIndex is set, so any selection change raised by
		// that assignment reaches ButtonsClick_Change.
		rb_buttons.OnChange = ButtonsClick_Change;

		ListeningNotify(eNotifyMessage.C2C_Refresh_NormalMoney, RefreshNormalMoney);
		ListeningNotify(eNotifyMessage.C2C_Refresh_HighMoney, RefreshHighMoney);
        ListeningNotify(eNotifyMessage.C2C_Level_Change, RefreshLevel);
        ListeningNotify(eNotifyMessage.S2C_Message_first, FirstDataSettingOver);
        ListeningNotify(eNotifyMessage.S2C_Off_Line, OffLineShow);

		rb_buttons.SelectIndex = 0;

        // Covers offline data that is already present when the bar initialises. Data that arrives
        // later comes through the S2C_Off_Line notification, which OffLineShow handles.
        IsOffLineReward();
	}

    eClickResult Head_Click(GameButton gb)
    {
        GameCenter.WindowManager.OpenWindow("UIUserinfo", GameUIProxy.eUILayer.Popup, null);
        return eClickResult.None;
    }

    void IsOffLineReward()
    {
        if (GameClient.Instance.roleOffLineFile != null)
        {
            GameCenter.WindowManager.OpenWindow("UIOfflinePanel", GameUIProxy.eUILayer.Popup, GameClient.Instance.roleOffLineFile);
        }
    }

    /// <summary>
    /// Stays false until OffLineShow has run once while offline data was present.
    /// </summary>
    bool isFirstEnter;

    /// <summary>
    /// On the first notification that carries offline data, only the popup opens. On each later
    /// one, the battle restarts on the current map with StageType.Normal before the popup opens
    /// again. When roleOffLineFile is null the notification changes nothing, including the flag.
    /// </summary>
    void OffLineShow(object obj)
    {
        if (GameClient.Instance.roleOffLineFile != null)
        {
            if (isFirstEnter)
                BattleSystem.Instance.Restart(GameClient.Instance.m_UserData.n_curMapID, StageType.Normal, null);
            GameCenter.WindowManager.OpenWindow("UIOfflinePanel", GameUIProxy.eUILayer.Popup, GameClient.Instance.roleOffLineFile);
            isFirstEnter = true;
        }
    }

	/// <summary>
	/// 底部按钮点击
	/// </summary>
	void ButtonsClick_Change(int index, GameButton gb)
	{
		// The window is chosen by the name of the clicked button's parent object, not by index.
		// For example, a button under "btn_role" toggles UIRole. A name outside the five listed
		// toggles nothing, but the popups below are still closed.
		string name = gb.transform.parent.name;
		switch (name)
		{
            case "btn_battle":
                GameCenter.WindowManager.ToggleWindow("UIBattleBar", GameUIProxy.eUILayer.Normal);
                break;
            case "btn_role":
                GameCenter.WindowManager.ToggleWindow("UIRole", GameUIProxy.eUILayer.Normal);
                break;
                
            case "btn_backpack":
                GameCenter.WindowManager.ToggleWindow("UIBag", GameUIProxy.eUILayer.Normal);
                break;
            case "btn_task":
                GameCenter.WindowManager.ToggleWindow("UITask", GameUIProxy.eUILayer.Normal);
                break;
                
            case "btn_home":
                GameCenter.WindowManager.ToggleWindow("UIHomeCity", GameUIProxy.eUILayer.Normal);
                break;
		}

		// This runs on every tab change, so popups opened over the previous tab do not stay above
		// the newly toggled window.
		GameCenter.WindowManager.CloseLayerWindow(GameUIProxy.eUILayer.Popup, true);
	}

    /// <summary>
    /// Lets other code switch the bottom tab through the same RadioButton selection that a click
    /// uses.
    /// </summary>
    public void SwitchButtons(int index)
    {
        rb_buttons.SelectIndex = index;
    }

    public override void UpdateUI()
    {
        roleName.text = GameClient.Instance.m_UserData.s_Name;

        gold.text = GameClient.Instance.m_UserData.NormalMoney.ToString();
        diamond.text = GameClient.Instance.m_UserData.n_HighMoney.ToString();

        // For example, a CurLevel of 12 shows "Lv.12".
        roleLevel.text = string.Format("Lv.{0}", GameClient.Instance.m_UserData.CurLevel);
    }

    void FirstDataSettingOver(object obj)
    {
        GameClient.Instance.is_FirstDataOver = true;
    }

    void RefreshLevel(object obj)
    {
        // The level text comes from the notification payload's ToString, not from the user data
        // that UpdateUI reads.
        roleLevel.text = string.Format("Lv.{0}", obj);
    }

	void RefreshNormalMoney(object obj)
	{
		// Each gold refresh also spawns the effect_gold prefab at the gold icon's world position
		// and destroys it half a second later.
		gold.text = GameClient.Instance.m_UserData.NormalMoney.ToString();
         string effectName = string.Format("{0}{1}", "Effect/UI/", "effect_gold");
        GameObject effe = LocalResManager.Instance.InstRes(effectName, "effect_gold", null, goldicon.transform.position, Quaternion.identity);
        Destroy(effe, 0.5f);
	}

	void RefreshHighMoney(object obj)
	{
		diamond.text = GameClient.Instance.m_UserData.n_HighMoney.ToString();
	}

	/// <summary>
	/// 设置
	/// </summary>
	/// <param name="gb"></param>
	/// <returns></returns>
	eClickResult Setting_Click(GameButton gb)
	{
		GameCenter.WindowManager.OpenWindow("UISystemSetting", GameUIProxy.eUILayer.Popup);
		return eClickResult.None;
	}

	/// <summary>
	/// 购买钻石
	/// </summary>
	/// <param name="gb"></param>
	/// <returns></returns>
	eClickResult BuyDiamond_Click(GameButton gb)
	{
        Debugger.Log("diamond");
		return eClickResult.None;
	}

	/// <summary>
	/// 购买金币
	/// </summary>
	/// <param name="gb"></param>
	/// <returns></returns>
	eClickResult BuyGold_Click(GameButton gb)
	{
		GameCenter.WindowManager.OpenWindow("UIExchangeGold", GameUIProxy.eUILayer.Popup);
		return eClickResult.None;
	}
#endregion

    /// <summary>
    /// Starts at the interval value, so the first FixedUpdate sends a heartbeat straight away.
    /// </summary>
    float f_HeartBeatTimer = 15f;
   

    void FixedUpdate()
    {
        // Accumulates fixed-step time. The timer resets to 0 instead of subtracting 15, so a step
        // that crosses 15 seconds drops its excess time.
        f_HeartBeatTimer+=Time.fixedDeltaTime;
        if(f_HeartBeatTimer >= 15f)
        {
            f_HeartBeatTimer = 0;
            MessagesSend.Heartbeat();
        }
            

    }
    #region Cache area
	[HideInInspector]
	public GameObject btn_addGold;
	[HideInInspector]
	public GameObject btn_addDiamond;
	[HideInInspector]
	public GameObject btn_setting;
    [HideInInspector]
	public GameObject btn_head;
	[HideInInspector]
	public RadioButton rb_buttons;
	[HideInInspector]
	public UILabel roleName;
    [HideInInspector]
    public UILabel roleLevel;
	[HideInInspector]
	public UILabel gold;
	[HideInInspector]
	public GameObject goldicon;
	[HideInInspector]
	public UILabel diamond;
    #endregion

    static Dictionary<string, int> im;
}
