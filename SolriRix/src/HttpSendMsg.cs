using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using S1;
using UnityEngine;

/// <summary>
/// HTTP消息发送：把请求包成 MainBody，以 POST 发往 GameClient.Instance.ServerPath，收到的 DownMessage
/// 交给 MessagesReceive.ServerBack。
/// Requests go out one at a time in the order they were made: the next is posted only after the
/// previous reply has been dispatched, so replies are handled one by one, in order, on the main
/// thread (in a coroutine on GameUIProxy). Each request keeps the server address current when it
/// was made.
/// </summary>
public class HttpSendMsg
{
    private class Request
    {
        public string url;
        public int msgId;
        public byte[] data;
    }

    private static readonly Queue<Request> s_Requests = new Queue<Request>();

    /// <summary>
    /// 正在发送的协程所在的对象，为空或已销毁时需重新开始发送
    /// </summary>
    private static MonoBehaviour s_Runner;

    /// <summary>
    /// 以账号服session发送（账号登录 10000、角色列表 10010、版本检查 10070）
    /// </summary>
    public static void MessageToServer(int msgId, SCAccountSession session, object message)
    {
        Send(msgId, session.id, session.token, session.time, message);
    }

    /// <summary>
    /// 以游戏服session发送
    /// </summary>
    public static void MessageToServer(int msgId, SCGameSession session, object message)
    {
        Send(msgId, session.id, session.token, session.time, message);
    }

    private static void Send(int msgId, string id, string token, long time, object message)
    {
        MainBody mainBody = new MainBody();
        mainBody.msgId = msgId;
        mainBody.id = id;
        mainBody.token = token;
        mainBody.body = ToBytes(message);
        mainBody.time = time;
        // Every request takes the next number of the GameClient's counter.
        mainBody.order = ++GameClient.Instance.l_messgeOrder;

        Request request = new Request();
        request.url = GameClient.Instance.ServerPath;
        request.msgId = msgId;
        request.data = ToBytes(mainBody);
        s_Requests.Enqueue(request);

        if (s_Runner == null)
        {
            if (GameUIProxy.Instance == null)
            {
                // Stays queued; the next request made once GameUIProxy exists sends it.
                Debugger.LogError("HttpSendMsg: no GameUIProxy to send message {0} from.", msgId);
                return;
            }
            s_Runner = GameUIProxy.Instance;
            s_Runner.StartCoroutine(SendRequests());
        }
    }

    private static byte[] ToBytes(object message)
    {
        using (MemoryStream stream = new MemoryStream())
        {
            Opcode.Serialize(stream, message);
            return stream.ToArray();
        }
    }

    /// <summary>
    /// 逐个发送队列中的请求。A request that fails (no answer, an HTTP error, a reply that does not
    /// decode) is logged and dropped, and the next one is sent.
    /// </summary>
    private static IEnumerator SendRequests()
    {
        while (s_Requests.Count > 0)
        {
            Request request = s_Requests.Dequeue();
            WWW www = new WWW(request.url, request.data);
            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                Debugger.LogError("HttpSendMsg: message {0} to {1} failed: {2}", request.msgId, request.url, www.error);
            }
            else
            {
                try
                {
                    Opcode opcode = Opcode.GetInstance(new MemoryStream(www.bytes));
                    MessagesReceive.ServerBack(opcode);
                }
                catch (Exception e)
                {
                    Debugger.LogError("HttpSendMsg: reply to message {0} failed: {1}", request.msgId, e.ToString());
                }
            }
            www.Dispose();
        }
        s_Runner = null;
    }
}
