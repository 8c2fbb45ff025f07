/*
 * When casting begins, runs only the before-attack extra effects, with no target.
 */
using UnityEngine;

/// <summary>
/// 无限凝视伤害
/// </summary>
public class SkillViewGapsHurt : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();

        ImpExtraEffect_BeforeATK(null);
    }
}
