/*
 * Holds one row of a reward table: gold and diamond amounts, an item string, two image names and a
 * description key that is translated on read. ParseRead maps seven columns by position, and
 * CloneTD copies them before calling OnCloneFinish.
 */
using UnityEngine;

public class SevenDaysRewardTD : TabledataRow
{
	//id int
	private int _id;
	public int Id
	{
		get { return _id; }
	}
	//Description string
	private string _description;
	public string Description
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_description]; }
	}
	//金币 int
	private int _gold;
	public int Gold
	{
		get { return _gold; }
	}
	//钻钻石 int
	private int _diamond;
	public int Diamond
	{
		get { return _diamond; }
	}
	//物品 string
	private string _items;
	public string Items
	{
		get { return _items; }
	}
	//物品背景 string
	private string _background;
	public string Background
	{
		get { return _background; }
	}
	//物品图片 string
	private string _image;
	public string Image
	{
		get { return _image; }
	}

    /// <summary>
    /// cells[1] and cells[4] to cells[6] are stored as raw text, so Items is not split here. Only
    /// the id, gold and diamond columns are parsed, and any of those three can throw on bad
    /// numbers.
    /// </summary>
    public override void ParseRead(string[] cells)
    {
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_description = cells[1];
		_gold = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
		_diamond = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		_items = cells[4];
		_background = cells[5];
		_image = cells[6];
    }
	
	public virtual void CloneTD(SevenDaysRewardTD target)
	{
		_id = target._id;
		_description = target._description;
		_gold = target._gold;
		_diamond = target._diamond;
		_items = target._items;
		_background = target._background;
		_image = target._image;	
		OnCloneFinish();
	}
}
