/*
 * Applies the after-attack extra effects to the caster when casting begins, and removes them from
 * the caster when casting ends.
 */
using UnityEngine;

public class SkillPassive : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();

        ImpExtraEffect_AfterATK(m_Caster);//在施法给自己加攻防buff
    }

    public override void OnCastEnd()
    {
        base.OnCastEnd();

        RemoveExtraEffect(m_Caster);
    }
}
