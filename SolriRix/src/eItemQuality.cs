/// <summary>
/// Item quality tiers ascending from None 0 to Orange 5.
/// </summary>
public enum eItemQuality
{
    None,
    White,
    Green,
    Blue,
    Purple,
    Orange,
}
