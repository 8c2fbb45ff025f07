/// <summary>
/// SigninReward.rewardId of a currency reward: 0 gold, 1 diamond.
/// </summary>
public enum eWealthType
{
    Gold = 0,
    Coupons = 1,
}
