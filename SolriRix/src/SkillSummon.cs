/*
 * When casting begins, runs only the before-attack extra effects, with no target.
 */
using UnityEngine;
/// <summary>
/// 召唤
/// </summary>
public class SkillSummon : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();

        ImpExtraEffect_BeforeATK(null);
    }
}
