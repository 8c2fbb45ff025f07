/*
 * Holds one row of a shop item table. ParseRead maps nine columns by position into seven ints and
 * two text keys, and CloneTD copies the same fields before calling OnCloneFinish. Name and
 * Description resolve their stored keys through TableTranslatorMgr each time they are read.
 */
using UnityEngine;

public class NormalShopTD : TabledataRow
{
	//id int
	private int _id;
	public int Id
	{
		get { return _id; }
	}
	//Name string
	private string _name;
	public string Name
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_name]; }
	}
	//Description string
	private string _description;
	public string Description
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_description]; }
	}
	//类型 int
	private int _type;
	public int Type
	{
		get { return _type; }
	}
	//值 int
	private int _value;
	public int Value
	{
		get { return _value; }
	}
	//技能ID int
	private int _skillId;
	public int SkillId
	{
		get { return _skillId; }
	}
	//购买所需钻石 int
	private int _diamond;
	public int Diamond
	{
		get { return _diamond; }
	}
	//权重 int
	private int _before;
	/// <summary>
	/// Returns the integer read from cells[7] as it stands; this class applies no ordering or
	/// weighting with it.
	/// </summary>
	public int Before
	{
		get { return _before; }
	}
	//分页类型 int
	private int _pageIndex;
	public int PageIndex
	{
		get { return _pageIndex; }
	}

    /// <summary>
    /// Expects at least nine cells. cells[1] and cells[2] are stored untouched as translation keys,
    /// and the other seven columns throw if int.Parse rejects their text.
    /// </summary>
    public override void ParseRead(string[] cells)
    {
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_name = cells[1];
		_description = cells[2];
		_type = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		_value = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		_skillId = int.Parse(MethodTools.ParseReadEmpty(cells[5]));
		_diamond = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
		_before = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		_pageIndex = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
    }
	
	public virtual void CloneTD(NormalShopTD target)
	{
		_id = target._id;
		_name = target._name;
		_description = target._description;
		_type = target._type;
		_value = target._value;
		_skillId = target._skillId;
		_diamond = target._diamond;
		_before = target._before;
		_pageIndex = target._pageIndex;	
		OnCloneFinish();
	}
}
