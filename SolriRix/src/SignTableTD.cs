/*
 * Holds one row of a sign-in reward table: gold, diamonds, an item string and a VIP double value.
 * ParseRead maps five columns by position, and CloneTD copies them before calling OnCloneFinish.
 */
using UnityEngine;

public class SignTableTD : TabledataRow
{
	//id int
	private int _id;
	public int Id
	{
		get { return _id; }
	}
	//领取的金币 int
	private int _gold;
	public int Gold
	{
		get { return _gold; }
	}
	//领取的钻石数量 int
	private int _diamond;
	public int Diamond
	{
		get { return _diamond; }
	}
	//赠送物品 string
	private string _items;
	public string Items
	{
		get { return _items; }
	}
	//VIP双倍 int
	private int _vipDouble;
	public int VipDouble
	{
		get { return _vipDouble; }
	}

    public override void ParseRead(string[] cells)
    {
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_gold = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		_diamond = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
		_items = cells[3];
		// Read with int.Parse rather than compared against TRUE like the bool columns of other
		// rows, so the cell must hold a whole number.
		_vipDouble = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
    }
	
	public virtual void CloneTD(SignTableTD target)
	{
		_id = target._id;
		_gold = target._gold;
		_diamond = target._diamond;
		_items = target._items;
		_vipDouble = target._vipDouble;	
		OnCloneFinish();
	}
}
