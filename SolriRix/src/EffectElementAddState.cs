/// <summary>
/// 元素反应添加状态
/// </summary>
public class EffectElementAddState : BattleSkillExtraEffect
{
    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        // Only the trigger rate is read here. The buff id in Param1 is read again on each
        // application.
        this.f_TriggerRate = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param2"]));
    }

    public override void ImpExtraEffect(object target)
    {
        BattleActor owner = target as BattleActor;
        int id = int.Parse(dic_ExtraEffectData["Param1"]);
        int buffCount = BattleSkillManager.Instance.buffDesc[id].list_EffectData.Count;
        // Taken once before the loop, so every slot of a non-stackable buff sees the same earlier
        // state.
        bool hadBuff = owner.list_Buffs.Contains(id);
        // One buff instance is created for each non-zero effect slot, and each slot's ID chooses
        // its own class.
        for (int i = 0; i < buffCount; i++)
        {
            int nameID = int.Parse(MethodTools.ParseReadEmpty(BattleSkillManager.Instance.buffDesc[id].list_EffectData[i]["ID"]));
            BattleSkillBuff buff = (BattleSkillBuff)System.Activator.CreateInstance(BuffNameID.IDNameTable[nameID]);
            buff.m_Desc = BattleSkillManager.Instance.buffDesc[id];
            buff.Init(this.m_skill, id);
            if (buff.m_Desc.Canoverlay == 1)
            {
                // Stackable buffs apply on every call, and their id is not added to list_Buffs.
                buff.ImpBuffEeffect(owner);
            }
            else if (false == hadBuff)
            {
                // The id is recorded on its first slot; later slots of the same non-stackable buff
                // still apply in this call.
                if (false == owner.list_Buffs.Contains(id))
                    owner.list_Buffs.Add(id);
                buff.ImpBuffEeffect(owner);
            }
        }
    }
}
