/*
 * Makes the skill factory produce SkillSampleBullet instances.
 */
using UnityEngine;


public class SkillSampleBulletFactory : BattleSkillFactory
{
    protected override BattleSkill CreateSkillInstImpl()
    {
        return new SkillSampleBullet();
    }
}
