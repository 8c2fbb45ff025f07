/// <summary>
/// Monster size classes numbered from Null 0 through Boss 3.
/// </summary>
public enum MonsterBodyType
{
    Null,
    Small,
    Big,
    Boss,
}
