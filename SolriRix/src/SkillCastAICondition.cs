/*
 * Decides whether a non-arena AI actor may cast a skill, according to an AICondition. The cases
 * check live enemies by physics overlap, the nearest enemy's body type, the skill pool, the HP
 * ratio, monster positions, summon counts or buffs. Most overlaps use the skill's
 * Skillactiondistance as the radius, on the actor's enemy layer. The colliders found are read
 * through GetComponent with no null check, so every collider on that layer must carry a
 * BattleActor. Any condition without a case returns true.
 */
using System;
using System.Linq;
using UnityEngine;

public class SkillCastAICondition
{
    public SkillCastAICondition()
    {
    }

    public static bool CheckCondition(AICondition condition, BattleActor actor, BattleSkillFactory f)
    {
        switch (condition)
        {
            case AICondition.EnemyGreaterThree:
                //如果视野内存活的怪物个数大于等于3，策划要求
                Collider[] cols = Physics.OverlapSphere(actor.transform.position, f.m_Desc.Skillactiondistance,actor.layer_Enemy);
                // At least three colliders are needed before counting, and then at least three of
                // them must be alive; for example, four colliders with two dead fail.
                if (cols.Length >= 3)
                {
                    int cols_Live = 0;
                    for (int i = 0; i < cols.Length; i++)
                    {
                        if (cols[i].GetComponent<BattleActor>().Alive)
                        {
                            cols_Live = cols_Live + 1;
                        }
                    }
                    if (cols_Live >= 3)
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    return false;
                }

            case AICondition.NearBigEnemy:
                //如果视野内大体型怪物存活个数大于等于1，策划要求
                Collider[] nearbyEnemies = Physics.OverlapSphere(actor.transform.position, f.m_Desc.Skillactiondistance, actor.layer_Enemy);
                if (nearbyEnemies.Length > 0)
                {
                    // Sorts by distance to the actor so that index 0 is the nearest. Only that
                    // enemy decides the result: it must be alive and a Big BattleActorMonster.
                    Array.Sort(nearbyEnemies, delegate (Collider x, Collider y)
                    {
                        return Vector3.Distance(x.transform.position, actor.transform.position).CompareTo(Vector3.Distance(y.transform.position, actor.transform.position));
                    });
                    if (nearbyEnemies[0].GetComponent<BattleActor>().Alive && nearbyEnemies[0].GetComponent<BattleActorMonster>().m_Desc.BodyType
                        == MonsterBodyType.Big)
                    {
                        return true;
                    }
                    return false;
                }
                else
                {
                    return false;
                }

            case AICondition.EnmeyInRange:
                // Uses a fixed radius of 4.25, and the first live enemy found passes.
                Collider[] cols1 = Physics.OverlapSphere(actor.transform.position, 4.25f, actor.layer_Enemy);
                if (cols1.Length > 0)
                {
                    for (int i = 0; i < cols1.Length; i++)
                    {
                        if (cols1[i].GetComponent<BattleActor>().Alive)
                        {
                            return true;
                        }
                    }
                }
                return false;

            case AICondition.SameSkillInScene:
                bool sameSkill = false;
                // Any skill-pool child whose name contains this skill's name blocks the cast.
                // Otherwise at least one live enemy within the action distance is required.
                for (int i = 0; i < BattleSkillManager.Instance.SkillPool.transform.childCount; i++)
                {
                    if (BattleSkillManager.Instance.SkillPool.transform.GetChild(i).name.Contains(f.m_Desc.Name))
                    {
                        sameSkill = false;
                        return sameSkill;
                    }
                }
                
                Collider[] cols2 = Physics.OverlapSphere(actor.transform.position, f.m_Desc.Skillactiondistance, actor.layer_Enemy);
                if (cols2.Length >= 1)
                {
                    int cols2_Live = 0;
                    for (int i = 0; i < cols2.Length; i++)
                    {
                        if (cols2[i].GetComponent<BattleActor>().Alive)
                        {
                            cols2_Live = cols2_Live + 1;
                        }
                    }
                    if (cols2_Live >= 1)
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

            case AICondition.HPLessLimit:
                // Passes at or below 75% of max HP; for example, 300 of 400 is exactly 0.75 and
                // passes.
                if (actor.HP / actor.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val <= 0.75f)
                {
                    return true;
                }
                return false;

            case AICondition.EnemyNearest:
                // Passes when any monster's x exceeds the actor's x by at most 1. Monsters to the
                // left pass at any distance, because the difference is signed.
                for(int i=0;i<BattleActorMgr.Instance.AllMonsters.Count;i++)
                {
                    if(BattleActorMgr.Instance.AllMonsters[i].transform.position.x-actor.transform.position.x<=1)
                    {
                        return true;
                    }
                }
                return false;

            case AICondition.SummonCountLessLimit:
                // Same summon-limit test as the arena version, keyed by Param0 of the first extra
                // effect.
                int index = int.Parse(f.m_Desc.list_ExtraEffectData[0]["Param0"]);
                if (!actor.dic_SummonCount.ContainsKey(index) || actor.dic_SummonCount[index] < BattleActorMgr.Instance.SummonTab[index].MaxSummonCount)
                {
                    return true;
                }
                return false;

            case AICondition.NoSameBuff:
                bool ret = true;
                // Unlike the arena version, this checks Param0 of every extra effect, and a single
                // match in list_Buffs refuses the cast.
                for (int i = 0; i < f.m_Desc.list_ExtraEffectData.Count; i++)
                {
                    int index1 = int.Parse(f.m_Desc.list_ExtraEffectData[i]["Param0"]);
                    if (actor.list_Buffs.Contains(index1))
                    {
                        ret = false;
                        break;
                    }
                }
                return ret;
        }
        // Any condition without a case here allows the cast.
        return true;
    }
}
