/*
 * Repeatedly damages enemies inside a sphere until it is destroyed after f_trapDuration. Because
 * the timer starts at 0, the first hit lands on the first Update, and later hits follow about
 * every f_trapHitGap seconds; a duration of 3 with a gap of 1 gives hits near 0, 1 and 2 s.
 */
using UnityEngine;
/// <summary>
/// 陷阱
/// </summary>
public class Trap : BattleSkillOjbect
{
    float f_Timer = 0;
    public override void Init(BattleActor caster, BattleActor target, BattleSkill skill)
    {
        base.Init(caster, target, skill);

        InstantiateTrapEffect();

        GameObject.Destroy(this.gameObject, this.f_trapDuration);
    }

    void Update()
    {
        f_Timer -= Time.deltaTime;
        if (f_Timer <= 0)
        {
            // The timer is reset rather than carried over, so an overshoot in one frame is not
            // made up.
            f_Timer = f_trapHitGap;

            Collider[] colliders = Physics.OverlapSphere(this.transform.position, f_HitRange, (int)m_Caster.layer_Enemy);
            if (colliders.Length > 0)
            {
                for (int i = 0; i < colliders.Length; ++i)
                {
                    BattleActor target = colliders[i].GetComponent<BattleActor>();
                    // Dead actors still inside the sphere take no damage and no after-attack
                    // effects.
                    if (target.Alive)
                    {
                        BattleSkill.ImplSingleDamage(null, m_Caster, target, m_Skill);
                        m_Skill.ImpExtraEffect_AfterATK(target);
                    }
                }
            }
        }
    }
}
