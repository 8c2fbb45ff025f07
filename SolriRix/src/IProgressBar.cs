/// <summary>
/// Progress display contract; callers push a float progress value through UpdateProgress.
/// </summary>
public interface IProgressBar
{
    void UpdateProgress(float progress);
}
