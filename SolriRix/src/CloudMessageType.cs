public enum CloudMessageType
{
	Invalid = 0	,//	无效
	SYSTEM = 1	,//	系统消息
	PUSH = 2	,//	推送消息
	P2P = 3		,//	p2p
	GROUP = 4	,//	群组
	/// <summary>
	/// Max is one past the last real type, not a message type itself.
	/// </summary>
	Max = 5
}
