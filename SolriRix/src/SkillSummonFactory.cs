/*
 * Makes the skill factory produce SkillSummon instances.
 */
using UnityEngine;

/// <summary>
/// 召唤技能工厂
/// </summary>
public class SkillSummonFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillSummon();
    }
}
