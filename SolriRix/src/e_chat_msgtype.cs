/// <summary>
/// Chat message payload kinds: image 0, audio 1, text 2.
/// </summary>
public enum e_chat_msgtype
{
	chat_msgtype_image = 0x00,
	chat_msgtype_audio = 0x01,
	chat_msgtype_text = 0x02,
}
