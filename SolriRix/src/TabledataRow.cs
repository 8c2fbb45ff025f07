/// <summary>
/// Base row type: subclasses parse string cells; clone hook does nothing by default.
/// </summary>
public abstract class TabledataRow
{
    public virtual void OnCloneFinish() { }
    public abstract void ParseRead(string[] cells);
}
