/// <summary>
/// Bullet behaviour kinds; Null, value 0, is the default.
/// </summary>
public enum BulletFlyLogic
{
    Null,
    BreakingThrough,
    LikelyToDisappearAfterHit,
}
