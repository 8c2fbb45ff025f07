/*
 * Holds constant key strings for the chat-size and open-message user settings.
 */
using UnityEngine;
using SolriRix;
using S1;
using ProtoBuf;

public class RegeditKeys
{
    public const string USER_SETTING_CHATSIZE = "user_setting_chatsize";
    public const string USER_SETTING_OPENMESSAGE = "user_settint_openmessage";
}
