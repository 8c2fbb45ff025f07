/// <summary>
/// Trigger kind for CastEquipSkill, matched against TouchType. Hit and MaxHit are 1 and 2
/// (ExtraEffectType's equip-skill members) and 3 is the cast-skill kind.
/// </summary>
public enum eEquipEffectSkillCast
{
    Injured = 4,
}
