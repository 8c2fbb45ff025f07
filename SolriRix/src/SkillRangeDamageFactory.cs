/*
 * Makes the skill factory produce SkillRangeDamage instances.
 */
using UnityEngine;

public class SkillRangeDamageFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillRangeDamage();
    }
}
