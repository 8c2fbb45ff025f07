/// <summary>
/// Skill learn progress: Lock 0, Unlearn 1, Learned 2.
/// </summary>
public enum SkillLearnState
{
    Lock = 0,
    Unlearn,
    Learned,
}
