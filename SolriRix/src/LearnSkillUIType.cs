/// <summary>
/// Skill-learning UI modes; Normal is 1 and Arena follows as 2.
/// </summary>
public enum LearnSkillUIType
{
    Normal=1,
    Arena,
}
