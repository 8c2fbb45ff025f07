/*
 * Moves the caster along world negative x by Param0 plus Param1 for each level above 1, so Param0
 * 3 with Param1 0.5 at level 3 gives 4 units, then plays the cast effect.
 */
using UnityEngine;

/// <summary>
/// 释放技能后瞬移一段距离
/// </summary>
public class EffectMoveBack : BattleSkillExtraEffect
{
    public override void ImpExtraEffect(object target)
    {
        float distance = float.Parse(dic_ExtraEffectData["Param0"]);
        float distanceupfactor = float.Parse(dic_ExtraEffectData["Param1"]);
        float distance1 = distance + Mathf.Max(0, m_skill.Level - 1) * distanceupfactor;
        m_skill.m_Caster.transform.position -= Vector3.right * (distance1);
        m_skill.CreateSkillCastEffect();
    }
}
