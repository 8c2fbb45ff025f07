/// <summary>
/// First value of C2C_Mall_Show_Tips, as UIMall.ShowInfoTips reads it (1 recharge).
/// </summary>
public enum BelongtoType
{
    Gocheck_Diamond = 1,
}
