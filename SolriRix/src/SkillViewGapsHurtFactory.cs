/*
 * Makes the skill factory produce SkillViewGapsHurt instances.
 */
using UnityEngine;

public class SkillViewGapsHurtFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillViewGapsHurt();
    }
}
