// Stand-in for the game's login and game servers: HTTP on loopback at the address config.xml
// names. Reads each request as the client's HttpSendMsg writes it (S1.MainBody) and answers a
// DownMessage whose id is the request id, carrying the parts the client reads for it. A GET is a
// download of a resource file (ServerState.ResourceFolder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using S1;

namespace GameServer
{
    public class Reply
    {
        public readonly List<KeyValuePair<int, object>> Parts = new List<KeyValuePair<int, object>>();
        public Reply Add(int id, object part) { Parts.Add(new KeyValuePair<int, object>(id, part)); return this; }
        public Reply Error(int code) => Add(Opcode.SCErrorMessage, new SCErrorMessage { errorCode = code });
    }

    public class GameServerHost : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Thread thread;
        public readonly string Url;
        public readonly ServerState State = new ServerState();

        public GameServerHost(string url)
        {
            Url = url.EndsWith("/") ? url : url + "/";
            State.ServerUrl = Url;
            listener.Prefixes.Add(Url);
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true, Name = "GameServer" };
            thread.Start();
        }

        /// <summary>The address in SolriRix/Assets/StreamingAssets/config.xml.</summary>
        public static string ConfiguredUrl(string projectRoot)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(projectRoot, "SolriRix", "Assets", "StreamingAssets", "config.xml"));
            return doc.SelectSingleNode("/config/NetPath").InnerText.Trim();
        }

        void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                try
                {
                    var body = new MemoryStream();
                    ctx.Request.InputStream.CopyTo(body);
                    byte[] answer = ctx.Request.HttpMethod == "GET" ? ResourceFile(ctx.Request.Url) : Handle(body.ToArray());
                    if (answer == null) ctx.Response.StatusCode = 404;
                    else
                    {
                        ctx.Response.ContentType = "application/octet-stream";
                        ctx.Response.ContentLength64 = answer.Length;
                        ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("GameServer: " + e);
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.Close();
            }
        }

        /// <summary>A GET of a resource file: the file of ServerState.ResourceFolder named by the url's last segment (null: none).</summary>
        byte[] ResourceFile(Uri url)
        {
            string folder = State.ResourceFolder, name = Path.GetFileName(Uri.UnescapeDataString(url.AbsolutePath));
            return folder != null && name.Length > 0 && File.Exists(Path.Combine(folder, name)) ? File.ReadAllBytes(Path.Combine(folder, name)) : null;
        }

        public byte[] Handle(byte[] request)
        {
            MainBody main = Opcode.Deserialize<MainBody>(new MemoryStream(request));
            Reply reply;
            lock (State) reply = State.Apply(main);
            var down = new DownMessage { id = main.msgId, order = main.order };
            foreach (var part in reply.Parts)
            {
                down.dataId.Add(part.Key);
                down.data.Add(Serialize(part.Value));
            }
            return Serialize(down);
        }

        public static byte[] Serialize(object o)
        {
            using (var m = new MemoryStream()) { Opcode.Serialize(m, o); return m.ToArray(); }
        }

        public static T Read<T>(byte[] bytes) where T : class => Opcode.Deserialize<T>(new MemoryStream(bytes ?? new byte[0]));

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
