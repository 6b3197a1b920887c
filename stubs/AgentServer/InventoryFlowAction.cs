/*
 * Part of the stand-in server: the inventory flow action. GetAll answers the flows of the filter's
 * source number (any when it has none) made between its start and end time.
 */
using System;
using DataAgent;
using Entity;
using Newtonsoft.Json;

namespace AgentServer
{
    public static class InventoryFlowAction
    {
        public static object Handle(string verb, string json)
        {
            switch (verb)
            {
                case "GetAll":
                    var f = JsonConvert.DeserializeObject<MyInventoryFlowFiler>(json);
                    return new Store().List<MyInventoryFlow>(i =>
                        (string.IsNullOrEmpty(f.SourceSeedNo) || i.SourceSeedNo == f.SourceSeedNo) &&
                        i.CreateTime >= f.StartTime && i.CreateTime <= f.EndTime).ToArray();
                default:
                    throw new NotSupportedException(verb);
            }
        }
    }
}
