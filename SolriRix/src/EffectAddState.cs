/// <summary>
/// 添加状态
/// </summary>
public class EffectAddState : BattleSkillExtraEffect
{
    /// <summary>
    /// Holds the buff from the latest call, and RemoveExtraEffect acts on that one.
    /// </summary>
    BattleSkillBuff m_buff;

    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        // Param1 is the base trigger rate and Param2 is its growth per level.
        this.f_TriggerRate = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param1"]));
        this.f_TriggerRateGrowUp = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param2"]));
    }

    public override void ImpExtraEffect(object target)
    {
        int id = int.Parse(dic_ExtraEffectData["Param0"]);
        // The first non-zero effect slot of the buff row picks the buff class through BuffNameID.
        int nameID = int.Parse(MethodTools.ParseReadEmpty(BattleSkillManager.Instance.buffDesc[id].list_EffectData[0]["ID"]));


        m_buff = (BattleSkillBuff)System.Activator.CreateInstance(BuffNameID.IDNameTable[nameID]);
        m_buff.m_Desc = BattleSkillManager.Instance.buffDesc[id];
        m_buff.Init(this.m_skill, id);
        BattleActor owner = target as BattleActor;

        // A stackable buff (Canoverlay 1) always applies. Any other buff applies only while the
        // target's list_Buffs lacks its id, and otherwise the method returns without starting a
        // timer.
        if (m_buff.m_Desc.Canoverlay == 1)
        {
            m_buff.ImpBuffEeffect(target);
        }
        else if (false == owner.list_Buffs.Contains(id))
        {
            m_buff.ImpBuffEeffect(target);
        }
        else
        {
            return;
        }

        // The local copy lets the timer remove this exact buff even if a later call replaces
        // m_buff.
        BattleSkillBuff appliedBuff = m_buff;
        // The length grows with skill level. For example, Duration 3 with growth 0.5 at level 3
        // gives 3 + 0.5×2 = 4.
        if (m_buff.m_Desc.Duration > 0)
            TimerManager.Instance.SetTimer(m_buff.m_Desc.Duration + m_buff.m_Desc.Durationgrowup * (m_skill.Level - 1), (t) => appliedBuff.RemoveBuffEffect(t), target, "Remove Extra Effect");

    }


    public override void RemoveExtraEffect(object target)
    {
        m_buff.RemoveBuffEffect(target);
    }
}
