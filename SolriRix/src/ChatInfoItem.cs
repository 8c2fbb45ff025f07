/*
 * Chat row widget that shows either a text message or a voice message, never both. SetText and
 * SetVoice fill their labels, then SetChatItem toggles the two children and copies the visible
 * child's height onto this widget, so layouts that space rows by widget height fit the content.
 */
using UnityEngine;

using DG.Tweening;

public class ChatInfoItem : UIWidget, IBindComponent
{
    public UILabel lab_text;
    public UIWidget wid_voice;
    public UILabel lab_VoiceName;
    public UILabel lab_VoiceTime;
    public void BindComponent()
    {
        QUtil.FindTo<UILabel>(transform, "chat_info_1", ref lab_text);
        QUtil.FindTo<UIWidget>(transform, "chat_info_2", ref wid_voice);
        QUtil.FindTo<UILabel>(wid_voice.transform, "lab_name", ref lab_VoiceName);
        QUtil.FindTo<UILabel>(wid_voice.transform, "voice/lab_time", ref lab_VoiceTime);
    }

    public void SetText(string playerName, string text)
    {
        // The name is wrapped in 【】 and tinted with the blue hex color; NGUI's [-] ends the tint
        // before the message text.
        lab_text.text = string.Format("[{2}]【{0}】[-]{1}", playerName, text,GameString.GetHexColor(GameString.eColor.Blue));
        SetChatItem(false);
    }

    public void SetVoice(string playerName, int scoend)
    {
        lab_VoiceName.text = playerName;
        lab_VoiceTime.text = scoend.ToString();
        SetChatItem(true);
    }

    private void SetChatItem(bool isVoice)
    {
        lab_text.gameObject.SetActive(!isVoice);
        wid_voice.gameObject.SetActive(isVoice);
        height = isVoice ? wid_voice.height : lab_text.height;
    }
}
