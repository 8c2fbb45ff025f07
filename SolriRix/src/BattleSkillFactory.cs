/*
 * Holds one skill's descriptor and extra-effect parameters and builds skill instances from them.
 * Initialize has to run first; CreateSkillInst then gets the object from the subclass's
 * CreateSkillInstImpl, builds its extra effects by ID and calls _OnCreated. GetSkillLevel adds the
 * caster's level attributes to the descriptor's own level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 技能工厂创建出的技能，做一次伤害结算的技能
public class BattleSkillFactory : IComparable
{
	protected BattleSkillDesc _desc = null;
    /// <summary>
    /// Initialize sets both fields to the same descriptor; m_Desc can be swapped later, while
    /// m_tabDesc keeps the one whose Type selects the level attribute.
    /// </summary>
    protected BattleSkillDesc _tabDesc = null;
    private List<Dictionary<string, string>> _extraEffectParams = null;
	public BattleSkillFactory()
	{
	}

	public int CompareTo(object obj)
	{
		BattleSkillFactory other = obj as BattleSkillFactory;
		// Orders factories by their descriptors' Skillaichoose value, so sorting a list of
		// factories ranks them by that column.
		return m_Desc.Skillaichoose.CompareTo(other.m_Desc.Skillaichoose);
	}

	public BattleSkillDesc m_Desc
	{
		get { return _desc; }
		set
		{
			_desc = value;
		}
	}

    public BattleSkillDesc m_tabDesc
    {
        get { return _tabDesc; }
        set
        {
            _tabDesc = value;
        }
    }

    public List<Dictionary<string, string>> m_ExtraEffectParams
    {
        get { return _extraEffectParams; }
    }

	protected virtual BattleSkill CreateSkillInstImpl()
	{
		// The base returns null, so CreateSkillInst works only on subclasses that override this.
		return null;
	}

	/// <summary>
	/// 实例化一个技能
	/// </summary>
	/// <returns></returns>
	public BattleSkill CreateSkillInst(BattleActor caster, Vector3 target)
	{
        BattleSkill ret = CreateSkillInstImpl();
		BattleSkill.CreateDesc desc = new BattleSkill.CreateDesc();
		desc.caster = caster;
		desc.target = target;
		desc.factory = this;

        // 创建附加效果
        ret.arr_ExtraEffect = new BattleSkillExtraEffect[_extraEffectParams.Count];
        for (int i = 0; i < ret.arr_ExtraEffect.Length; i++)
        {
            int ID = int.Parse(_extraEffectParams[i]["ID"] as string);
            ret.arr_ExtraEffect[i]
                = Activator.CreateInstance(ExtraEffectNameID.IDNameTable[ID]) as BattleSkillExtraEffect;
            ret.arr_ExtraEffect[i].m_skill = ret;
            ret.arr_ExtraEffect[i].ID = int.Parse(_extraEffectParams[i]["ID"] as string);
            // Each effect gets the factory's own parameter dictionary, not a copy, so every
            // instance of this skill shares it.
            ret.arr_ExtraEffect[i].dic_ExtraEffectData = _extraEffectParams[i];
        }

        // Called after the effects exist, so the skill's Initialize can use them.
        ret._OnCreated(desc);

		return ret;
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="sklDesc"></param>
	/// <param name="_extraEffectData"></param>
    public virtual void Initialize(BattleSkillDesc sklDesc, List<Dictionary<string, string>> _extraEffectData)
	{
		_desc = sklDesc;
        _tabDesc = sklDesc;
        // Only the list is copied; the dictionaries inside it stay shared with the caller.
        _extraEffectParams = new List<Dictionary<string, string>>(_extraEffectData);
	}

	public bool PreloadAllResource()
	{
		return PreLoadResourceImpl();
	}

	protected virtual bool PreLoadResourceImpl()
	{
		return true;
	}

	public void ImplExtraEffect()
	{
		for (int i = 0; i < m_Desc.list_ExtraEffectData.Count; i++)
		{
			Dictionary<string, string>  _ExtraEffect = m_Desc.list_ExtraEffectData[i];
			int ID = int.Parse(_ExtraEffect["ID"]);

			BattleSkillExtraEffect _impExtraEffect = Activator.CreateInstance(ExtraEffectNameID.IDNameTable[ID]) as BattleSkillExtraEffect;
			_impExtraEffect.dic_ExtraEffectData = _ExtraEffect;
		}
	}
    public int GetSkillLevel(BattleActor caster)
    {
        // Types 1 to 4 each add one per-kind level attribute, and any other Type adds none. For
        // example, Type 2 with SecondSkillLevel 3, SkillLevel 1 and n_SkillLevel 1 gives 5.
        // Attribute values are truncated to int before they are added.
        int ret = 0;
        switch (m_tabDesc.Type)
        {
            case 1:
                ret += (int)caster.Attributes.GetAttr(BattleAttribute.AttrType.NormalSkillLevel).val;
                break;
            case 2:
                ret += (int)caster.Attributes.GetAttr(BattleAttribute.AttrType.SecondSkillLevel).val;
                break;
            case 3:
                ret += (int)caster.Attributes.GetAttr(BattleAttribute.AttrType.SpecialSkillLevel).val;
                break;
            case 4:
                ret += (int)caster.Attributes.GetAttr(BattleAttribute.AttrType.PassiveSkillLevel).val;
                break;
        }
        ret += (int)caster.Attributes.GetAttr(BattleAttribute.AttrType.SkillLevel).val;
        ret += m_Desc.n_SkillLevel;
        return ret;
    }
}
