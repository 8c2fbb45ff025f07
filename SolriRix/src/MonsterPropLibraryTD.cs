/*
 * Holds one row of a monster stat table. ParseRead fills fourteen numeric fields from a row of
 * string cells by fixed column position, and the read-only properties expose them. CloneTD copies
 * every field from another row of the same type and then calls OnCloneFinish. A row can therefore
 * be filled either from table text or from an instance that has already been parsed.
 */
using UnityEngine;

public class MonsterPropLibraryTD : TabledataRow
{
	//第几波怪 int
	private int _level;
	public int Level
	{
		get { return _level; }
	}
	//类型 int
	private int _type;
	public int Type
	{
		get { return _type; }
	}
	//HP float
	private float _hp;
	public float Hp
	{
		get { return _hp; }
	}
	//攻击力 float
	private float _damage;
	public float Damage
	{
		get { return _damage; }
	}
	//防御力 float
	private float _defense;
	public float Defense
	{
		get { return _defense; }
	}
	//命中率 float
	private float _hit;
	public float Hit
	{
		get { return _hit; }
	}
	//闪避率 float
	private float _dodge;
	public float Dodge
	{
		get { return _dodge; }
	}
	//冰抗性 float
	private float _iceDefense;
	public float IceDefense
	{
		get { return _iceDefense; }
	}
	//火抗性 float
	private float _fireDefense;
	public float FireDefense
	{
		get { return _fireDefense; }
	}
	//奥术抗性 float
	private float _arcaneDefense;
	public float ArcaneDefense
	{
		get { return _arcaneDefense; }
	}
	//暗影抗性 float
	private float _shadowDefense;
	public float ShadowDefense
	{
		get { return _shadowDefense; }
	}
	//伤痛抗性 float
	private float _hurtDefense;
	public float HurtDefense
	{
		get { return _hurtDefense; }
	}
	//攻击速度 float
	private float _attackSpeed;
	public float AttackSpeed
	{
		get { return _attackSpeed; }
	}
	//移动速度 float
	private float _moveSpeed;
	public float MoveSpeed
	{
		get { return _moveSpeed; }
	}

    /// <summary>
    /// Column order is fixed: cells[0] and cells[1] become integers and cells[2] through cells[13]
    /// become floats, so the array needs at least 14 entries and any extra cells are ignored. Each
    /// cell goes through MethodTools.ParseReadEmpty before int.Parse or float.Parse. If a parser
    /// rejects the text it throws, and the fields already assigned earlier in this call keep their
    /// new values.
    /// </summary>
    public override void ParseRead(string[] cells)
    {
		_level = int.Parse(MethodTools.ParseReadEmpty(cells[0]));
		_type = int.Parse(MethodTools.ParseReadEmpty(cells[1]));
		_hp = float.Parse(MethodTools.ParseReadEmpty(cells[2]));
		_damage = float.Parse(MethodTools.ParseReadEmpty(cells[3]));
		_defense = float.Parse(MethodTools.ParseReadEmpty(cells[4]));
		_hit = float.Parse(MethodTools.ParseReadEmpty(cells[5]));
		_dodge = float.Parse(MethodTools.ParseReadEmpty(cells[6]));
		_iceDefense = float.Parse(MethodTools.ParseReadEmpty(cells[7]));
		_fireDefense = float.Parse(MethodTools.ParseReadEmpty(cells[8]));
		_arcaneDefense = float.Parse(MethodTools.ParseReadEmpty(cells[9]));
		_shadowDefense = float.Parse(MethodTools.ParseReadEmpty(cells[10]));
		_hurtDefense = float.Parse(MethodTools.ParseReadEmpty(cells[11]));
		_attackSpeed = float.Parse(MethodTools.ParseReadEmpty(cells[12]));
		_moveSpeed = float.Parse(MethodTools.ParseReadEmpty(cells[13]));
    }
	
	/// <summary>
	/// Copies all fourteen fields from target into this row, then calls OnCloneFinish last so that
	/// it runs only after every value is in place.
	/// </summary>
	public virtual void CloneTD(MonsterPropLibraryTD target)
	{
		_level = target._level;
		_type = target._type;
		_hp = target._hp;
		_damage = target._damage;
		_defense = target._defense;
		_hit = target._hit;
		_dodge = target._dodge;
		_iceDefense = target._iceDefense;
		_fireDefense = target._fireDefense;
		_arcaneDefense = target._arcaneDefense;
		_shadowDefense = target._shadowDefense;
		_hurtDefense = target._hurtDefense;
		_attackSpeed = target._attackSpeed;
		_moveSpeed = target._moveSpeed;	
		OnCloneFinish();
	}
}
