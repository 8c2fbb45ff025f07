/*
 * When casting begins, spawns the skill object, attaches a RangeBullet and initialises it with no
 * target, so the bullet does all the hit detection.
 */
using UnityEngine;


public class SkillRangeDamage : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();

        CreateBullet();
    }

    public void CreateBullet()
    {
        GameObject bulletObj = CreateSkillObject(m_Desc);
        RangeBullet rb = bulletObj.AddComponent<RangeBullet>();
        rb.Init(m_Caster, null, this);
    }
}
