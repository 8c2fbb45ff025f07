/// <summary>
/// 释放技能后恢复魔法值
/// </summary>
public class EffectCastActiveSkillRestoreMP : BattleSkillExtraEffect
{
    public override void Init(BattleSkill skill)
    {
        base.Init(skill);
        // Param0 is the base restore amount and Param1 is the increase per level.
        value = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param0"]));
        valueUpFactor = float.Parse(MethodTools.ParseReadEmpty(dic_ExtraEffectData["Param1"]));
    }
    public override void ImpExtraEffect(object target)
    {
        m_skill.m_Caster.m_castActiveSkillRestore.b_castActiveSkillRestoreMP = true;
        // The amount is truncated to an int. For example, value 10 and factor 2 at level 3 give
        // 14.
        m_skill.m_Caster.m_castActiveSkillRestore.n_RestoreMpValue = (int)(value + (m_skill.Level - 1) * valueUpFactor);
    }
    public override void RemoveExtraEffect(object target)
    {
        // Clears the caster's flag and amount no matter which level set them.
        m_skill.m_Caster.m_castActiveSkillRestore.b_castActiveSkillRestoreMP = false;
        m_skill.m_Caster.m_castActiveSkillRestore.n_RestoreMpValue = 0;
    }
    public float value;
    public float valueUpFactor;
}
