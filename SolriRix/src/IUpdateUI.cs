/// <summary>
/// UI contract with a single parameterless UpdateUI method and no result.
/// </summary>
public interface IUpdateUI
{
    void UpdateUI();
}
