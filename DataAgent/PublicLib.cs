using System;
using Newtonsoft.Json;

namespace DataAgent
{
    public class PublicLib
    {
        public static readonly PublicLib Instance = new PublicLib();

        /// <summary>
        /// Prepares a form of the given type before it is shown (nothing to do here).
        /// </summary>
        public void PGPrepare(System.Type type, System.Windows.Forms.Form form)
        {
        }

        /// <summary>
        /// The number in the text, 0 when it holds none.
        /// </summary>
        public static decimal ToDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : 0;
        }

        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        /// <summary>
        /// Reads a server reply; a reply that is no R&lt;T&gt; gives a failed one carrying the text.
        /// </summary>
        public static R<T> FromJson<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<R<T>>(json) ?? new R<T> { Error = "空的回复" };
            }
            catch (Exception ex)
            {
                return new R<T> { Error = ex.Message, Description = json };
            }
        }
    }
}
