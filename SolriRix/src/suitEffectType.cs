/// <summary>
/// SuitData.SuitEffectData.suitEffectType: an attribute or a skill (2, as PlayerEquip reads it).
/// </summary>
public enum suitEffectType
{
    SuitEffectSkill = 2,
}
