/*
 * Deals a share of the skill's single-hit damage to enemies in a sphere around the hit actor, and
 * shows a hit effect and a damage number for each. Init scales Param1 by 0.0001 and reads Param2
 * as the radius. The skill's target count caps how many colliders from the overlap result are
 * looked at, and the hit actor and dead actors are skipped inside that cap.
 */
using UnityEngine;

/// <summary>
/// 造成伤害百分比
/// </summary>
public class EffectDamagePercent : BattleSkillExtraEffect
{
    public float damagePercent;
    public float range;

    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        // For example, a Param1 of 5000 becomes a factor of 0.5.
        this.damagePercent = float.Parse(MethodTools.ParseReadEmpty((dic_ExtraEffectData["Param1"]))) * 0.0001f;
        // The range is parsed without ParseReadEmpty, so Param2 must already be numeric.
        this.range = float.Parse((dic_ExtraEffectData["Param2"]));
    }


    public override void ImpExtraEffect(object target)
    {
        BattleActor charactor = target as BattleActor;
        Collider[] cs = Physics.OverlapSphere(charactor.transform.position, range, (int)m_skill.m_Caster.layer_Enemy);
        // Only the first Skillactiontargetcount colliders are checked, in the order they were
        // returned.
        int totalNum = cs.Length > m_skill.m_Desc.Skillactiontargetcount ? m_skill.m_Desc.Skillactiontargetcount : cs.Length;
        for (int i = 0; i < totalNum; i++)
        {
            BattleActor target1 = cs[i].GetComponent<BattleActor>();
            if (target1 != charactor)
                if (target1.Alive)
                {
                    BattleSkill.ShowHitEffect(target1,m_skill);

                    GameString.eColor type;
                    // Truncated to an int. For example, SingleDamage 300 at 0.5 deals 150.
                    int damage = (int)(m_skill.SingleDamage * damagePercent);
                    target1.TakeDamage(damage, m_skill.m_Caster, out type);
                    GameCenter.TipsPool.ShowHurt(target1.GetBone(NodePoint.OverHead).position, damage.ToString(), type);
                }
        }
    }
}
