/// <summary>
/// Arena AI conditions numbered 1 to 7; zero matches no member.
/// </summary>
public enum ArenaAICondition
{
    DontCast = 1,
    EnemyGreaterOne = 2,
    SameSkillInScene = 3,
    SummonCountLessLimit = 4,
    NoSameBuff=5,
    EnemyNearest = 6,
    EnmeyInRange=7,
}
