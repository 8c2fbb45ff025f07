/*
 * Straight-flying bullet. Init fixes a level direction toward the target's centre bone, Update
 * moves the bullet each frame, and FixedUpdate checks a sphere of radius f_HitRange on the
 * caster's enemy layer. The object destroys itself after 7.65 / f_bulletFlySpeed seconds.
 */
using UnityEngine;
using System;

public class Bullet : BattleSkillOjbect
{
    private Vector3 v3_defaultDir;
    private Vector3 v3_targetDit;

    private Collider[] arr_hitcollider = new Collider[0];

    public override void Init(BattleActor caster, BattleActor target, BattleSkill skill)
    {
        base.Init(caster, target, skill);

        InstantiateBulletEffect();

        // Fallback direction, used when there is no live target: left when the caster's enemy
        // layer equals LayerEnemy, right otherwise.
        v3_defaultDir = ((int)caster.layer_Enemy == BattleActorMgr.LayerEnemy) ? Vector3.left : Vector3.right;
        v3_targetDit = GetTargetDir();

        // Lifetime falls as speed rises; for example, speed 15.3 gives 0.5 seconds.
        float destroyTime = 7.65f / f_bulletFlySpeed;
        Destroy(gameObject, destroyTime);
    }

    private void Update()
    {
        Move();
    }

    private void FixedUpdate()
    {
        arr_hitcollider = Physics.OverlapSphere(transform.position, f_HitRange, m_Caster.layer_Enemy);
        if (arr_hitcollider.Length > 0)
        {
            // Only the first collider from the overlap is used, so at most one actor is damaged
            // per physics step.
            BattleActor hitActor = arr_hitcollider[0].GetComponent<BattleActor>();
            if (hitActor != null && hitActor.Alive)
            {
                m_Skill.ImpExtraEffect_BeforeATK(hitActor);

                BattleSkill.ImplSingleDamage(gameObject, m_Caster, hitActor, m_Skill,0.0f);

                m_Skill.ImpExtraEffect_AfterATK(hitActor);
            }
        }
    }

    private void Move()
    {
        Vector3 dir;

        // The target direction was fixed in Init. It is used only while the target is alive;
        // otherwise the bullet flies the default way.
        if (m_Target != null && m_Target.Alive)
        {
            dir = v3_targetDit;
        }
        else
        {
            dir = v3_defaultDir;
        }

        dir.Normalize();

        LookAtTarget(dir);

        transform.Translate(dir * f_bulletFlySpeed * 0.85f * Time.deltaTime, Space.World);
    }

    private void LookAtTarget(Vector3 dir)
    {
        transform.rotation = Quaternion.LookRotation(dir);
    }

    private Vector3 GetTargetDir()
    {
        if (m_Target == null)
        {
            return Vector3.zero;
        }

        Vector3 dir = m_Target.GetBone(NodePoint.Center).position - transform.position;
        // Dropping the height keeps the bullet flying level.
        dir.y = 0;
        return dir;
    }
}
