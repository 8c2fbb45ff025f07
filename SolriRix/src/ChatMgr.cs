/// <summary>
/// Holds one SDK-backed chat core created at construction. InitChatSDK shows a tip when Init
/// returns false, and HasNewMessage is true only while the core reports unread messages.
/// </summary>
public class ChatMgr : Singleton<ChatMgr>
{
    IChatManagerCore m_Core;

    public ChatMgr()
    {
        m_Core = new Chat_YunvaSDK();
    }

    public IChatManagerCore Core
    {
        get { return m_Core; }
    }

    public void InitChatSDK()
    {
        if (!m_Core.Init())
        {
            GameCenter.TipsPool.ShowTips("YunVa聊天 初始化失败...", true);
        }
    }

    public bool HasNewMessage()
    {
        if (m_Core == null)
            return false;

        return m_Core.NewMessageCount > 0;
    }
}
