// Stand-in for the Unity engine (UnityEngine): WWW (real HTTP through HttpClient; the frame loop
// waits for a request in flight before the next frame) and AndroidJavaClass/AndroidJavaObject,
// which stand in for the phone side: its sign-in service answers MISDK as the phone SDK does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<(byte[] body, string error, Dictionary<string, string> headers)> task;
        byte[] body = new byte[0];

        public string url { get; }
        public bool isDone { get; private set; }
        public string error { get; private set; }
        public float progress => isDone ? 1f : 0f;
        public byte[] bytes => body;
        public string text
        {
            get { using (var r = new StreamReader(new MemoryStream(body), Encoding.UTF8, true)) return r.ReadToEnd(); }
        }

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            task = Send(url, postData, headers);
            PlayerLoop.inFlight.Add(this);
        }

        static async Task<(byte[], string, Dictionary<string, string>)> Send(string url, byte[] postData, Dictionary<string, string> headers)
        {
            var hs = new Dictionary<string, string>();
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) || !url.Contains("://"))
                {
                    string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
                    return File.Exists(path) ? (File.ReadAllBytes(path), null, hs) : (new byte[0], "Couldn't open file " + path, hs);
                }
                using var req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
                if (postData != null)
                {
                    req.Content = new ByteArrayContent(postData);
                    req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                    foreach (var kv in headers)
                    {
                        if (req.Content != null && kv.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                        {
                            req.Content.Headers.Remove(kv.Key);
                            req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                        }
                        else req.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    }
                using var resp = await client.SendAsync(req).ConfigureAwait(false);
                byte[] data = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                foreach (var h in resp.Headers) hs[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                foreach (var h in resp.Content.Headers) hs[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                hs["STATUS"] = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                return (data, resp.IsSuccessStatusCode ? null : (int)resp.StatusCode + " " + resp.ReasonPhrase, hs);
            }
            catch (Exception e)
            {
                return (new byte[0], e is TaskCanceledException ? "Request timeout" : e.GetBaseException().Message, hs);
            }
        }

        /// <summary>Blocks until the answer is in (the frame loop calls it before the next frame).</summary>
        internal void Wait()
        {
            if (isDone) return;
            var r = task.GetAwaiter().GetResult();
            body = r.body ?? new byte[0];
            error = r.error;
            isDone = true;
        }

        public void Dispose() { }
    }

    public class AndroidJavaObject : IDisposable
    {
        internal readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        /// <summary>The activity's calls: "Login" answers MISDK.LoginCallback with the player's account
        /// and a new session; "Exit" sends MISDK.ExitGame. Others are logged.</summary>
        public void Call(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "Login":
                    string msg = "GAMECENTER_SUCCESS:" + PlayerLoop.Account + "|" + PhoneSdk.NewSession();
                    PlayerLoop.Post(() => PhoneSdk.SendToSdkObject("LoginCallback", msg));
                    break;
                case "Exit":
                    PlayerLoop.Post(() => PhoneSdk.SendToSdkObject("ExitGame", ""));
                    break;
                default:
                    Debug.Log("AndroidJavaObject.Call " + methodName + " (no phone here)");
                    break;
            }
        }
        public T GetStatic<T>(string fieldName)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + fieldName);
            return default(T);
        }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    /// <summary>The phone's sign-in service: it makes no key and checks nothing of the game.</summary>
    internal static class PhoneSdk
    {
        static int sessions;
        internal static string NewSession() => "sdk-" + (++sessions).ToString("D6") + "-" + (Hash(PlayerLoop.Account ?? "") % 100000).ToString("D5");

        static uint Hash(string s) { uint h = 17; foreach (char c in s) h = h * 31 + c; return h; }

        /// <summary>Sends to the object that holds the game's MISDK behaviour (found by its type name).</summary>
        internal static void SendToSdkObject(string method, string arg)
        {
            foreach (var go in PlayerLoop.SceneObjects())
                foreach (var c in go.components)
                    if (c is MonoBehaviour && !c.destroyed && IsSdk(c.GetType()))
                    {
                        go.SendMessage(method, arg, SendMessageOptions.DontRequireReceiver);
                        return;
                    }
            Debug.LogWarning("The phone SDK answered " + method + " but no object holds MISDK.");
        }
        static bool IsSdk(Type t)
        {
            for (; t != null; t = t.BaseType) if (t.Name == "MISDK") return true;
            return false;
        }
    }
}
