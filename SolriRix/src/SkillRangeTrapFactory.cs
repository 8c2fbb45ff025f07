/*
 * Makes the skill factory produce SkillRangeTrap instances.
 */
using UnityEngine;

public class SkillRangeTrapFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillRangeTrap();
    }
}
