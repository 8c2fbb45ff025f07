/*
 * Wraps the TalkingData game analytics calls behind one singleton. StartTrack and StopTrack open
 * and close the session. TrackAccount registers the player account and keeps it, so that
 * TrackLevelUp can update its level later. Each of the other methods sends one custom event with a
 * label or a small parameter dictionary. Those event methods carry [Conditional("OPEN")], so calls
 * to them, including evaluation of their arguments, are dropped wherever the OPEN symbol is not
 * defined.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Diagnostics;

/// <summary>
/// 管理TalkingData统计sdk
/// </summary>
public class TalkingDataSDK : Singleton<TalkingDataSDK> {

	/// <summary>
	/// Null until TrackAccount runs; TrackLevelUp checks it and otherwise does nothing.
	/// </summary>
	TDGAAccount TDaccount;

	/// <summary>
	/// 开始统计，游戏开始时调用
	/// </summary>
	public void StartTrack() {
		TalkingDataGA.OnStart("YOUR_TALKINGDATA_APP_ID", "XiaoMi");
	}
	
	/// <summary>
	/// 游戏关闭时调用
	/// </summary>
	public void StopTrack() {
		TalkingDataGA.OnEnd();
	}
	
	/// <summary>
	/// 记录用户开始游戏的账户
	/// </summary>
	/// <param name="userid">账户id</param>
	/// <param name="server">玩家服务器</param>
	/// <param name="name">姓名</param>
	/// <param name="lvl">统计日等级</param>
	public void TrackAccount(string userid, string server, string name, int lvl) {		
		// Each call replaces the stored account, so a later TrackLevelUp applies to the most
		// recent account.
		TDaccount = TDGAAccount.SetAccount(userid);
		TDaccount.SetGameServer(server);
		TDaccount.SetAccountName(name);		
		TDaccount.SetLevel(lvl);
	}
	
	/// <summary>
	/// 玩家升级
	/// </summary>
	/// <param name="lvl"></param>
	public void TrackLevelUp(int  lvl ) {
		// Levels reported before any TrackAccount call are dropped, not queued.
		if( TDaccount != null ){
			TDaccount.SetLevel(lvl);
		}
	}
	
	
	/// <summary>
	/// 统计玩家通过新手引导的每个步骤情况。
	/// </summary>
	/// <param name="guideStep">Guide step.</param>
	[Conditional("OPEN")]
	public void TrackGuideStep(int guideStep) {
		// For example, guideStep 3 yields a label with 3 in the {0} slot; all steps share one
		// event name and differ only by label.
		string labelText = string.Format("第{0}引导", guideStep.ToString());
		TalkingDataPlugin.TrackEventWithLabel("新手引导步骤", labelText);
	}
	
	
	/// <summary>
	/// 统计资源更新数量
	/// </summary>
	/// <param name="version">Version.</param>
	[Conditional("OPEN")]
	public void TrackLoginUnzip(string version) {
		TalkingDataPlugin.TrackEventWithLabel("登陆版本资源更新完成数量", version);
	}
	
	
	/// <summary>
	/// 统计玩家完成成就情况，标签记成就编号。
	/// </summary>
	/// <param name="achievement">Achievement.</param>
	[Conditional("OPEN")]
	public void TrackFinishAchievement(string achievement) {
		TalkingDataPlugin.TrackEventWithLabel("完成成就数量统计", achievement);
	}
	
	
	/// <summary>
	/// 统计商城道具交易情况
	/// </summary>
	/// <param name="itemName">Item.</param>
	[Conditional("OPEN")]
	public void TrackMallBuyItem(string itemName) {
		TalkingDataPlugin.TrackEventWithLabel("商城道具购买统计", itemName);
	}
	
	
	/// <summary>
	/// 统计玩家通过军团入侵每层的情况。
	/// </summary>
	/// <param name="level">Level.</param>
	[Conditional("OPEN")]
	public void TrackCorpsInvade(int level) {
		// Same pattern as the guide steps: level 5 puts 5 in the slot, giving one event name with
		// one label per floor.
		string labelText = string.Format("第{0}层", level.ToString());
		TalkingDataPlugin.TrackEventWithLabel("军团入侵每层统计", labelText);
	}
	
	
	/// <summary>
	/// 统计装备重铸情况
	/// </summary>
	/// <param name="equip">Equip.</param>
	[Conditional("OPEN")]
	public void TrackEquipRecast(Equip equip, string attrName) {
		// The five equipment methods send the same event name and tell themselves apart by the
		// second argument; equip must not be null, and the keys are fixed and distinct, so Add
		// never meets a duplicate.
		Dictionary<string, object> params1 = new Dictionary<string, object>();
        params1.Add("装备名称", equip.itemName);
        // Quality and level are sent as strings, not numbers.
        params1.Add("装备品质", equip.quality.ToString());
        params1.Add("装备等级", equip.Level.ToString());
		params1.Add("重铸属性名称", attrName);
 
        TalkingDataPlugin.TrackEventWithParameters("玩家装备信息统计", "装备重铸", params1);
	}
	
	
	/// <summary>
	/// 统计装备洗练情况
	/// </summary>
	/// <param name="equip">Equip.</param>
	[Conditional("OPEN")]
	public void TrackEquipClean(Equip equip, string attrName) {
		Dictionary<string, object> params1 = new Dictionary<string, object>();
        params1.Add("装备名称", equip.itemName);
        params1.Add("装备品质", equip.quality.ToString());
        params1.Add("装备等级", equip.Level.ToString());
		params1.Add("洗练属性名称", attrName);
 
        TalkingDataPlugin.TrackEventWithParameters("玩家装备信息统计", "装备洗练", params1);
	}
	
	
	/// <summary>
	/// 统计装备升级情况
	/// </summary>
	/// <param name="equip">Equip.</param>
	[Conditional("OPEN")]
	public void TrackEquipUpgrade(Equip equip) {
		Dictionary<string, object> params1 = new Dictionary<string, object>();
        params1.Add("装备名称", equip.itemName);
        params1.Add("装备品质", equip.quality.ToString());
        params1.Add("装备等级", equip.Level.ToString());
 
        TalkingDataPlugin.TrackEventWithParameters("玩家装备信息统计", "装备升级", params1);
	}
	
	
	/// <summary>
	/// 统计装备分解情况
	/// </summary>
	/// <param name="equip">Equip.</param>
	[Conditional("OPEN")]
	public void TrackEquipBreakdown(Equip equip) {
		Dictionary<string, object> params1 = new Dictionary<string, object>();
        params1.Add("装备名称", equip.itemName);
        params1.Add("装备品质", equip.quality.ToString());
        params1.Add("装备等级", equip.Level.ToString());
 
        TalkingDataPlugin.TrackEventWithParameters("玩家装备信息统计", "装备分解", params1);
	}
	
	
	/// <summary>
	/// 統計裝備寶石鑲嵌情況
	/// </summary>
	/// <param name="equip">Equip.</param>
	[Conditional("OPEN")]
	public void TrackGemInlay(Equip equip, string gemName) {
		Dictionary<string, object> params1 = new Dictionary<string, object>();
        params1.Add("装备名称", equip.itemName);
        params1.Add("装备品质", equip.quality.ToString());
        params1.Add("装备等级", equip.Level.ToString());
		params1.Add("镶嵌宝石名称", gemName);
 
        TalkingDataPlugin.TrackEventWithParameters("玩家装备信息统计", "宝石镶嵌", params1);
	}
	
	/// <summary>
	/// 统计玩家使用物品情况
	/// </summary>
	/// <param name="item">Item.</param>
	[Conditional("OPEN")]
	public void TrackUseItem(ItemBase item) {
		// Item events use their own event name and carry only the name and quality, with no level.
		Dictionary<string, object> params1 = new Dictionary<string, object>();
        params1.Add("物品名称", item.itemName);
        params1.Add("物品品质", item.quality.ToString());
 
        TalkingDataPlugin.TrackEventWithParameters("物品统计", "物品使用", params1);
	}
}
