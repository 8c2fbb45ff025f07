/// <summary>
/// UI contract exposing one parameterless Init method with no result.
/// </summary>
public interface IInitUI
{
    void Init();
}
