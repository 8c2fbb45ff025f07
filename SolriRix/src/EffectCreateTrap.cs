/*
 * Places a Trap object either at a BattleActor target or 2.2 units ahead of the caster, under the
 * shared SkillPool, with its z set to -3.28. It then writes the damage multiplier and its growth
 * from Param1 and Param2 onto the skill's description.
 */
using UnityEngine;

/// <summary>
/// 冰霜捕兽夹
/// </summary>
public class EffectCreateTrap : BattleSkillExtraEffect
{
    public override void ImpExtraEffect(object obj)
    {
        BattleActor target = obj as BattleActor;
        GameObject trapGo = new GameObject(m_skill.m_Desc.Name + "陷阱");
        trapGo.transform.position = target == null ? m_skill.m_Caster.transform.position + m_skill.m_Caster.transform.forward * 2.2f : target.transform.position;
        trapGo.transform.parent = BattleSkillManager.Instance.SkillPool.transform;
        trapGo.transform.SetPositionZ(-3.28f);
        Trap trap = trapGo.AddComponent<Trap>();
        trap.Init(m_skill.m_Caster, null, m_skill);
        float addDamagePercent = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param1"]));
        float addDamagePercentGrowUp = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param2"]));
        // These values are written onto m_skill.m_Desc after Trap.Init has already run.
        m_skill.m_Desc.HitMulti = addDamagePercent;
        m_skill.m_Desc.HitMultiGrowUp = addDamagePercentGrowUp;
    }
}
