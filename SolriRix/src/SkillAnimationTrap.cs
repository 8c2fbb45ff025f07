/*
 * Stays in place for the skill's lifetime. While enemy-layer colliders are within range, it spawns
 * the skill's hit effect at each one's "Center" child, or at the trap itself, once per hit
 * cooldown.
 */
using UnityEngine;

public class SkillAnimationTrap : MonoBehaviour 
{
    public SkillTableTD SkillTD;
    public float Timer;

    public void Init(SkillTableTD TD)
    {
        SkillTD = TD;
    }
	void Start () 
	{
        // Init must precede Start, since the lifetime comes from SkillTD.
        Destroy(this.gameObject, SkillTD.Skilllifetime);	
	}

	void Update () 
	{
        Timer += Time.deltaTime;
        float Distance = SkillTD.Skillrange == 0 ? 0.1f : SkillTD.Skillrange;
        LayerMask EnemyMask = (1 << BattleActorMgr.LayerEnemy);
        Collider[] HitEnemys = Physics.OverlapSphere(this.transform.position, Distance, EnemyMask);

        // Timer keeps growing while nothing is in range, so an enemy arriving after a quiet spell
        // is hit at once.
        if (HitEnemys.Length > 0 && Timer >= SkillTD.Skillhitcountdown)
        {
            Timer = 0f;
            for (int i = 0; i < HitEnemys.Length; i++)
            {
                Transform point = this.transform;
                Transform[] Childs = HitEnemys[i].GetComponentsInChildren<Transform>();
                foreach(Transform item in Childs)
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
