/*
 * Spawns one summon for each application, as long as the caster's count for that summon id is
 * below the SummonDesc limit. The summon object gets a SummonBullet set up with the caster and
 * skill, placed 0.85 times BrithDis ahead of the caster. The caster's per-id count then goes up by
 * one. Init reads the summon id and count from Param0 and Param1.
 */
using UnityEngine;

/// <summary>
/// 召唤
/// </summary>
public class EffectSummon : BattleSkillExtraEffect
{
    /// <summary>
    /// 召唤物ID
    /// </summary>
    public int SummonID;

    /// <summary>
    /// 召唤数量
    /// </summary>
    public int SummonCount;


    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        SummonID = int.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param0"]));
        SummonCount = int.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param1"]));
    }
    public override void ImpExtraEffect(object target)
    {
        SummonDesc sds = BattleActorMgr.Instance.SummonTab[SummonID];
        // Returns before creating anything once the tracked count reaches MaxSummonCount.
        if (m_skill.m_Caster.dic_SummonCount.ContainsKey(SummonID) && m_skill.m_Caster.dic_SummonCount[SummonID] >= sds.MaxSummonCount)
        {
            return;
        }
        GameObject go = new GameObject(m_skill.m_Desc.Name);
        // For example, a BrithDis of 4 places the summon 3.4 units along the caster's forward
        // direction.
        go.transform.position = m_skill.m_Caster.transform.position + sds.BrithDis * 0.85f * m_skill.m_Caster.transform.forward;
        SummonBullet sb = go.AddComponent<SummonBullet>();
        sb.m_summonDesc = sds;
        sb.Init(m_skill.m_Caster, null, m_skill);
        // The first summon for an id starts its count at 1, and later ones increase it.
        if (!m_skill.m_Caster.dic_SummonCount.ContainsKey(SummonID))
        {
            m_skill.m_Caster.dic_SummonCount[SummonID] = 1;
        }
        else
        {
            m_skill.m_Caster.dic_SummonCount[SummonID]++;
        }
    }
}
