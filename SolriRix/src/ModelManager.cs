/// <summary>
/// Registry of Model instances keyed by string, with no behaviour beyond ManagerBase.
/// </summary>
public class ModelManager : ManagerBase<string, Model>
{
    public ModelManager()
    { }
}
