/*
 * Manages in-game text chat over the YunvaIM SDK. Init starts the SDK, registers the
 * channel-message listener and logs in with the current player. Login and channel-join results
 * arrive by callback, and only a successful login sets isLogin. Incoming notifications, history
 * replies and confirmed own sends all go through CacheChatMessage into a per-channel list that
 * GetChannelMessages hands out. CloseConnect logs out and drops that cache, and Connect rebuilds
 * it before logging in again.
 */
using System;
using System.Collections.Generic;
using YunvaIM;

public class YunvaChatMessage : IChatMessageData
{
    private int userId;
    private string userName;
    private string content;

    public YunvaChatMessage(string userName, string content)
    {
        this.userName = userName;
        this.content = content;
    }

    public string UserName { get { return userName; } }
    public string Content { get { return content; } }
}

public class Chat_YunvaSDK : IChatManagerCore
{
    /// <summary>
    /// Replace with the application id issued by the chat service.
    /// </summary>
    private const uint YunvaAppId = 0u;

    private bool isLogin;
    private bool m_LoginRetried;
    private Dictionary<eChatChannel, List<IChatMessageData>> m_ChatMessageDict;
    private int m_NewMessageCount;
    private string[] m_UserWildcards;

    /// <summary>
    /// Keeps at most 50 messages per channel: when a list already holds 50, the oldest at index 0
    /// is dropped before the new one is appended, so the 51st message evicts the first.
    /// </summary>
    private void CacheChatMessage(eChatChannel channel, string playerName, string content)
    {
        if (!m_ChatMessageDict.ContainsKey(channel))
            m_ChatMessageDict.Add(channel, new List<IChatMessageData>());

        var list = m_ChatMessageDict[channel];

        if (list.Count >= 50)
            list.RemoveAt(0);

        list.Add(new YunvaChatMessage(playerName, content));
    }

    public bool Init()
    {
        // A session that is already logged in is kept, and the SDK is not initialised again.
        if (isLogin)
            return true;

        int errorCode = YunVaImSDK.instance.YunVa_Init(0u, YunvaAppId, GlobalClass.s_ResourceRootPath + "Caches/Voices/", false);
        if (errorCode == 0)
        {
            Debugger.Log("YunVaIm init success.");

            // ListenMessage runs before Connect, so the cache already exists and Connect does not
            // register the listener a second time.
            ListenMessage();

            Connect();
            m_NewMessageCount = 0;

            return true;
        }
        else
        {
            Debugger.LogWarning("YunVaIm init failure...");
            return false;
        }
    }

    public void Connect()
    {
        if (isLogin == false)
        {
            // After CloseConnect, or on a start with messages off, the cache and the listener are made again.
            if (m_ChatMessageDict == null)
                ListenMessage();
            Login(GameClient.Instance.m_NowPlayerId, GameClient.Instance.m_UserData.s_Name, GameClient.Instance.serverLastIndex.id);
        }
    }

    public void CloseConnect()
    {
        if (isLogin)
        {
            isLogin = false;
            YunVaImSDK.instance.YunVaLogOut();
            EventListenerManager.RemoveListener(ProtocolEnum.IM_CHANNEL_MESSAGE_NOTIFY, OnChannelMessageNotify);
            // After this, GetChannelMessages returns null until Connect rebuilds the cache.
            m_ChatMessageDict.Clear();
            m_ChatMessageDict = null;
        }
    }

    private void ListenMessage()
    {
        m_ChatMessageDict = new Dictionary<eChatChannel, List<IChatMessageData>>();
        EventListenerManager.AddListener(ProtocolEnum.IM_CHANNEL_MESSAGE_NOTIFY,
            OnChannelMessageNotify);
    }

    private void OnChannelMessageNotify(System.Object obj)
    {
        var notify = obj as ImChannelMessageNotify;
        if (notify != null)
        {
            CacheChatMessage((eChatChannel)notify.channel, notify.nickname, notify.messageBody);
            // Only messages from the notify listener raise the unread count; history entries and
            // own sent messages are cached without changing it.
            m_NewMessageCount++;
            NotifySystem.Send(eNotifyMessage.C2C_NewChatMessage, null);

            Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Chat_New_Msg);
        }
    }

    private void Login(string userId, string userName, int serverId)
    {
        // Channel wildcards are the eChatChannel names in enum-value order. SendText looks one up
        // by (int)channel, which lines up only while the enum values run 0, 1, 2 without gaps.
        m_UserWildcards = Enum.GetNames(typeof(eChatChannel));
        YunVaImSDK.instance.YunVaOnLogin(GetYunVaLoginJson(userId, userName, serverId), serverId.ToString(), m_UserWildcards, 1, LoginResponse, ChannelLoginResponse);
    }

    private string GetYunVaLoginJson(string userId, string userName, int serverId)
    {
        // Example: userName "Hero", serverId 3 and userId "42" give {"nickname":"Hero",
        // "uid":"3_42"}; the doubled braces in the format string produce the literal JSON braces.
        return string.Format("{{\"nickname\":\"{0}\", \"uid\":\"{1}\"}}", userName, serverId + "_" + userId);
    }

    private void ChannelLoginResponse(YunvaIM.ImChannelLoginResp resp)
    {
        if (resp.result == 0)
        {
            Debugger.Log("Login Yunva chat channel success.");
            for (int i = 0; i < resp.wildCard.Count; i++)
            {
                Debugger.Log("__login channel : " + resp.wildCard[i]);
            }
        }
        else
        {
            Debugger.LogWarning("Login Yunva chat channel failure. error:" + resp.msg);

            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("errorCode_1006"), true);
        }
    }

    private void LoginResponse(ImThirdLoginResp resp)
    {
        if (resp.result == 0)
        {
            Debugger.Log("Login Yunva success.");
            isLogin = true;
            m_LoginRetried = false;
        }
        else
        {
            Debugger.LogWarning("Login Yunva failure. error:" + resp.msg);
            isLogin = false;

            GameCenter.TipsPool.ShowTips(GameCenter.LocalizeManager.Get("errorCode_1005"), true);

            // Retries once: the first failure sets the flag and calls Connect again. A second
            // failure clears the flag without retrying, so a later Connect gets one retry again,
            // and a success also clears the flag.
            if (!m_LoginRetried)
            {
                m_LoginRetried = true;
                Connect();
            }
            else
            {
                m_LoginRetried = false;
            }
        }
    }

    private void GetChannnelHistoryResponse(ImChannelHistoryMsgResp resp)
    {
        for (int i = 0; i < resp.channelHisList.Count; i++)
        {
            var history = resp.channelHisList[i];
            CacheChatMessage((eChatChannel)history.channel, history.nickName, history.messageBody);
        }
        // Every history entry is cached, and one notification is sent after the loop rather than
        // one per entry.
        NotifySystem.Send(eNotifyMessage.C2C_NewChatMessage, null);
    }

    public void SendText(eChatChannel channel, string text)
    {
        if (string.IsNullOrEmpty(text) == false)
        {
            YunVaImSDK.instance.SendChannelTextMessage(text, m_UserWildcards[(int)channel], TextChatResponse, string.Empty, string.Empty);
        }
    }

    private void TextChatResponse(YunvaIM.ImChannelSendMsgResp resp)
    {
        if (resp.result == 0)
        {
            // A confirmed send is cached under the local player's own name, with the text the
            // response echoes back.
            CacheChatMessage((eChatChannel)resp.channel, GameClient.Instance.m_UserData.s_Name, resp.textMsg);
            NotifySystem.Send(eNotifyMessage.C2C_NewChatMessage, null);
        }
        else
        {
            Debugger.LogWarning("Send chat message failure. error:" + resp.msg);
        }
    }

    public void SendVoice(eChatChannel channel)
    {
    }

    public List<IChatMessageData> GetChannelMessages(eChatChannel channel)
    {
        // Returns the stored list object itself, or null when the channel has no messages yet or
        // the connection is closed.
        if (m_ChatMessageDict != null && m_ChatMessageDict.ContainsKey(channel))
            return m_ChatMessageDict[channel];

        return null;
    }

    /// <summary>
    /// Settable, so callers can reset the unread count; Init sets it to 0 after a successful init.
    /// </summary>
    public int NewMessageCount
    {
        get { return m_NewMessageCount; }
        set { m_NewMessageCount = value; }
    }
}
