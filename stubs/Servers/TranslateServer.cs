// Stand-in for the web translation service the chat's translate button calls, on 127.0.0.1; it translates nothing, see README.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;

namespace Servers
{
    /// <summary>
    /// GET /language/translate/v2?q=TEXT&amp;target=LANG answers as the service does
    /// ({"data":{"translations":[{"translatedText":...}]}}), its text the one sent, marked with the target language: "[fr] TEXT".
    /// </summary>
    public class TranslateServer
    {
        private HttpListener _m_listener;

        public string baseUrl { get; private set; }

        public void Start()
        {
            using (Socket free = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                free.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                baseUrl = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndPoint).Port;
            }
            _m_listener = new HttpListener();
            _m_listener.Prefixes.Add(baseUrl + "/");
            _m_listener.Start();
            _m_listener.BeginGetContext(_onRequest, _m_listener);
        }

        private static void _onRequest(IAsyncResult _result)
        {
            HttpListener listener = (HttpListener)_result.AsyncState;
            HttpListenerContext ctx;
            try
            {
                ctx = listener.EndGetContext(_result);
                listener.BeginGetContext(_onRequest, listener);
            }
            catch (Exception)
            {
                return;
            }
            string q = ctx.Request.QueryString["q"];
            try
            {
                if (ctx.Request.Url.AbsolutePath != "/language/translate/v2" || string.IsNullOrEmpty(q))
                {
                    ctx.Response.StatusCode = 400;
                }
                else
                {
                    // Only one translation ever comes back: several q parameters reach this code
                    // joined by commas from the query collection and return as one text, where the
                    // service answers with one translation for each q.
                    JsonObject translation = new JsonObject { ["translatedText"] = "[" + ctx.Request.QueryString["target"] + "] " + q };
                    JsonObject data = new JsonObject { ["translations"] = new JsonArray(translation) };
                    byte[] body = Encoding.UTF8.GetBytes(new JsonObject { ["data"] = data }.ToJsonString());
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                }
                ctx.Response.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("TranslateServer: " + e.Message);
            }
        }
    }
}
