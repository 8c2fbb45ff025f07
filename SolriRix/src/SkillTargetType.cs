/// <summary>
/// Skill target filters: Any 0, Enemy 1, Own 2.
/// </summary>
public enum SkillTargetType
{
    Any,
    Enemy,
    Own
}
