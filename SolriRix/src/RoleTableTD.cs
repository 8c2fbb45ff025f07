/*
 * Holds one row of a playable role table: display text, model and icon names, a level cap,
 * per-level growth parameters, restore rates, a skill list and an open flag. ParseRead maps
 * nineteen columns by position into these fields, and CloneTD copies every one of them before
 * calling OnCloneFinish. Only Description goes through TableTranslatorMgr; Name and the icon and
 * model fields return the text as stored.
 */
using UnityEngine;

public class RoleTableTD : TabledataRow
{
	//角色ID int
	private int _id;
	public int Id
	{
		get { return _id; }
	}
	//角色名字 string
	private string _name;
	public string Name
	{
		get { return _name; }
	}
	//角色描述 string
	private string _description;
	public string Description
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_description]; }
	}
	//角色头像Icon string
	private string _headIcon;
	public string HeadIcon
	{
		get { return _headIcon; }
	}
	//角色模型ID string
	private string _modleID;
	public string ModleID
	{
		get { return _modleID; }
	}
	//角色图标 string
	private string _icon;
	public string Icon
	{
		get { return _icon; }
	}
	//最大等级 int
	private int _levelmax;
	public int Levelmax
	{
		get { return _levelmax; }
	}
	//属性 string
	private string _attributes;
	/// <summary>
	/// Kept as the raw cell text. This class neither splits nor checks it, so any format is handled
	/// by the code that reads Attributes.
	/// </summary>
	public string Attributes
	{
		get { return _attributes; }
	}
	//生命升级参数 int
	private int _lifeUpParam;
	public int LifeUpParam
	{
		get { return _lifeUpParam; }
	}
	//能量升级参数 int
	private int _powerUpParam;
	public int PowerUpParam
	{
		get { return _powerUpParam; }
	}
	//攻击升级参数 float
	private float _attackUpParam;
	public float AttackUpParam
	{
		get { return _attackUpParam; }
	}
	//物理防御升级参数 float
	private float _physicsDefenseUpParam;
	public float PhysicsDefenseUpParam
	{
		get { return _physicsDefenseUpParam; }
	}
	//命中几率升级参数 float
	private float _hitRateUpParam;
	public float HitRateUpParam
	{
		get { return _hitRateUpParam; }
	}
	//闪避几率升级参数 float
	private float _missRateUpParam;
	public float MissRateUpParam
	{
		get { return _missRateUpParam; }
	}
	//暴击几率升级参数 float
	private float _critRateUpParam;
	public float CritRateUpParam
	{
		get { return _critRateUpParam; }
	}
	//生命恢复速度 float
	private float _lifeRestore;
	public float LifeRestore
	{
		get { return _lifeRestore; }
	}
	//能量恢复速度 float
	private float _powerRestore;
	public float PowerRestore
	{
		get { return _powerRestore; }
	}
	//携带技能 string
	private string _skills;
	/// <summary>
	/// Also stored as raw text from cells[17] and returned unparsed.
	/// </summary>
	public string Skills
	{
		get { return _skills; }
	}
	//是否开启 bool
	private bool _isOpen;
	public bool IsOpen
	{
		get { return _isOpen; }
	}

    /// <summary>
    /// Needs at least nineteen cells. Indexes 0, 6, 8 and 9 go through int.Parse, so a fractional
    /// value such as 2.5 in column 8 throws rather than being rounded. Indexes 10 to 16 go through
    /// float.Parse. String columns 1 to 5, 7 and 17 are stored as given.
    /// </summary>
    public override void ParseRead(string[] cells)
    {
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_name = cells[1];
		_description = cells[2];
		_headIcon = cells[3];
		_modleID = cells[4];
		_icon = cells[5];
		_levelmax = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
		_attributes = cells[7];
		_lifeUpParam = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
		_powerUpParam = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
		_attackUpParam = float.Parse(MethodTools.ParseReadEmpty(cells[10]));
		_physicsDefenseUpParam = float.Parse(MethodTools.ParseReadEmpty(cells[11]));
		_hitRateUpParam = float.Parse(MethodTools.ParseReadEmpty(cells[12]));
		_missRateUpParam = float.Parse(MethodTools.ParseReadEmpty(cells[13]));
		_critRateUpParam = float.Parse(MethodTools.ParseReadEmpty(cells[14]));
		_lifeRestore = float.Parse(MethodTools.ParseReadEmpty(cells[15]));
		_powerRestore = float.Parse(MethodTools.ParseReadEmpty(cells[16]));
		_skills = cells[17];
		// The flag is true only for the exact text TRUE in the last column, cells[18]; lowercase
		// or empty text gives false.
		_isOpen = cells[18].Equals("TRUE")?true:false;
    }
	
	/// <summary>
	/// Copies all nineteen fields, with strings copied by reference, then calls OnCloneFinish once
	/// the row is complete.
	/// </summary>
	public virtual void CloneTD(RoleTableTD target)
	{
		_id = target._id;
		_name = target._name;
		_description = target._description;
		_headIcon = target._headIcon;
		_modleID = target._modleID;
		_icon = target._icon;
		_levelmax = target._levelmax;
		_attributes = target._attributes;
		_lifeUpParam = target._lifeUpParam;
		_powerUpParam = target._powerUpParam;
		_attackUpParam = target._attackUpParam;
		_physicsDefenseUpParam = target._physicsDefenseUpParam;
		_hitRateUpParam = target._hitRateUpParam;
		_missRateUpParam = target._missRateUpParam;
		_critRateUpParam = target._critRateUpParam;
		_lifeRestore = target._lifeRestore;
		_powerRestore = target._powerRestore;
		_skills = target._skills;
		_isOpen = target._isOpen;	
		OnCloneFinish();
	}
}
