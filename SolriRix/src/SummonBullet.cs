/*
 * On Init, plays the bullet effect, spawns a summon at the bullet's position facing the caster's
 * direction, and destroys the bullet 2 s later while the summon stays.
 */
using UnityEngine;

public class SummonBullet : BattleSkillOjbect
{
    /// <summary>
    /// Must be set before Init, because CreateSummon reads it during Init.
    /// </summary>
    public SummonDesc m_summonDesc;

    public override void Init(BattleActor caster, BattleActor target, BattleSkill skill)
    {
        base.Init(caster, target, skill);

        InstantiateBulletEffect();

        CreateSummon();

        GameObject.Destroy(this.gameObject, 2.0f);
    }

    void CreateSummon()
    {
        //召唤单位
        BattleActor actor = BattleActorMgr.Instance.CreateSummonByID(m_summonDesc.ID, m_Caster, 1);
        // Gives the summon the reduced idle/attack/dead controller.
        actor.gameObject.AddComponent<SummonActorController>();
        //重置坐标
        actor.transform.position = this.transform.position;
        actor.transform.eulerAngles = m_Caster.transform.eulerAngles;

        //存在时间有限的，加入技能回收池
        if (m_summonDesc.CanDisappear == 1)
        {
            // Only summons whose CanDisappear is 1 go under the skill pool; the others keep their
            // original parent.
            actor.transform.parent = BattleSkillManager.Instance.SkillPool.transform;
        }
    }
}
