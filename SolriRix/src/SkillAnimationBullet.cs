/*
 * Moves a spawned skill projectile along world +X at the skill's speed, and each frame checks an
 * enemy-layer sphere around it. On contact it spawns the skill's hit effect at each enemy's
 * "Center" child. Depending on the skill's fly type, it then either removes itself or keeps flying
 * and repeats hits every 0.5 s. Init must run before the first Update, because Update reads
 * SkillTD.
 */
using UnityEngine;

public class SkillAnimationBullet : MonoBehaviour 
{
    //传入技能数据
    public SkillTableTD SkillTD;
    public float speed;
    public float Timer;

	public void Init(SkillTableTD TD)
	{
        SkillTD = TD;
        speed = SkillTD.Skillspeed;
    }
	void Start () 
	{
        // Hard lifetime cap of 5 seconds for every fly type, so a piercing bullet that never stops
        // is still removed.
        Destroy(this.gameObject, 5);
    }
	void Update () 
	{
        Timer += Time.deltaTime;
        // Direction is fixed world +X in Space.World, so the object's own rotation does not steer
        // it.
        transform.Translate(Vector3.right * speed * Time.deltaTime, Space.World);

        // A zero range falls back to a 0.1 radius, so the overlap test still covers a small area.
        float Distance = SkillTD.Skillrange == 0 ? 0.1f : SkillTD.Skillrange;
        LayerMask EnemyMask = (1 << BattleActorMgr.LayerEnemy);
        Collider[] HitEnemys = Physics.OverlapSphere(this.transform.position, Distance, EnemyMask);

        if (HitEnemys.Length > 0)
        {
            //当为子弹类型时
            if (SkillTD.Skillflytype == (int)BulletFlyLogic.LikelyToDisappearAfterHit)
            {
                // Destruction is deferred to the end of the frame, so the loop below still runs
                // and places the effects.
                Destroy(this.gameObject, 0f);
                for (int i = 0; i < HitEnemys.Length; i++)
                {
                    Transform point = this.transform;
                    Transform[] Childs = HitEnemys[i].GetComponentsInChildren<Transform>();
                    foreach (Transform item in Childs)
                    {
                        if (item.name == "Center")
                        {
                            point = item;
                        }
                    }
                    Destroy(LocalResManager.Instance.InstRes("Effect/Skill/" + SkillTD.Skillhiteffect, SkillTD.Skillhiteffect, null, point.position, Quaternion.identity, string.Empty), 1);
                }
            }
            //当为激光类型时
            else if (SkillTD.Skillflytype == (int)BulletFlyLogic.BreakingThrough)
            {
                // Timer counts from spawn and is only reset here, so the first contact fires at
                // once if the bullet is at least 0.5 s old.
                if (Timer >= 0.5f)
                {
                    Timer = 0f;
                    for (int i = 0; i < HitEnemys.Length; i++)
                    {
                        Transform point = this.transform;
                        Transform[] Childs = HitEnemys[i].GetComponentsInChildren<Transform>();
                        foreach (Transform item in Childs)
                        {
                            if (item.name == "Center")
                            {
                                point = item;
                            }
                        }
                        Destroy(LocalResManager.Instance.InstRes("Effect/Skill/" + SkillTD.Skillhiteffect, SkillTD.Skillhiteffect, null, point.position, Quaternion.identity, string.Empty), 1);
                    }
                }
            }            
        }
    }
}
