/*
 * Decides whether an arena AI actor may cast a skill, according to an ArenaAICondition. The cases
 * check enemies by physics overlap on the actor's enemy layer, the skill pool's children, summon
 * counts, the actor's buffs or the arena summons. Unlike SkillCastAICondition, the enemy counts
 * here do not check Alive. Any condition without a case returns true.
 */
using System;
using System.Linq;
using UnityEngine;

public class SkillArenaCastAICondition
{
    public SkillArenaCastAICondition()
    {
    }

    public static bool CheckCondition(ArenaAICondition condition, BattleActor actor, BattleSkillFactory f)
    {
        switch (condition)
        {
            // Passes when at least one collider on the enemy layer lies within the skill's action
            // distance, and dead actors count as well.
            case ArenaAICondition.EnemyGreaterOne:
                //如果视野内怪物为1或大于1,策划要求
                Collider[] cols = Physics.OverlapSphere(actor.transform.position, f.m_Desc.Skillactiondistance, actor.layer_Enemy);
                if (cols.Length >= 1)
                {
                    int colsCount = 0;
                    for (int i = 0; i < cols.Length; i++)
                    {
                        colsCount = colsCount + 1;
                    }
                    if (colsCount >= 1)
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    return false;
                }

            // The cast is blocked while an instance of the same skill is in the skill pool.
            // Otherwise the result depends on whether any enemy is within the action
            // distance.
            case ArenaAICondition.SameSkillInScene:
                bool sameSkill = false;
                for (int i = 0; i < BattleSkillManager.Instance.SkillPool.transform.childCount; i++)
                {
                    if (BattleSkillManager.Instance.SkillPool.transform.GetChild(i).name.Contains(f.m_Desc.Name))
                    {
                        sameSkill = true;
                        break;
                    }
                }
                if (sameSkill)
                {
                    return false;
                }
                Collider[] cols1 = Physics.OverlapSphere(actor.transform.position, f.m_Desc.Skillactiondistance, actor.layer_Enemy);
                if (cols1.Length >= 1)
                {
                    int cols1Count = 0;
                    for (int i = 0; i < cols1.Length; i++)
                    {
                        cols1Count = cols1Count + 1;
                    }
                    if (cols1Count >= 1)
                    {
                        sameSkill = true;
                    }
                    else
                    {
                        sameSkill = false;
                    }
                }
                else
                {
                    sameSkill = false;
                }
                return sameSkill;

            case ArenaAICondition.SummonCountLessLimit:
                // Param0 of the first extra effect is used as the summon table index. The check
                // passes when the actor has no count yet for that index or fewer than its
                // MaxSummonCount; for example, 2 summoned with a maximum of 3 passes, and 3 fails.
                int index = int.Parse(f.m_Desc.list_ExtraEffectData[0]["Param0"]);
                if (!actor.dic_SummonCount.ContainsKey(index) || actor.dic_SummonCount[index] < BattleActorMgr.Instance.SummonTab[index].MaxSummonCount)
                {
                    return true;
                }
                return false;

            case ArenaAICondition.NoSameBuff:
                // Param1 of the first extra effect is read as a buff id, and the cast is refused
                // if the actor already lists it.
                int index1 = int.Parse(f.m_Desc.list_ExtraEffectData[0]["Param1"]);
                if (actor.list_Buffs.Contains(index1))
                {
                    return false;
                }
                return true;

            case ArenaAICondition.EnemyNearest:
                // Passes when any arena summon's x is at most 1 greater than the actor's x. The
                // difference is not absolute, so a summon at x 2 with the actor at x 5 gives -3
                // and passes.
                if (ArenaManager.Instance.ArenaActor_Summon != null)
                {
                    for (int i = 0; i < ArenaManager.Instance.ArenaActor_Summon.Length; i++)
                    {
                        if (ArenaManager.Instance.ArenaActor_Summon[i].transform.position.x - actor.transform.position.x <= 1)
                        {
                            return true;
                        }
                    }
                }
                return false;

            case ArenaAICondition.EnmeyInRange:
                // Uses a fixed radius of 4.25 rather than the skill's distance, and any enemy
                // collider passes.
                Collider[] cols2 = Physics.OverlapSphere(actor.transform.position, 4.25f, actor.layer_Enemy);
                if (cols2.Length > 0)
                {
                    return true;
                }
                return false;
        }
        // Any condition without a case here allows the cast.
        return true;
    }
}
