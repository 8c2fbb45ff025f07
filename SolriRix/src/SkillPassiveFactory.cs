/*
 * Makes the skill factory produce SkillPassive instances.
 */
using UnityEngine;

public class SkillPassiveFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillPassive();
    }
}
