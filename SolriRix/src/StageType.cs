/// <summary>
/// Stage kinds numbered 1 to 4; zero matches no member.
/// </summary>
public enum StageType
{
    Normal=1,
    LegionInvasion,
    Titan,
    Arena,
}
