/*
 * Bullet that moves along the caster's forward direction and, on a repeating interval, damages
 * every live enemy within f_HitRange, then runs the skill's after-attack effects on each. Init
 * loads the effect, applies the skill's before-attack effects to this object, starts Attack
 * repeating every f_gapsTime seconds, and schedules destruction after 7.65 / speed seconds.
 */
using UnityEngine;

public class GapsHitBullet : BattleSkillOjbect
{
    private Collider[] arr_hitcollider = new Collider[0];

    private void Update()
    {
        LookAtTargetMove();
    }

    void Attack()
    {
        arr_hitcollider = Physics.OverlapSphere(transform.position, f_HitRange, m_Caster.layer_Enemy);

        if (arr_hitcollider.Length > 0)
        {
            for (int i = 0; i < arr_hitcollider.Length; i++)
            {
                BattleActor hitActor = arr_hitcollider[i].GetComponent<BattleActor>();
                if (hitActor != null && hitActor.Alive)
                {
                    BattleSkill.ImplSingleDamage(gameObject, m_Caster, hitActor, m_Skill);

                    m_Skill.ImpExtraEffect_AfterATK(hitActor);
                }
            }
        }
    }

    public override void Init(BattleActor caster, BattleActor target, BattleSkill skill)
    {
        base.Init(caster, target, skill);
        InstantiateBulletEffect();
        skill.ImpExtraEffect_BeforeATK(this);
        // The first Attack runs at once, with a delay of 0.
        InvokeRepeating("Attack", 0, f_gapsTime);

        float destroyTime = 7.65f / f_bulletFlySpeed;
        Destroy(gameObject, destroyTime);
    }

    void LookAtTargetMove()
    {
        // The caster's current forward is read every frame, so turning the caster changes the
        // bullet's path.
        transform.Translate(m_Caster.transform.forward * f_bulletFlySpeed * 0.85f * Time.deltaTime, Space.World);
    }
}
