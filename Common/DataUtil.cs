using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Replies of the data agents: getDataOK hands a reply on, or throws its error.
    /// </summary>
    public static class DataUtil
    {
        public class ReturnDataSourceList<T>
        {
            public List<T> DataSource { get; set; } = new List<T>();

            /// <summary>
            /// Null when the call succeeded.
            /// </summary>
            public string Error { get; set; }
        }

        public static ReturnDataSourceList<T> getDataOK<T>(ReturnDataSourceList<T> reply)
        {
            if (reply.Error != null)
                throw new Exception(reply.Error);
            return reply;
        }
    }
}
