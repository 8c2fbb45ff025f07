// Stand-in for the Yunva IM SDK (YunvaIM), a chat service: the members the game's Chat_YunvaSDK
// and its Yunva reply classes call, written from those callers. It is a local chat service
// without voice: login succeeds, and a text sent to a channel is answered to the sender's
// callback (ImChannelSendMsgResp), which the game caches as its own line; the channel's
// IM_CHANNEL_MESSAGE_NOTIFY (ImChannelMessageNotify) carries other users' lines, so it is not
// echoed to the sender, and this local service has no other users. Replies wait in YunVaImInterface.eventQueue and
// reach the callbacks and listeners on the next frame, through a hidden DontDestroyOnLoad runner.
//
// The reply classes derive from the game's own YunvaMsgBase (SolriRix/src/YunvaMsgBase.cs),
// so this folder is compiled together with the game (Game.csproj includes it; Stubs.csproj,
// which cannot see the game, leaves it out).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace YunvaIM
{
    /// <summary>The SDK's message kinds; the values are the command ids YunvaMsgBase.GetMsg decodes.</summary>
    public enum ProtocolEnum : uint
    {
        IM_THIRD_LOGIN_RESP = 69635,
        IM_RECONNECTION_NOTIFY = 69651,
        IM_GET_THIRD_BIND_INFO_RESP = 69653,
        IM_NET_STATE_NOTIFY = 69654,
        IM_FRIEND_ADD_RESP = 73729,
        IM_FRIEND_ADD_NOTIFY = 73730,
        IM_FRIEND_ACCEPT_RESP = 73732,
        IM_FRIEND_DEL_RESP = 73734,
        IM_FRIEND_DEL_NOTIFY = 73735,
        IM_FRIEND_RECOMMAND_RESP = 73737,
        IM_FRIEND_OPER_RESP = 73745,
        IM_FRIEND_LIST_NOTIFY = 73746,
        IM_FRIEND_BLACK_LIST_NOTIFY = 73747,
        IM_FRIEND_NEAR_LIST_NOTIFY = 73748,
        IM_FRIEND_SEARCH_RESP = 73753,
        IM_USER_GET_INFO_RESP = 73761,
        IM_REMOVE_CONTACTES_RESP = 73767,
        IM_CHAT_FRIEND_NOTIFY = 81923,
        IM_CHAT_FRIEND_RESP = 81924,
        IM_CLOUD_MSG_NOTIFY = 86018,
        IM_CLOUD_MSG_LIMIT_RESP = 86020,
        IM_CLOUDMSG_LIMIT_NOTIFY = 86021,
        IM_CHANNEL_GET_INFO_RESP = 90113,
        IM_CHANNEL_MESSAGE_NOTIFY = 90116,
        IM_CHANNEL_HISTORY_MSG_RESP = 90118,
        IM_CHANNEL_LOGIN_RESP = 90120,
        IM_CHANNEL_SEND_MSG_RESP = 90128,
        IM_CHANNEL_MOTIFY_RESP = 90130,
        IM_CHANNEL_PUSH_MSG_NOTIFY = 90131,
        IM_CHANNEL_GET_PARAM_RESP = 90133,
        IM_UPLOAD_LOCATION_RESP = 98305,
        IM_GET_LOCATION_RESP = 98307,
        IM_SEARCH_AROUND_RESP = 98309,
        IM_SHARE_LOCATION_RESP = 98311,
        IM_LBS_GET_SPPORT_LANG_RESP = 98313,
        IM_LBS_SET_LOCAL_LANG_RESP = 98321,
        IM_LBS_SET_LOCATING_TYPE_RESP = 98323,
        IM_RECORD_STOP_RESP = 102402,
        IM_RECORD_FINISHPLAY_RESP = 102404,
        IM_SPEECH_STOP_RESP = 102409,
        IM_UPLOAD_FILE_RESP = 102417,
        IM_DOWN_LOAD_FILE_RESP = 102419,
        IM_RECORD_VOLUME_NOTIFY = 102421,
        IM_PLAY_PERCENT_NOTIFY = 102422,    }

    public enum YvNet { YvNetDisconnect = 0, YvNetConnect = 1 }

    /// <summary>A reply waiting in the event queue.</summary>
    public class InvokeEventClass
    {
        public ProtocolEnum eventType;
        public object dataObj;

        public InvokeEventClass(ProtocolEnum eventType, object dataObj)
        {
            this.eventType = eventType;
            this.dataObj = dataObj;
        }
    }

    /// <summary>Listeners by message kind; each gets the reply object.</summary>
    public static class EventListenerManager
    {
        static readonly Dictionary<ProtocolEnum, List<Action<object>>> listeners = new Dictionary<ProtocolEnum, List<Action<object>>>();

        public static void AddListener(ProtocolEnum protocol, Action<object> listener)
        {
            if (!listeners.TryGetValue(protocol, out var list)) listeners[protocol] = list = new List<Action<object>>();
            if (!list.Contains(listener)) list.Add(listener);
        }

        public static void RemoveListener(ProtocolEnum protocol, Action<object> listener)
        {
            if (listeners.TryGetValue(protocol, out var list)) list.Remove(listener);
        }

        internal static void Invoke(ProtocolEnum protocol, object data)
        {
            if (listeners.TryGetValue(protocol, out var list))
                foreach (var l in list.ToArray()) l(data);
        }

        internal static void Clear() { listeners.Clear(); }
    }

    public static class YunvaLogPrint
    {
        /// <summary>The SDK's debug log; kept quiet here.</summary>
        public static void YvDebugLog(string tag, string message) { }
    }

    /// <summary>
    /// The SDK's message queue and its reply parser. Replies are built here from plain values, so
    /// no parser handle holds data: the parser reads give zero and empty strings.
    /// </summary>
    public static class YunVaImInterface
    {
        public static Queue<InvokeEventClass> eventQueue = new Queue<InvokeEventClass>();
        /// <summary>One-shot callbacks of requests, run before the listeners when their reply comes.</summary>
        static readonly List<KeyValuePair<object, Action>> callbacks = new List<KeyValuePair<object, Action>>();

        public static int parser_get_integer(uint parser, int cmdId, int index) => 0;
        public static uint parser_get_uint32(uint parser, int cmdId, int index) => 0u;
        public static IntPtr parser_get_string(uint parser, int cmdId, int index) => IntPtr.Zero;
        public static string IntPtrToString(IntPtr ptr, bool free) => ptr == IntPtr.Zero ? "" : System.Runtime.InteropServices.Marshal.PtrToStringUTF8(ptr);

        /// <summary>Queues a reply as its own kind.</summary>
        internal static void Queue(ProtocolEnum protocol, object reply) { eventQueue.Enqueue(new InvokeEventClass(protocol, reply)); }

        /// <summary>Queues a reply; with a callback, the callback gets it first.</summary>
        internal static void Post<T>(ProtocolEnum protocol, T reply, Action<T> callback) where T : class
        {
            if (callback != null) callbacks.Add(new KeyValuePair<object, Action>(reply, () => callback(reply)));
            eventQueue.Enqueue(new InvokeEventClass(protocol, reply));
        }

        /// <summary>Hands every queued reply to its callback and to the listeners of its kind.</summary>
        internal static void Dispatch()
        {
            while (eventQueue.Count > 0)
            {
                InvokeEventClass e = eventQueue.Dequeue();
                int i = callbacks.FindIndex(c => ReferenceEquals(c.Key, e.dataObj));
                if (i >= 0)
                {
                    Action call = callbacks[i].Value;
                    callbacks.RemoveAt(i);
                    call();
                }
                EventListenerManager.Invoke(e.eventType, e.dataObj);
            }
        }

        internal static void Clear()
        {
            eventQueue.Clear();
            callbacks.Clear();
        }
    }

    /// <summary>The chat service: init, login, logout and channel text.</summary>
    public class YunVaImSDK
    {
        public static readonly YunVaImSDK instance = new YunVaImSDK();

        YunvaRunner runner;
        bool loggedIn;
        string nickname = "";
        string[] wildCards = new string[0];

        /// <summary>Starts the service; 0 is success.</summary>
        public int YunVa_Init(uint context, uint appId, string path, bool isTest)
        {
            EnsureRunner();
            return 0;
        }

        /// <summary>
        /// Logs in with the login JSON ({"nickname":..., "uid":...}) and joins the channels named by the
        /// wild cards. Both answers succeed.
        /// </summary>
        public void YunVaOnLogin(string loginJson, string gameServerId, string[] wildCard, int readStatus,
            Action<ImThirdLoginResp> response, Action<ImChannelLoginResp> channelResponse)
        {
            EnsureRunner();
            Match m = Regex.Match(loginJson ?? "", "\"nickname\"\\s*:\\s*\"((?:[^\"\\\\]|\\\\.)*)\"");
            nickname = m.Success ? Regex.Unescape(m.Groups[1].Value) : "";
            wildCards = wildCard ?? new string[0];
            loggedIn = true;
            YunVaImInterface.Post(ProtocolEnum.IM_THIRD_LOGIN_RESP,
                new ImThirdLoginResp { result = 0, msg = "", nickName = nickname }, response);
            YunVaImInterface.Post(ProtocolEnum.IM_CHANNEL_LOGIN_RESP,
                new ImChannelLoginResp { result = 0, msg = "", wildCard = new List<string>(wildCards) }, channelResponse);
        }

        public void YunVaLogOut()
        {
            loggedIn = false;
        }

        /// <summary>
        /// Sends a text to the channel of the wild card. The sender's callback gets the send result
        /// (not echoed to the sender's channel listeners).
        /// </summary>
        public void SendChannelTextMessage(string textMsg, string wildCard, Action<ImChannelSendMsgResp> response, string expand, string flag)
        {
            EnsureRunner();
            int channel = Array.IndexOf(wildCards, wildCard);
            if (!loggedIn || channel < 0)
            {
                YunVaImInterface.Post(ProtocolEnum.IM_CHANNEL_SEND_MSG_RESP, new ImChannelSendMsgResp
                {
                    result = 1, msg = loggedIn ? "unknown channel" : "not logged in", channel = channel, wildCard = wildCard, textMsg = textMsg, expand = expand
                }, response);
                return;
            }
            YunVaImInterface.Post(ProtocolEnum.IM_CHANNEL_SEND_MSG_RESP, new ImChannelSendMsgResp
            {
                result = 0, msg = "", channel = channel, wildCard = wildCard, textMsg = textMsg, expand = expand
            }, response);
        }

        /// <summary>A missing runner means first use or a reset engine: the old session is dropped.</summary>
        void EnsureRunner()
        {
            if (runner != null) return;
            YunVaImInterface.Clear();
            loggedIn = false;
            var go = new GameObject("[YunvaIM]");
            go.hideFlags = HideFlags.HideAndDontSave;
            UnityEngine.Object.DontDestroyOnLoad(go);
            runner = go.AddComponent<YunvaRunner>();
        }
    }

    internal class YunvaRunner : MonoBehaviour
    {
        void Update() => YunVaImInterface.Dispatch();
    }

    // ---- replies the game reads ----

    public class ImChannelLoginResp : YunvaMsgBase
    {
        public int result;
        public string msg = "";
        /// <summary>The channels joined.</summary>
        public List<string> wildCard = new List<string>();

        internal ImChannelLoginResp() { }
        public ImChannelLoginResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHANNEL_LOGIN_RESP, this); }
    }

    public class ImChannelSendMsgResp : YunvaMsgBase
    {
        public int result;
        public string msg = "";
        /// <summary>Index of the wild card among those of the login.</summary>
        public int channel;
        public string wildCard = "";
        public string textMsg = "";
        public string expand = "";

        internal ImChannelSendMsgResp() { }
        public ImChannelSendMsgResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHANNEL_SEND_MSG_RESP, this); }
    }

    public class ImChannelMessageNotify : YunvaMsgBase
    {
        /// <summary>Index of the wild card among those of the login.</summary>
        public int channel;
        public string wildCard = "";
        public string nickname = "";
        public string messageBody = "";
        public string ext1 = "";

        internal ImChannelMessageNotify() { }
        public ImChannelMessageNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHANNEL_MESSAGE_NOTIFY, this); }
    }

    /// <summary>One message of a channel's history.</summary>
    public class ChannelHisInfo
    {
        public int channel;
        public string nickName = "";
        public string messageBody = "";
    }

    public class ImChannelHistoryMsgResp : YunvaMsgBase
    {
        public List<ChannelHisInfo> channelHisList = new List<ChannelHisInfo>();

        public ImChannelHistoryMsgResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHANNEL_HISTORY_MSG_RESP, this); }
    }

    /// <summary>Answers both a friend search and a recommendation; the protocol tells which.</summary>
    public class ImFriendSearchResp : YunvaMsgBase
    {
        public ImFriendSearchResp(object Parser, ProtocolEnum protocol) { YunVaImInterface.Queue(protocol, this); }
    }

    // ---- replies only YunvaMsgBase.GetMsg names: constructing one queues it, with no content ----

    public class ImReconnectionNotify : YunvaMsgBase { public ImReconnectionNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_RECONNECTION_NOTIFY, this); } }
    public class ImGetThirdBindInfoResp : YunvaMsgBase { public ImGetThirdBindInfoResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_GET_THIRD_BIND_INFO_RESP, this); } }
    public class ImFriendAddResp : YunvaMsgBase { public ImFriendAddResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_ADD_RESP, this); } }
    public class ImFriendAddNotify : YunvaMsgBase { public ImFriendAddNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_ADD_NOTIFY, this); } }
    public class ImFriendAcceptResp : YunvaMsgBase { public ImFriendAcceptResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_ACCEPT_RESP, this); } }
    public class ImFriendDelResp : YunvaMsgBase { public ImFriendDelResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_DEL_RESP, this); } }
    public class ImFriendDelNotify : YunvaMsgBase { public ImFriendDelNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_DEL_NOTIFY, this); } }
    public class ImFriendOperResp : YunvaMsgBase { public ImFriendOperResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_OPER_RESP, this); } }
    public class ImFriendListNotify : YunvaMsgBase { public ImFriendListNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_LIST_NOTIFY, this); } }
    public class ImFriendBlackListNotify : YunvaMsgBase { public ImFriendBlackListNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_BLACK_LIST_NOTIFY, this); } }
    public class ImFriendNearListNotify : YunvaMsgBase { public ImFriendNearListNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_FRIEND_NEAR_LIST_NOTIFY, this); } }
    public class ImUserGetInfoResp : YunvaMsgBase { public ImUserGetInfoResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_USER_GET_INFO_RESP, this); } }
    public class ImChatFriendNotify : YunvaMsgBase { public ImChatFriendNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHAT_FRIEND_NOTIFY, this); } }
    public class ImChatFriendResp : YunvaMsgBase { public ImChatFriendResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHAT_FRIEND_RESP, this); } }
    public class ImCloudMsgNotify : YunvaMsgBase { public ImCloudMsgNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CLOUD_MSG_NOTIFY, this); } }
    public class ImCloudMsgLimitResp : YunvaMsgBase { public ImCloudMsgLimitResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CLOUD_MSG_LIMIT_RESP, this); } }
    public class ImCloudmsgLimitNotify : YunvaMsgBase { public ImCloudmsgLimitNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CLOUDMSG_LIMIT_NOTIFY, this); } }
    public class ImChannelGetInfoResp : YunvaMsgBase { public ImChannelGetInfoResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHANNEL_GET_INFO_RESP, this); } }
    public class ImChannelMotifyResp : YunvaMsgBase { public ImChannelMotifyResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHANNEL_MOTIFY_RESP, this); } }
    public class ImChannelPushMsgNotify : YunvaMsgBase { public ImChannelPushMsgNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHANNEL_PUSH_MSG_NOTIFY, this); } }
    public class ImChannelGetParamResp : YunvaMsgBase { public ImChannelGetParamResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_CHANNEL_GET_PARAM_RESP, this); } }
    public class ImGetLocationResp : YunvaMsgBase { public ImGetLocationResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_GET_LOCATION_RESP, this); } }
    public class ImSearchAroundResp : YunvaMsgBase { public ImSearchAroundResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_SEARCH_AROUND_RESP, this); } }
    public class ImLBSGetSpportLangResp : YunvaMsgBase { public ImLBSGetSpportLangResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_LBS_GET_SPPORT_LANG_RESP, this); } }
    public class ImLBSSetLocalLangResp : YunvaMsgBase { public ImLBSSetLocalLangResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_LBS_SET_LOCAL_LANG_RESP, this); } }
    public class ImLBSSetLocatingTypeResp : YunvaMsgBase { public ImLBSSetLocatingTypeResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_LBS_SET_LOCATING_TYPE_RESP, this); } }
    public class ImRecordStopResp : YunvaMsgBase { public ImRecordStopResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_RECORD_STOP_RESP, this); } }
    public class ImSpeechStopResp : YunvaMsgBase { public ImSpeechStopResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_SPEECH_STOP_RESP, this); } }
    public class ImUploadFileResp : YunvaMsgBase { public ImUploadFileResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_UPLOAD_FILE_RESP, this); } }
    public class ImDownLoadFileResp : YunvaMsgBase { public ImDownLoadFileResp(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_DOWN_LOAD_FILE_RESP, this); } }
    public class ImRecordVolumeNotify : YunvaMsgBase { public ImRecordVolumeNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_RECORD_VOLUME_NOTIFY, this); } }
    public class ImPlayPercentNotify : YunvaMsgBase { public ImPlayPercentNotify(object Parser) { YunVaImInterface.Queue(ProtocolEnum.IM_PLAY_PERCENT_NOTIFY, this); } }
}

/// <summary>The login answer. The game names it outside the YunvaIM namespace.</summary>
public class ImThirdLoginResp : YunvaMsgBase
{
    public int result;
    public string msg = "";
    public string nickName = "";

    internal ImThirdLoginResp() { }
    public ImThirdLoginResp(object Parser) { YunvaIM.YunVaImInterface.Queue(YunvaIM.ProtocolEnum.IM_THIRD_LOGIN_RESP, this); }
}
