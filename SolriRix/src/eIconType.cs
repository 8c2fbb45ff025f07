/// <summary>
/// Icon categories numbered from item 0 through diamond 4.
/// </summary>
public enum eIconType
{
    item,
    skill,
    equip,
    gold,
    diamond,
}
