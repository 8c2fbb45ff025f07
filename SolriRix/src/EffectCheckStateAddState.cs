/// <summary>
/// 检查是否处于某些状态来决定是否添加一个新的状态
/// </summary>
public class EffectCheckStateAddState : BattleSkillExtraEffect
{
    /// <summary>
    /// 检查目标的状态
    /// </summary>
    public int[] arr_targetState;

    /// <summary>
    /// 添加的状态ID
    /// </summary>
    public int n_stateID;

    /// <summary>
    /// 基础几率
    /// </summary>
    public float f_triggerRate;

    /// <summary>
    /// 几率提升系数
    /// </summary>
    public float f_triggerRateUpFactor;

    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        // Param0 is a comma-separated list of state ids. For example, "3,9" gives [3, 9].
        this.arr_targetState = new int[dic_ExtraEffectData["Param0"].Split(',').Length];
        for (int i = 0; i < arr_targetState.Length; i++)
        {
            arr_targetState[i] = int.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param0"].Split(',')[i]));
        }
        this.n_stateID = int.Parse(MethodTools.ParseReadEmpty( dic_ExtraEffectData["Param1"]));
        this.f_triggerRate = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param2"]));
        this.f_triggerRateUpFactor = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param3"]));
    }
    public override void ImpExtraEffect(object target)
    {
        base.ImpExtraEffect(target);
        // The added buff's class comes from the first non-zero effect slot of buff row n_stateID.
        int buffnameid = int.Parse(MethodTools.ParseReadEmpty(BattleSkillManager.Instance.buffDesc[n_stateID].list_EffectData[0]["ID"]));
        BattleActor.CheckStateAddState cs = new BattleActor.CheckStateAddState();
        cs.b_canUse = true;
        cs.arr_targetState = this.arr_targetState;
        cs.n_stateID = this.n_stateID;
        // The rate grows with level. For example, 0.2 with factor 0.05 at level 2 gives 0.25.
        cs.f_triggerRate = f_triggerRate + (m_skill.Level - 1) * f_triggerRateUpFactor;
        cs.m_Buff = (BattleSkillBuff)System.Activator.CreateInstance(BuffNameID.IDNameTable[buffnameid]);
        cs.m_Buff.m_Desc = BattleSkillManager.Instance.buffDesc[n_stateID];
        cs.m_Buff.Init(m_skill, n_stateID);
        // The check is registered on the caster, not on the target passed in.
        m_skill.m_Caster.list_checkStateAddState.Add(cs);
    }

    public override void RemoveExtraEffect(object target)
    {
        base.RemoveExtraEffect(target);
        // Only the first entry with a matching n_stateID is removed, so two registrations of the
        // same state need two calls to remove.
        for (int i = 0; i < m_skill.m_Caster.list_checkStateAddState.Count; i++)
        {
            if (m_skill.m_Caster.list_checkStateAddState[i].n_stateID == this.n_stateID)
            {
                m_skill.m_Caster.list_checkStateAddState.RemoveAt(i);
                break;
            }
        }
    }
}
