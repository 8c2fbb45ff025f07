/// <summary>
/// UI contract that accepts an integer depth through SetUIDepth.
/// </summary>
public interface IUIDepth
{
    void SetUIDepth(int depth);
}
