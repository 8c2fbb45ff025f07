/*
 * Fires Skillcount bullets from a coroutine running on the caster, re-scanning for living enemies
 * before each shot. A single bullet flies from the spawn point toward the nearest enemy; several
 * bullets get random offsets and random targets, and are spaced 1/Skillcount seconds apart.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class SkillSampleBullet : BattleSkill
{
    public override void OnCastBegin()
    {
        base.OnCastBegin();

        //动画延迟0.25才出来，会造成按照施法时间的子弹发出间隔不同
        //所以这里每个子弹之间延迟1/Skillcount，保证子弹发出时间间隔一样
        m_Caster.StartCoroutine(CreateBullet(m_Desc.Skillcount == 1 ? 0 : 1f / m_Desc.Skillcount));
    }

    public IEnumerator CreateBullet(float time)
    {
        // Example: Skillcount 4 gives gaps of 0.25 s, so shots go out at 0, 0.25, 0.5 and 0.75 s;
        // with Skillcount 0 the loop never runs, so the infinite delay is never awaited.
        for (int i = 0; i < m_Desc.Skillcount; i++)
        {
            GameObject bulletObj = CreateSkillObject(m_Desc);

            // For several bullets, the spawn point moves a random -2 to 2 along world forward and
            // 0 to 0.5 along world right; a single bullet is not moved.
            bulletObj.transform.position += (m_Desc.Skillcount == 1 ? Vector3.zero : Vector3.forward * Random.Range(-2.0f, 2.0f)) + (m_Desc.Skillcount == 1 ? Vector3.zero : Vector3.right * Random.Range(0.0f, 0.5f));
            //寻找敌人目标
            List<BattleActor> enemys = new List<BattleActor>();
            DoLineCollisionDetection(m_Caster.GetBone(NodePoint.Center).position, m_Caster.transform.forward, 7.5f, m_Desc.Skillactiondistance,
            (Collider[] cs) =>
            {
                // Dead actors are left out, so a target is always alive at the moment of the scan.
                for (int a = 0; a < cs.Length; a++)
                    if (cs[a].GetComponent<BattleActor>().Alive)
                        enemys.Add(cs[a].GetComponent<BattleActor>());
            }, true, (int)m_Caster.layer_Enemy);
            //缺省
            Bullet bullet = bulletObj.AddComponent<Bullet>();

            //初始化子弹
            if (enemys.Count > 0)
            {
                //坐标距离排序(由近到远)
                enemys.Sort(delegate(BattleActor x, BattleActor y) { return Vector3.Distance(m_Caster.transform.position, x.transform.position).CompareTo(Vector3.Distance(m_Caster.transform.position, y.transform.position)); });
                //单体直线子弹目标对象为最近单位，范围子弹目标单位随机
                bullet.Init(m_Caster, m_Desc.Skillcount == 1 ? enemys[0] : enemys[Random.Range(0, enemys.Count)], this);
            }
            else
            {
                // With no enemy in range, the bullet is started with a null target.
                bullet.Init(m_Caster, null, this);
            }

            // Waits between shots; the wait also follows the last shot.
            yield return new WaitForSeconds(time);
        }
    }
}
