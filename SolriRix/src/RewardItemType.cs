/// <summary>
/// Reward keys that ActivityMgr puts before the item ids: 1 coin, 2 diamond.
/// </summary>
public enum RewardItemType
{
    Gold = 1,
    Diamond = 2,
}
