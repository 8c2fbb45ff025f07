/*
 * Holds one row of a recharge table: a price, diamond amounts, a first-purchase double flag, an
 * icon name and two description keys. ParseRead maps nine columns by position, and CloneTD copies
 * them before calling OnCloneFinish.
 */
using UnityEngine;

public class RechargeTD : TabledataRow
{
	//id int
	private int _id;
	public int Id
	{
		get { return _id; }
	}
	//Name string
	private string _name;
	/// <summary>
	/// Unlike the two description properties, Name returns the cell text as stored, with no
	/// TableTranslatorMgr lookup.
	/// </summary>
	public string Name
	{
		get { return _name; }
	}
	//第一次充值描述 string
	private string _firstdescription;
	public string Firstdescription
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_firstdescription]; }
	}
	//第二次充值描述 string
	private string _seconddescription;
	public string Seconddescription
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_seconddescription]; }
	}
	//第一次购买是否有双倍 bool
	private bool _firstDouble;
	public bool FirstDouble
	{
		get { return _firstDouble; }
	}
	//价格 int
	private int _rmb;
	public int Rmb
	{
		get { return _rmb; }
	}
	//获得的钻石 int
	private int _diamond;
	public int Diamond
	{
		get { return _diamond; }
	}
	//附加值 int
	private int _addtionalpay;
	public int Addtionalpay
	{
		get { return _addtionalpay; }
	}
	//图片 string
	private string _icon;
	public string Icon
	{
		get { return _icon; }
	}

    public override void ParseRead(string[] cells)
    {
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_name = cells[1];
		_firstdescription = cells[2];
		_seconddescription = cells[3];
		// Only the exact, case-sensitive text TRUE sets the flag; any other value, including an
		// empty cell or "true", leaves it false.
		_firstDouble = cells[4].Equals("TRUE")?true:false;
		_rmb = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
		_diamond = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
		_addtionalpay = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		// Icon is kept as raw text from cells[8], the last of the nine columns this row reads.
		_icon = cells[8];
    }
	
	public virtual void CloneTD(RechargeTD target)
	{
		_id = target._id;
		_name = target._name;
		_firstdescription = target._firstdescription;
		_seconddescription = target._seconddescription;
		_firstDouble = target._firstDouble;
		_rmb = target._rmb;
		_diamond = target._diamond;
		_addtionalpay = target._addtionalpay;
		_icon = target._icon;	
		OnCloneFinish();
	}
}
