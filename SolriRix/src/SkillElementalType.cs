/// <summary>
/// Skill elements: Common 0 first, then Ice, Fire, Arcane and Dark.
/// </summary>
public enum SkillElementalType
{
    Common,
    Ice,
    Fire,
    Arcane,
    Dark,
}
