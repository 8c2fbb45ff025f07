/// <summary>
/// Atlas names from common 0 through equip 5, in declaration order.
/// </summary>
public enum eAtlas
{
    common,
    icon,
    item,
    skill,
    battle,
	equip,
}
