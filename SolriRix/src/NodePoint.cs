/// <summary>
/// Named points from Null 0 through OverHead 8; Null is the default.
/// </summary>
public enum NodePoint
{
    Null,
    Center,
    FootStep,
    BodyFront,
    LeftHand,
    RightHand,
    CaneHead,
    CaneBottom,
    OverHead,
    
}
