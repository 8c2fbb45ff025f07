/// <summary>
/// Model base: construction calls the subclass's Init, and TriggerNotify broadcasts the payload the
/// subclass builds for a message through NotifySystem.
/// </summary>
public abstract class Model
{
    public void TriggerNotify(eNotifyMessage message)
    {
        NotifySystem.Send(message, TriggerMessageData(message));
    }
    protected abstract void Init();
    protected abstract object TriggerMessageData(eNotifyMessage message);

    public Model()
    {
        Init();
    }
}
