using System.Collections.Generic;
using Entity;

namespace DataAgent
{
    /// <summary>
    /// Basic lists of the shop read from its database.
    /// </summary>
    public static class BasicInfo
    {
        public static List<MyPayType> PayTypes
        {
            get { return new Store().List<MyPayType>(); }
        }
    }
}
