/*
 * Holds one row of a shop configuration table: a slot count, a refresh interval, a price, an icon
 * and several columns kept as text. ParseRead maps nine columns by position, and CloneTD copies
 * them before calling OnCloneFinish. No value here goes through TableTranslatorMgr.
 */
using UnityEngine;

public class ShopTD : TabledataRow
{
	//id int
	private int _id;
	public int Id
	{
		get { return _id; }
	}
	//购买格子 int
	private int _space;
	public int Space
	{
		get { return _space; }
	}
	//购买次数 string
	private string _times;
	public string Times
	{
		get { return _times; }
	}
	//购买钻石 string
	private string _golds;
	public string Golds
	{
		get { return _golds; }
	}
	//时间间隔 int
	private int _intervalTime;
	public int IntervalTime
	{
		get { return _intervalTime; }
	}
	//售卖个数 string
	private string _itemNumbers;
	public string ItemNumbers
	{
		get { return _itemNumbers; }
	}
	//物品几率 string
	private string _itemRate;
	public string ItemRate
	{
		get { return _itemRate; }
	}
	//售卖价格 int
	private int _gold;
	public int Gold
	{
		get { return _gold; }
	}
	//图片 string
	private string _icon;
	public string Icon
	{
		get { return _icon; }
	}

    /// <summary>
    /// Only cells 0, 1, 4 and 7 are parsed as integers. Times, Golds, ItemNumbers and ItemRate keep
    /// their cell text unparsed, so any splitting or number conversion is left to whoever reads
    /// those properties.
    /// </summary>
    public override void ParseRead(string[] cells)
    {
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_space = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		_times = cells[2];
		_golds = cells[3];
		_intervalTime = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		_itemNumbers = cells[5];
		_itemRate = cells[6];
		_gold = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		_icon = cells[8];
    }
	
	public virtual void CloneTD(ShopTD target)
	{
		_id = target._id;
		_space = target._space;
		_times = target._times;
		_golds = target._golds;
		_intervalTime = target._intervalTime;
		_itemNumbers = target._itemNumbers;
		_itemRate = target._itemRate;
		_gold = target._gold;
		_icon = target._icon;	
		OnCloneFinish();
	}
}
