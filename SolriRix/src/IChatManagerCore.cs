/*
 * Chat service contract: connect, send text or voice to an eChatChannel, track unread count, list
 * channel messages.
 */
using System.Collections.Generic;

public interface IChatManagerCore
{
    bool Init();
    void Connect();
    void CloseConnect();
    void SendText(eChatChannel channel, string text);
    void SendVoice(eChatChannel channel);
    int NewMessageCount { get; set; }
    List<IChatMessageData> GetChannelMessages(eChatChannel channel);
}
