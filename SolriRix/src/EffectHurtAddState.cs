/// <summary>
/// 受到伤害后添加状态
/// </summary>
public class EffectHurtAddState : BattleSkillExtraEffect
{
    /// <summary>
    /// Kept so that RemoveExtraEffect can take this same entry out of the target's list. A second
    /// application overwrites it.
    /// </summary>
    private BattleActor.HurtBuff hurtBuff;

    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
    }

    public override void ImpExtraEffect(object target)
    {
        int id = int.Parse(dic_ExtraEffectData["Param0"]);
        // The class comes from the first non-zero effect slot of buff row Param0.
        int nameID = int.Parse(MethodTools.ParseReadEmpty(BattleSkillManager.Instance.buffDesc[id].list_EffectData[0]["ID"]));
        BattleSkillBuff skillbuff = (BattleSkillBuff)System.Activator.CreateInstance(BuffNameID.IDNameTable[nameID]);
      
        skillbuff.m_Desc = BattleSkillManager.Instance.buffDesc[id];
        skillbuff.Init(this.m_skill, id);
        // The rate fields are reread from Param1 and Param2 on every application, just before Rate
        // is stored.
        this.f_TriggerRate = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param1"]));
        this.f_TriggerRateGrowUp = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param2"]));
       

        hurtBuff = new BattleActor.HurtBuff();
        hurtBuff.f_rate = this.Rate;
        hurtBuff.m_buff = skillbuff;
        BattleActor owner = target as BattleActor;
        // The entry goes on the target. RemoveExtraEffect needs the same target to find it.
        owner.list_HurtBuff.Add(hurtBuff);
    }

    public override void RemoveExtraEffect(object target)
    {
        BattleActor owner = target as BattleActor;
        owner.list_HurtBuff.Remove(hurtBuff);
    }

}
