/*
 * Base for an extra effect attached to a skill: it holds its ID and parameter dictionary, decides
 * by a level-scaled chance whether to fire, and leaves the apply and remove actions to subclasses.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 附加效果
/// </summary>
public class BattleSkillExtraEffect 
{
    // 父技能
    public BattleSkill m_skill;

    // 附加效果的ID
    public int ID = 0;
    public Dictionary<string,string> dic_ExtraEffectData = null;

    // 额外的触发率
    protected float f_TriggerRate = -1f;
    // 每一级额外的触发率
    protected float f_TriggerRateGrowUp = 0f;

    // 附加技能的触发概率
    public float Rate
    {
        // The ×0.0001 ×100 scaling turns 10000 into 100; for example, f_TriggerRate 3000 with
        // growth 500 at Level 3 gives (0.3 + 0.1) × 100 = 40.
        get { return (f_TriggerRate * 0.0001f + (m_skill.Level - 1) * f_TriggerRateGrowUp * 0.0001f) * 100f; }
    }

    public virtual void Init(BattleSkill skill)
    {
        m_skill = skill;
    }

    /// <summary>
    /// 是否通过概率检查
    /// </summary>
    /// <returns></returns>
    public virtual bool CheckTriggerRate()
    {
        // With the default of -1 the base class fires every time; only a positive f_TriggerRate
        // leads to a roll against Rate.
        if (f_TriggerRate <= 0)
        {
            return true;
        }
        int dice = BattleAttrContainer.Dice(100);
        if (dice < Rate)
        { return true; }
        return false;
    }

    /// <summary>
    /// 附加效果
    /// </summary>
    /// <param name="target"></param>
	public virtual void ImpExtraEffect(object target)
	{
	}

    /// <summary>
    /// 移除效果
    /// </summary>
    /// <param name="target"></param>
	public virtual void RemoveExtraEffect(object target)
	{
	}
}
