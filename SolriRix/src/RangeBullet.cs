using UnityEngine;

/// <summary>
/// 范围技能子弹（无子弹飞行，直接命中对象）
/// </summary>
public class RangeBullet : BattleSkillOjbect
{
    public override void Init(BattleActor caster, BattleActor target, BattleSkill skill)
    {
        base.Init(caster, target, skill);

        InstantiateBulletEffect();
    }

    /// <summary>
    /// Runs on Unity's first frame after Init, so m_Caster and f_HitRange must already be set by
    /// then; the 3f argument is passed through to the line check unchanged.
    /// </summary>
    void Start()
    {
        BattleSkill.DoLineCollisionDetection(m_Caster.GetBone(NodePoint.Center).position, m_Caster.transform.forward, 3f, f_HitRange, Attack, false, (int)m_Caster.layer_Enemy);
    }

    /// <summary>
    /// Every collider is expected to carry a BattleActor; one without it leaves b null and the
    /// damage calls receive null.
    /// </summary>
    void Attack(Collider[] colliders)
    {
        for (int i = 0; i < colliders.Length; i++)
        {
            BattleActor b = colliders[i].GetComponent<BattleActor>();

            // Each target is hit once; the extra effects run over their own list before and after.
            m_Skill.ImpExtraEffect_BeforeATK(b);
            BattleSkill.ImplSingleDamage(this.gameObject, m_Caster, b, m_Skill);
            m_Skill.ImpExtraEffect_AfterATK(b);
        }

        // The object is removed two seconds after the hit, leaving time for the bullet effect to
        // play.
        GameObject.Destroy(this.gameObject, 2.0f);
    }
}
