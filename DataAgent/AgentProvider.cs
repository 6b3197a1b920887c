using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// The client of the server: posts a JSON body to http://{ServerAddress}:{ServerPort}/{action}/{verb}
    /// and hands back the reply text, an R&lt;T&gt; read by PublicLib.FromJson.
    /// </summary>
    public class AgentProvider
    {
        public static readonly AgentProvider Instance = new AgentProvider();

        public string ServerAddress = "localhost";
        public int ServerPort = 2567;

        /// <summary>
        /// 登录的用户
        /// </summary>
        public MyUser CurrentUser { get; set; }

        /// <summary>
        /// 可用的付款方式
        /// </summary>
        public List<MyPayType> ValidAppPayTypes
        {
            get { return BasicInfo.PayTypes; }
        }

        /// <summary>
        /// 可用的服务项目
        /// </summary>
        public List<MyServerItem> ValidAppServers
        {
            get { return new Store().List<MyServerItem>(); }
        }

        /// <summary>
        /// The suppliers in use (not marked invalid), from the server.
        /// </summary>
        public MySupplier[] ValidSuppliers
        {
            get
            {
                var r = PublicLib.FromJson<MySupplier[]>(PostJson("SupplierAction", "RetrieveCollection", null));
                return r.Success ? r.Value.Where(s => !s.IsInvalid).ToArray() : new MySupplier[0];
            }
        }

        public string Post(string action, string verb, object obj)
        {
            return PostJson(action, verb, PublicLib.ToJson(obj));
        }

        public string PostJson(string action, string verb, string json)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                return client.UploadString("http://" + ServerAddress + ":" + ServerPort + "/" + action + "/" + verb, json ?? "");
            }
        }
    }

    /// <summary>
    /// The server's reply.
    /// </summary>
    public class R<T>
    {
        public bool Success { get; set; }
        public string Error { get; set; }
        public string Description { get; set; }
        public T Value { get; set; }
    }
}
