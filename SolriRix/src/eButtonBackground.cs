/// <summary>
/// Button background styles numbered 0 to 7 by declaration order.
/// </summary>
public enum eButtonBackground
{
    Normal_Red,
    Normal_Green,
    Normal_Blue,
    Normal_Gray,

    Flat_Green,

    NotBorder_Red,
    NotBorder_Green,
    NotBorder_Orange,
}
