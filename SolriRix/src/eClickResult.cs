/// <summary>
/// Click outcomes; None, value 0, is the default before any result.
/// </summary>
public enum eClickResult
{
    None,
    Success,
    Fail,
}
