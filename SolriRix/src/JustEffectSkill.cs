/*
 * Skill whose cast deals no damage of its own. It runs only the before-attack and then the
 * after-attack extra effects, with the caster as their target.
 */
using UnityEngine;

public class SkillJustExtraEffectFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillJustExtraEffect();
    }
}

public class SkillJustExtraEffect : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();
        ImpExtraEffect_BeforeATK(m_Caster);
        ImpExtraEffect_AfterATK(m_Caster);
    }
}
