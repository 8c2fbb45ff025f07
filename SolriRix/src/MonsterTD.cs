/*
 * Holds one row of a monster definition table: an identity, model data, a monster type and up to
 * four skill ids. ParseRead maps twelve columns by position, and CloneTD copies the same fields
 * from another row before calling OnCloneFinish. Name is the only property routed through
 * TableTranslatorMgr.
 */
using System.Globalization;
using UnityEngine;

public class MonsterTD : TabledataRow
{
	//id int
	private int _iD;
	public int ID
	{
		get { return _iD; }
	}
	//Name string
	private string _name;
	public string Name
	{
		// _name keeps the raw key from the table, and the lookup runs on every read. CloneTD
		// therefore copies the key, not a translated string.
		get { return Singleton<TableTranslatorMgr>.Instance[_name]; }
	}
	//level int
	private int _level;
	public int Level
	{
		get { return _level; }
	}
	//模型ID string
	private string _modelID;
	public string ModelID
	{
		get { return _modelID; }
	}
	//模型形状 int
	private int _shape;
	public int Shape
	{
		get { return _shape; }
	}
	//模型大小
	private float _modelScale;
	public float ModelScale
	{
		get { return _modelScale; }
	}
    //是否开启特效缩放
    private bool _effectScale;
    public bool EffectScale
    {
        get { return _effectScale; }
    }
	//怪物类型 int
	private int _monsterType;
	public int MonsterType
	{
		get { return _monsterType; }
	}
	//主动技能id int
	private int _acticeSkill;
	public int ActiceSkill
	{
		get { return _acticeSkill; }
	}
	//技能2 int
	private int _skill2;
	public int Skill2
	{
		get { return _skill2; }
	}
	//技能3 int
	private int _skill3;
	public int Skill3
	{
		get { return _skill3; }
	}
	//技能4 int
	private int _skill4;
	public int Skill4
	{
		get { return _skill4; }
	}

    public override void ParseRead(string[] cells)
    {
		_iD = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_name = cells[1];
		_level = int.Parse(MethodTools.ParseReadEmpty(cells[2]));
		_modelID = cells[3];
		_shape = int.Parse(MethodTools.ParseReadEmpty(cells[4]));
		// Parsed with the invariant culture, so a value such as 1.5 is read with '.' as the
		// decimal separator whatever the device locale.
		_modelScale = float.Parse(MethodTools.ParseReadEmpty(cells[5]), CultureInfo.InvariantCulture);
		// The match is case-sensitive: only the exact text TRUE gives true, while "true", "True"
		// or an empty cell all give false.
		_effectScale = cells[6].Equals("TRUE")?true:false;
		_monsterType = int.Parse(MethodTools.ParseReadEmpty(cells[7]));
		_acticeSkill = int.Parse(MethodTools.ParseReadEmpty(cells[8]));
		_skill2 = int.Parse(MethodTools.ParseReadEmpty(cells[9]));
		_skill3 = int.Parse(MethodTools.ParseReadEmpty(cells[10]));
		_skill4 = int.Parse(MethodTools.ParseReadEmpty(cells[11]));
    }
	
	public virtual void CloneTD(MonsterTD target)
	{
		_iD = target._iD;
		_name = target._name;
		_level = target._level;
		_modelID = target._modelID;
		_shape = target._shape;
		_modelScale = target._modelScale;
		_effectScale = target._effectScale;
		_monsterType = target._monsterType;
		_acticeSkill = target._acticeSkill;
		_skill2 = target._skill2;
		_skill3 = target._skill3;
		_skill4 = target._skill4;	
		OnCloneFinish();
	}
}
