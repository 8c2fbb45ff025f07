/*
 * Holds one row of a skill trigger table linking an id and a career to a trigger type, a trigger
 * rate, a rate increase and the skill to trigger. ParseRead maps seven columns by position, and
 * CloneTD copies them before calling OnCloneFinish. Describe resolves its key through
 * TableTranslatorMgr on each read.
 */
using UnityEngine;

public class SkillPropLibraryTD : TabledataRow
{
	//技能id int
	private int _id;
	public int Id
	{
		get { return _id; }
	}
	//职业 int
	private int _career;
	public int Career
	{
		get { return _career; }
	}
	//描述 string
	private string _describe;
	public string Describe
	{
		get { return Singleton<TableTranslatorMgr>.Instance[_describe]; }
	}
	//触发类型 int
	private int _touchType;
	public int TouchType
	{
		get { return _touchType; }
	}
	//触发技能概率 float
	private float _touchRate;
	public float TouchRate
	{
		get { return _touchRate; }
	}
	//概率提升 float
	private float _rateUp;
	public float RateUp
	{
		get { return _rateUp; }
	}
	//触发技能 int
	private int _touchSkill;
	public int TouchSkill
	{
		get { return _touchSkill; }
	}

    public override void ParseRead(string[] cells)
    {
		_id = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_career = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		_describe = cells[2];
		_touchType = int.Parse(MethodTools.ParseReadEmpty(cells[3]));
		// Both rates are stored exactly as parsed; nothing here clamps them to a 0 to 1 or 0 to
		// 100 range.
		_touchRate = float.Parse(MethodTools.ParseReadEmpty(cells[4]));
		_rateUp = float.Parse(MethodTools.ParseReadEmpty(cells[5]));
		_touchSkill = int.Parse(MethodTools.ParseReadEmpty(cells[6]));
    }
	
	public virtual void CloneTD(SkillPropLibraryTD target)
	{
		_id = target._id;
		_career = target._career;
		_describe = target._describe;
		_touchType = target._touchType;
		_touchRate = target._touchRate;
		_rateUp = target._rateUp;
		_touchSkill = target._touchSkill;	
		OnCloneFinish();
	}
}
