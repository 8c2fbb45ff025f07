/// <summary>
/// Stores Param0 as the element type and sets the BattleSkillOjbect target's gap time from Param1;
/// both parse without ParseReadEmpty.
/// </summary>
public class EffectGapsHurt : BattleSkillExtraEffect
{
    public int n_ElementType;

    public override void ImpExtraEffect(object target)
    {
        BattleSkillOjbect obj = target as BattleSkillOjbect;
        n_ElementType = int.Parse(dic_ExtraEffectData["Param0"]);
        obj.f_gapsTime = float.Parse(dic_ExtraEffectData["Param1"]);
    }
}
