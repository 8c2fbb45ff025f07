/*
 * Defines one row class per data table. Each class derives from TabledataRow, keeps its columns in
 * private fields and exposes them through read-only properties. ParseRead fills the fields from
 * one line's cells by fixed column position: numeric columns go through MethodTools.ParseReadEmpty
 * and then int.Parse, and text columns are stored as given. CloneTD copies every field from
 * another row of the same class and then calls OnCloneFinish. Some text columns hold keys rather
 * than display text, and their properties look the key up in TableTranslatorMgr on every read.
 */
using System;
using System.ComponentModel;
using UnityEngine;

/*--------------------------- AchievementTD -------------------------------*/
public class AchievementTD : TabledataRow
{
	private int _id;
	/// <summary>
	/// _name and _description hold translation keys; only the Name and Description properties turn
	/// them into display text, and they look them up again on each access.
	/// </summary>
	private string _name;
	private string _description;
	private int _pathFunction;
	private int _type;
	private int _value;
	private int _gold;
	private int _diamond;
	private string _items;
	
	/// <summary>
	/// 标识id
	/// </summary>
	public int Id { get { return _id; } }
	/// <summary>
	/// 名称 中文
	/// </summary>
	public string Name { get { return Singleton<TableTranslatorMgr>.Instance[_name]; } }
	/// <summary>
	/// 任务描述
	/// </summary>
	public string Description { get { return Singleton<TableTranslatorMgr>.Instance[_description]; } }
	/// <summary>
	/// 目标功能ID
	/// </summary>
	public int PathFunction { get { return _pathFunction; } }
	/// <summary>
	/// 任务类型
	/// </summary>
	public int Type { get { return _type; } }
	/// <summary>
	/// 数值
	/// </summary>
	public int Value { get { return _value; } }
	/// <summary>
	/// 奖励金币
	/// </summary>
	public int Gold { get { return _gold; } }
	/// <summary>
	/// 奖励钻石
	/// </summary>
	public int Diamond { get { return _diamond; } }
	/// <summary>
	/// 奖励道具
	/// </summary>
	public string Items { get { return _items; } }
	
	/// <summary>
	/// Needs at least 9 cells (indices 0 to 8); fewer throws IndexOutOfRangeException, and if what
	/// ParseReadEmpty returns is not an integer, int.Parse throws.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_name = cells[1];
		_description = cells[2];
		_pathFunction = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		_type = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		_value = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
		_gold = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
		_diamond = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		// Kept exactly as read; no splitting of the reward list happens here.
		_items = cells[8];
	}
	
	/// <summary>
	/// Copies the stored keys, not translated text, so the copy's Name and Description resolve
	/// through the translator just like the source's; OnCloneFinish runs only after every field is
	/// set.
	/// </summary>
	public virtual void CloneTD(AchievementTD target)
	{
		_id = target._id;
		_name = target._name;
		_description = target._description;
		_pathFunction = target._pathFunction;
		_type = target._type;
		_value = target._value;
		_gold = target._gold;
		_diamond = target._diamond;
		_items = target._items;
		
		OnCloneFinish();
	}
}

/*--------------------------- ActivityTableTD -------------------------------*/
public class ActivityTableTD : TabledataRow
{
	private int _id;
	/// <summary>
	/// Unlike the Name of AchievementTD, AttributeIDTableTD and BasePropLibraryTD, this name is
	/// returned as stored, with no translator lookup.
	/// </summary>
	private string _name;
	private string _timeDescribe;
	private string _banner;
	
	/// <summary>
	/// 活动ID
	/// </summary>
	public int Id { get { return _id; } }
	/// <summary>
	/// 活动名称
	/// </summary>
	public string Name { get { return _name; } }
	/// <summary>
	/// 时间描述
	/// </summary>
	public string TimeDescribe { get { return _timeDescribe; } }
	/// <summary>
	/// 大图banner
	/// </summary>
	public string Banner { get { return _banner; } }
	
	/// <summary>
	/// Needs 4 cells; only column 0, the id, is numeric.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_name = cells[1];
		_timeDescribe = cells[2];
		_banner = cells[3];
	}
	
	/// <summary>
	/// Fields are copied one by one, so a column added to a row class must also be added to its
	/// CloneTD, or clones keep that field's default.
	/// </summary>
	public virtual void CloneTD(ActivityTableTD target)
	{
		_id = target._id;
		_name = target._name;
		_timeDescribe = target._timeDescribe;
		_banner = target._banner;
		
		OnCloneFinish();
	}
}

/*--------------------------- ArenaRewardTD -------------------------------*/
public class ArenaRewardTD : TabledataRow
{
	private int _id;
	private int _placeMin;
	private int _placeMax;
	private int _coinNum;
	private int _diamondNum;
	private string _itemAward;
	
	/// <summary>
	/// 编号
	/// </summary>
	public int Id { get { return _id; } }
	/// <summary>
	/// 名次区间左边界
	/// </summary>
	public int PlaceMin { get { return _placeMin; } }
	/// <summary>
	/// 名次区间右边界
	/// </summary>
	public int PlaceMax { get { return _placeMax; } }
	/// <summary>
	/// 铜币奖励
	/// </summary>
	public int CoinNum { get { return _coinNum; } }
	/// <summary>
	/// 钻石奖励
	/// </summary>
	public int DiamondNum { get { return _diamondNum; } }
	/// <summary>
	/// 道具奖励
	/// </summary>
	public string ItemAward { get { return _itemAward; } }
	
	/// <summary>
	/// Needs 6 cells; columns 0 to 4 are integers and column 5, the item award, stays as text.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_placeMin = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		_placeMax = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
		_coinNum = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		_diamondNum = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		_itemAward = cells[5];
	}
	
	public virtual void CloneTD(ArenaRewardTD target)
	{
		_id = target._id;
		_placeMin = target._placeMin;
		_placeMax = target._placeMax;
		_coinNum = target._coinNum;
		_diamondNum = target._diamondNum;
		_itemAward = target._itemAward;
		
		OnCloneFinish();
	}
}

/*--------------------------- AttributeIDTableTD -------------------------------*/
public class AttributeIDTableTD : TabledataRow
{
	private int _iD;
	private string _name;
	private int _type;
	
	/// <summary>
	/// ID
	/// </summary>
	public int ID { get { return _iD; } }
	/// <summary>
	/// 属性名称
	/// </summary>
	public string Name { get { return Singleton<TableTranslatorMgr>.Instance[_name]; } }
	/// <summary>
	/// 属性类型
	/// </summary>
	public int Type { get { return _type; } }
	
	/// <summary>
	/// Needs 3 cells; column 1 is a translation key that is resolved through Name.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_iD = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_name = cells[1];
		_type = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
	}
	
	public virtual void CloneTD(AttributeIDTableTD target)
	{
		_iD = target._iD;
		_name = target._name;
		_type = target._type;
		
		OnCloneFinish();
	}
}

/*--------------------------- BasePropLibraryTD -------------------------------*/
public class BasePropLibraryTD : TabledataRow
{
	private int _id;
	private int _propId;
	private string _name;
	private string _description;
	private string _values;
	
	/// <summary>
	/// 编号
	/// </summary>
	public int Id { get { return _id; } }
	/// <summary>
	/// 属性标识
	/// </summary>
	public int PropId { get { return _propId; } }
	/// <summary>
	/// 属性名称
	/// </summary>
	public string Name {  get { return Singleton<TableTranslatorMgr>.Instance[_name]; } }
	/// <summary>
	/// 属性描述
	/// </summary>
	public string Description {  get { return Singleton<TableTranslatorMgr>.Instance[_description]; } }
	/// <summary>
	/// 目标值
	/// </summary>
	public string Values { get { return _values; } }
	
	/// <summary>
	/// Needs 5 cells; columns 2 and 3 are translation keys, read through Name and Description.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_propId = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		_name = cells[2];
		_description = cells[3];
		_values = cells[4];
	}
	
	public virtual void CloneTD(BasePropLibraryTD target)
	{
		_id = target._id;
		_propId = target._propId;
		_name = target._name;
		_description = target._description;
		_values = target._values;
		
		OnCloneFinish();
	}
}

/*--------------------------- BlackMarketTD -------------------------------*/
public class BlackMarketTD : TabledataRow
{
	private int _id;
	private int _space;
	/// <summary>
	/// Several columns that look numeric, such as the VIP level and the diamond costs, are kept as
	/// strings; ParseRead converts only columns 0, 1 and 5.
	/// </summary>
	private string _vipLevelOpen;
	private string _resetUseDiamondsCondition;
	private string _resetUseDiamonds;
	private int _intervalTime;
	private string _rateWithItemsMap;
	private string _diamonds;
	private string _icon;
	
	/// <summary>
	/// 编号
	/// </summary>
	public int Id { get { return _id; } }
	/// <summary>
	/// 商品格子数
	/// </summary>
	public int Space { get { return _space; } }
	/// <summary>
	/// 开启该商店vip等级
	/// </summary>
	public string VipLevelOpen { get { return _vipLevelOpen; } }
	/// <summary>
	/// 消耗钻石刷新的条件
	/// </summary>
	public string ResetUseDiamondsCondition { get { return _resetUseDiamondsCondition; } }
	/// <summary>
	/// 重置时默认消耗的钻石数
	/// </summary>
	public string ResetUseDiamonds { get { return _resetUseDiamonds; } }
	/// <summary>
	/// 重置时间(单位:分钟)
	/// </summary>
	public int IntervalTime { get { return _intervalTime; } }
	/// <summary>
	/// 物品id,权重
	/// </summary>
	public string RateWithItemsMap { get { return _rateWithItemsMap; } }
	/// <summary>
	/// 重置所需钻石
	/// </summary>
	public string Diamonds { get { return _diamonds; } }
	/// <summary>
	/// 显示的图片
	/// </summary>
	public string Icon { get { return _icon; } }
	
	/// <summary>
	/// Needs 9 cells; a missing trailing icon column throws rather than falling back to a default.
	/// </summary>
	public override void ParseRead(string[] cells)
	{
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_space = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		_vipLevelOpen = cells[2];
		_resetUseDiamondsCondition = cells[3];
		_resetUseDiamonds = cells[4];
		_intervalTime = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
		_rateWithItemsMap = cells[6];
		_diamonds = cells[7];
		_icon = cells[8];
	}
	
	public virtual void CloneTD(BlackMarketTD target)
	{
		_id = target._id;
		_space = target._space;
		_vipLevelOpen = target._vipLevelOpen;
		_resetUseDiamondsCondition = target._resetUseDiamondsCondition;
		_resetUseDiamonds = target._resetUseDiamonds;
		_intervalTime = target._intervalTime;
		_rateWithItemsMap = target._rateWithItemsMap;
		_diamonds = target._diamonds;
		_icon = target._icon;
		
		OnCloneFinish();
	}
}
