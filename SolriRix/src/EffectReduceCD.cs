/*
 * Lowers cooldowns in one of two ways chosen by Param0. Type 2 adds (value +
 * (level−1)·factor)·0.0001 to the caster's SkillCDLowered attribute, so 1000 and 200 at level 2
 * add 0.12. Any other type subtracts value + (level−1)·factor from FinalCDTime on every registered
 * factory description. Removing the effect undoes the same amount using the level recorded when it
 * was applied.
 */
using System.Collections.Generic;


/// <summary>
/// 减冷却时间或者降低技能CD
/// </summary>
public class EffectReduceCD : BattleSkillExtraEffect
{
    public int valType;

    public float value;
    public float valueUpFactor;

    /// <summary>
    /// The level at application time, so removal reverses exactly what was added even if the skill
    /// levels up in between.
    /// </summary>
    private int appliedLevel;

    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        this.valType = int.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param0"]));
        this.value = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param1"]));
        this.valueUpFactor = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param2"]));
    }

    public override void ImpExtraEffect(object target)
    {
        appliedLevel = m_skill.Level;
        if (valType == 2)
        {
            m_skill.m_Caster.Attributes.GetAttr(BattleAttribute.AttrType.SkillCDLowered).val += (value * 0.0001f) + (m_skill.Level - 1) * (valueUpFactor * 0.0001f);
        }
        else
        {
            // Reading SkillFactorys builds every factory if none exist yet, so every skill is
            // changed, not only the caster's.
            foreach (KeyValuePair<int, BattleSkillFactory> item in BattleSkillManager.Instance.SkillFactorys)
            {
                item.Value.m_Desc.FinalCDTime -= this.value + (m_skill.Level - 1) * valueUpFactor;
            }
        }
    }

    public override void RemoveExtraEffect(object target)
    {
        if (valType == 2)
        {
            // Uses the level recorded at Imp so the removed amount matches the applied amount.
            m_skill.m_Caster.Attributes.GetAttr(BattleAttribute.AttrType.SkillCDLowered).val -= (value * 0.0001f) + (appliedLevel - 1) * (valueUpFactor * 0.0001f);
        }
        else
        {
            foreach (KeyValuePair<int, BattleSkillFactory> item in BattleSkillManager.Instance.SkillFactorys)
            {
                item.Value.m_Desc.FinalCDTime += this.value + (appliedLevel - 1) * valueUpFactor;
            }
        }
    }
}
