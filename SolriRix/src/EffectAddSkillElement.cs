/// <summary>
/// 附魔技能
/// </summary>
public class EffectAddSkillElement : BattleSkillExtraEffect
{
    public override void ImpExtraEffect(object target)
    {
        // Param0 must be an integer. It is cast straight to SkillElementalType and stored on the
        // skill.
        m_skill.ElementalType = (SkillElementalType)int.Parse(dic_ExtraEffectData["Param0"]);
    }
}
