/// <summary>
/// 恢复生命值
/// </summary>
public class EffectRestoreHP : BattleSkillExtraEffect
{
    public int valType;

    public float value;
    public float valueUpFactor;

    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        // Type 1 is a flat amount, and type 2 is a fraction of the caster's MaxHP.
        this.valType = int.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param0"]));
        this.value = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param1"]));
        this.valueUpFactor = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param2"]));
    }
    public override void ImpExtraEffect(object target)
    {
        // The caster needs a PlayerActorController component. Other valType values do nothing.
        if (valType == 1)
        {
            // For example, 50 with a factor of 10 at level 3 restores 70.
            m_skill.m_Caster.GetComponent<PlayerActorController>().m_BattleRegen.RegenHP((int)(value + (m_skill.Level - 1) * valueUpFactor));
        }
        else if (valType == 2)
        {
            // For example, MaxHP 1000 with 0.1 and 0.05 at level 2 restores 1000 × 0.15 = 150.
            m_skill.m_Caster.GetComponent<PlayerActorController>().m_BattleRegen.RegenHP(
                (int)(m_skill.m_Caster.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val * value + (m_skill.Level - 1) * valueUpFactor * m_skill.m_Caster.Attributes.GetAttr(BattleAttribute.AttrType.MaxHP).val));
        }
    }
}
