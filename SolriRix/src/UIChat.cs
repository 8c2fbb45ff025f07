/*
 * Shows the world chat channel with a text input, a voice/text input switch, a two-height panel
 * and a toggle that connects or disconnects chat. Two PlayerPrefs integers carry state between
 * sessions. "user_settint_openmessage" is 0 when messages are on. "user_setting_chatsize" is 0 for
 * the 700-high panel and 1 for the 1366-high panel. OnOpenWindow applies the stored size, then
 * rebuilds the message list. The same RefreshChat runs again on every new-message notification,
 * and it clears the unread count and rechecks the chat red dot.
 */
using UnityEngine;

public class UIChat : UIWindow
{
    public GameObject btn_Close;
    public UIToggle tgl_OpenMsg;
    public UIWidget wid_ChatPanel;
    public UIScrollView sv_Scrollview;
    public NGUIWidgetAlign wid_ChatInfoAlign;
    public GameObject btn_changeSize;
    public GameObject btn_ItemLink;

    public GameObject btn_SendMsg;
    public GameObject btn_VoiceToggle;
    public GameObject btn_TextToggle;
    public UIInput inp_TextInput;
    public GameObject btn_PressVoice;
    public GameObject go_TextInputBar;
    public GameObject go_VoiceInputBar;

    public GameObject pfb_MsgItem;

    public override void BindComponent()
    {
        QUtil.FindTo(transform, "Panel/btn_close", ref btn_Close);
        QUtil.FindTo<UIToggle>(transform, "Panel/tle_openMsg", ref tgl_OpenMsg);
        QUtil.FindTo<UIWidget>(transform, "Panel", ref wid_ChatPanel);
        QUtil.FindTo<UIScrollView>(transform, "Panel/ChatScrollView", ref sv_Scrollview);
        QUtil.FindTo<NGUIWidgetAlign>(transform, "Panel/ChatScrollView/UIGrid", ref wid_ChatInfoAlign);
        QUtil.FindTo(transform, "Panel/btn_changeChatSize", ref btn_changeSize);

        QUtil.FindTo(transform, "btn_item", ref btn_ItemLink);

        QUtil.FindTo(transform, "chat_input_bar", ref go_TextInputBar);
        QUtil.FindTo(transform, "chat_voice_bar", ref go_VoiceInputBar);

        QUtil.FindTo<UIInput>(go_TextInputBar.transform, "inp_input", ref inp_TextInput);
        QUtil.FindTo(go_TextInputBar.transform, "btn_send", ref btn_SendMsg);
        QUtil.FindTo(go_TextInputBar.transform, "btn_voice", ref btn_VoiceToggle);

        QUtil.FindTo(go_VoiceInputBar.transform, "btn_pressVoice", ref btn_PressVoice);
        QUtil.FindTo(go_VoiceInputBar.transform, "btn_text", ref btn_TextToggle);

        QUtil.FindTo(transform, "Prefabs/chat_info_item", ref pfb_MsgItem);
    }

    protected override void OnInit()
    {
        GameButton.Get(btn_Close).onClick = Close_Click;
        GameButton.Get(btn_changeSize).onClick = ChangeSize_Click;
        GameButton.Get(btn_ItemLink).onClick = ItemLink_Click;

        GameButton.Get(btn_SendMsg).onClick = SendMsg_Click;
        GameButton.Get(btn_VoiceToggle).onClick = VoiceToggle_Click;
        GameButton.Get(btn_TextToggle).onClick = TextToggle_Click;
        GameButton.Get(btn_PressVoice).onPress = PressVoice_Press;

        // RefreshChat ignores its argument, so OnOpenWindow can also call it directly with null.
        ListeningNotify(eNotifyMessage.C2C_NewChatMessage, RefreshChat);

        var msgState = PlayerPrefs.GetInt("user_settint_openmessage", 0);
        // Default 0 means chat starts switched on for a player with no stored setting.
        tgl_OpenMsg.value = msgState == 0 ? true : false;
        tgl_OpenMsg.onChange.Add(new EventDelegate(OpenCloseMsg_Toggle));
        UpdateMsgToggleText();
        // The input's character limit comes from design value 18 rather than a constant here.
        inp_TextInput.characterLimit = Singleton<GameDesignMgr>.Instance.GetDesignValue(18);
    }

    void OpenCloseMsg_Toggle()
    {
        if (tgl_OpenMsg.value)
        {
            ChatMgr.Instance.Core.Connect();
            PlayerPrefs.SetInt("user_settint_openmessage", 0);
        }
        else
        {
            ChatMgr.Instance.Core.CloseConnect();
            PlayerPrefs.SetInt("user_settint_openmessage", 1);
        }
        UpdateMsgToggleText();
    }

    void UpdateMsgToggleText()
    {
        var tleLabel = tgl_OpenMsg.transform.Find("Label").GetComponent<UILabel>();
        // The label names the action the toggle would take next: "chat_closeMsg" while messages
        // are on, "chat_openMsg" while they are off.
        if (tgl_OpenMsg.value)
            GameUIExtend.TextLocalize(tleLabel, "chat_closeMsg");
        else
            GameUIExtend.TextLocalize(tleLabel, "chat_openMsg");
    }

    #region 按钮事件相当

    eClickResult ChangeSize_Click(GameButton gb)
    {
        // Flips the stored size. For example, 0 is saved as 1 and the panel switches to the 1366
        // height. The same 0/1 meaning is read back in OnOpenWindow.
        var minSize = PlayerPrefs.GetInt("user_setting_chatsize", 0);
        if (minSize <= 0)
        {
            PlayerPrefs.SetInt("user_setting_chatsize", 1);
            ChangeChatPanelSize(false);
        }
        else
        {
            PlayerPrefs.SetInt("user_setting_chatsize", 0);
            ChangeChatPanelSize(true);
        }
        return eClickResult.None;
    }

    /// <summary>
    /// 更改聊天框大小
    /// </summary>
    void ChangeChatPanelSize(bool smallSize)
    {
        if (smallSize)
        {
            wid_ChatPanel.height = 700;
            var arrow = btn_changeSize.transform.GetChild(0);
            // The first child of the size button is an arrow, rotated 270 degrees in the small
            // state and 90 degrees in the large one to show which way the next click resizes.
            arrow.localRotation = Quaternion.Euler(Vector3.forward * 270);
        }
        else
        {
            wid_ChatPanel.height = 1366;
            var arrow = btn_changeSize.transform.GetChild(0);
            arrow.localRotation = Quaternion.Euler(Vector3.forward * 90);
        }
        // The panel height has just changed, so the scroll view is reset to realign its content
        // with the new bounds.
        sv_Scrollview.ResetPosition();
    }

    void SwitchToTextInput(bool isTextInput)
    {
        go_TextInputBar.SetActive(isTextInput);
        // Exactly one of the two input bars is visible at a time.
        go_VoiceInputBar.SetActive(!isTextInput);
    }

    eClickResult PressVoice_Press(GameButton gb, bool isPress)
    {
        if (isPress)
        {
            return eClickResult.None;
        }
        else
        {
            return eClickResult.None;
        }
    }

    eClickResult TextToggle_Click(GameButton gb)
    {
        SwitchToTextInput(true);
        return eClickResult.None;
    }

    eClickResult VoiceToggle_Click(GameButton gb)
    {
        SwitchToTextInput(false);
        return eClickResult.None;
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    eClickResult SendMsg_Click(GameButton gb)
    {
        var msgtxt = inp_TextInput.value;
        if (!string.IsNullOrEmpty(msgtxt))
        {
            // Filtered words are replaced with "***" before the text goes to the world channel.
            // The input is cleared only after a send, so an empty submit leaves it as it was.
            msgtxt = Singleton<FilterWordMgr>.Instance.Filter(msgtxt, "***");
            ChatMgr.Instance.Core.SendText(eChatChannel.CN_World, msgtxt);
            inp_TextInput.value = string.Empty;
        }
        else
        {
            GameCenter.TipsPool.ShowTips("输入内容不能为空!", true);
        }
        return eClickResult.None;
    }

    eClickResult ItemLink_Click(GameButton gb)
    {
        return eClickResult.None;
    }

    eClickResult Close_Click(GameButton gb)
    {
        Close(false);
        return eClickResult.None;
    }
    #endregion

    public override void OnOpenWindow(object data)
    {
        var minSize = PlayerPrefs.GetInt("user_setting_chatsize", 0);
        // Stored value 0 (the default) picks the 700-high panel and 1 picks the 1366-high panel,
        // matching ChangeSize_Click.
        ChangeChatPanelSize(minSize > 0 ? false : true);
        RefreshChat(null);
    }

    /// <summary>
    /// 刷新聊天内容
    /// </summary>
    void RefreshChat(object obj)
    {
        var msgList = ChatMgr.Instance.Core.GetChannelMessages(eChatChannel.CN_World);
        // A null list stops here, leaving the old items and the unread count unchanged.
        if (msgList == null) return;

        // Fits the grid to msgList.Count children made from pfb_MsgItem and fills each by index
        // with sender name and content. The grid is realigned and the view reset only after all
        // items are filled.
        QUtil.TransformAddChilds<ChatInfoItem>(wid_ChatInfoAlign.transform, pfb_MsgItem, msgList.Count, (chatMsg, index) =>
        {
            chatMsg.SetText(msgList[index].UserName, msgList[index].Content);
        });
        wid_ChatInfoAlign.RestartAlign();
        sv_Scrollview.ResetPosition();
        // Zeroing the unread count before the red-dot check lets that check see the messages as
        // read.
        ChatMgr.Instance.Core.NewMessageCount = 0;
        Singleton<RedDotMgr>.Instance.CheckReddotLogic(eRedDotLogic.Chat_New_Msg);
    }
}
