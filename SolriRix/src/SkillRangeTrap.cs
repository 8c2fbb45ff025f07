/*
 * When casting begins, scans ahead of the caster for enemies and, if the description's target
 * count is non-zero, places an OverlapBullet on the first enemy found, or beside the caster if
 * none is found. The before-attack effects then run on that first enemy, or on null.
 */
using UnityEngine;


public class SkillRangeTrap : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();

        // Stays null if the callback never runs; the checks below treat null and empty alike.
        BattleActor[] enemys = null;
        DoLineCollisionDetection(m_Caster.GetBone(NodePoint.Center).position, m_Caster.transform.forward, 3f, m_Desc.Skillactiondistance,
        (Collider[] cs) =>
        {
            enemys = new BattleActor[cs.Length];
            for (int i = 0; i < cs.Length; i++)
            {
                Collider c = cs[i];

                enemys[i] = c.GetComponent<BattleActor>();
            }
        }, true, (int)m_Caster.layer_Enemy);


        // With a target count of 0 no object is spawned, but the before-attack effects still run.
        if (m_Desc.Skillactiontargetcount != 0)
        {
            GameObject fo = CreateSkillObject(m_Desc);
            OverlapBullet ob = fo.AddComponent<OverlapBullet>();
            if (enemys != null && enemys.Length > 0)
            {
                //陷阱技能投放目标对象
                fo.transform.position = enemys[0].transform.position;
                ob.Init(m_Caster, enemys[0], this);
            }
            else
            {
                // Fallback spot 2.2 units along world right of the caster.
                fo.transform.position = m_Caster.transform.position + Vector3.right * 2.2f;
                ob.Init(m_Caster, null, this);
            }
            ob.InstantiateBulletEffect();
        }

        ////目标减益添加
        ImpExtraEffect_BeforeATK(enemys == null || enemys.Length == 0 ? null : enemys[0]);
    }
}
