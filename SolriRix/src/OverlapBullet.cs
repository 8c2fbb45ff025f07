/*
 * Area burst: on Start it runs a 360-degree arc check of radius f_HitRange around the caster's
 * centre and damages each collider found, then destroys itself after 2 seconds.
 */
using UnityEngine;

public class OverlapBullet : BattleSkillOjbect
{
    void Start()
    {
        BattleSkill.DoArcCollisionDetection(m_Caster.GetBone(NodePoint.Center).position, m_Caster.transform.forward, f_HitRange, 360, Attack, false, m_Caster.layer_Enemy);

        Destroy(gameObject, 2);
    }

    void Attack(Collider[] colliders)
    {
        // Damage is applied only when a normal bullet effect name is set.
        if (!string.IsNullOrEmpty(s_bulletNormalEffect))
        {
            for (int i = 0; i < colliders.Length; i++)
            {
                BattleSkill.ImplSingleDamage(gameObject, m_Caster, colliders[i].GetComponent<BattleActor>(), m_Skill);
            }
        }
    }
}
