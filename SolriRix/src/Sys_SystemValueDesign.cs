/// <summary>
/// GameDesign row ids for GameDesignMgr.GetDesignValue.
/// </summary>
public enum Sys_SystemValueDesign
{
    BagExtendIncrease = 5,
    BagMaxEnlargeTimes = 6,
}
