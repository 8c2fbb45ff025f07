/// <summary>
/// A skill's Type column. Types 1 to 4 fill the learn window's tabs and slots (SkillPos: normal,
/// second, special, passive); type 1 is the normal skill and cannot be unloaded.
/// </summary>
public enum SkillType
{
    None = 0,
    Magic = 1,
    Passive = 4,
    /// <summary>
    /// Cast only through CastEquipSkill, never by UseSkill.
    /// </summary>
    EquipEffect = 5,
}
