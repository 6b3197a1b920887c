/*
 * Stand-in for the product's server: a small HttpListener
 * serving exactly the actions and verbs that the client posts, doing the real work on the shop's
 * database through DataAgent. A request is POST /{action}/{verb} with a JSON body; the reply
 * is an R<T> as JSON.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using DataAgent;

namespace AgentServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();

        public Server(int port)
        {
            listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private static void Answer(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            var reply = Handle(parts[0], parts.Length > 1 ? parts[1] : "", body);
            var bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public static string Handle(string action, string verb, string json)
        {
            // Each action is a class of this namespace named as the action, whose static
            // Handle(verb, json) answers the reply's value; an unknown verb raises NotSupportedException.
            var handler = Type.GetType("AgentServer." + action)?.GetMethod("Handle");
            if (handler == null)
                return PublicLib.ToJson(new R<object> { Success = false, Error = "未知的操作：" + action });
            try
            {
                return PublicLib.ToJson(new R<object> { Success = true, Value = handler.Invoke(null, new object[] { verb, json }) });
            }
            catch (Exception ex)
            {
                if (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                return PublicLib.ToJson(new R<object> { Success = false, Error = ex.Message, Description = action + "/" + verb });
            }
        }
    }
}
