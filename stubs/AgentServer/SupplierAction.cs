/*
 * Part of the stand-in server: the supplier action. Add and Update store the supplier and answer
 * it, Delete removes the suppliers of the given ids and answers how many went, and
 * RetrieveCollection answers the suppliers matching the filter (all when there is none).
 */
using System;
using System.Linq;
using DataAgent;
using Entity;
using Newtonsoft.Json;

namespace AgentServer
{
    public static class SupplierAction
    {
        public static object Handle(string verb, string json)
        {
            var store = new Store();
            switch (verb)
            {
                case "Add":
                case "Update":
                    return store.Save(JsonConvert.DeserializeObject<MySupplier>(json));
                case "Delete":
                    return JsonConvert.DeserializeObject<ulong[]>(json).Sum(id => store.Delete<MySupplier>(id));
                case "RetrieveCollection":
                    var f = string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<MySupplierFilter>(json);
                    return store.List<MySupplier>(s => f == null ||
                        (Has(s.No, f.No) && Has(s.Name, f.Name) &&
                         (string.IsNullOrEmpty(f.Keyword) || Has(s.No, f.Keyword) || Has(s.Name, f.Keyword) || Has(s.Remark, f.Keyword)))).ToArray();
                default:
                    throw new NotSupportedException(verb);
            }
        }

        private static bool Has(string value, string part)
        {
            return string.IsNullOrEmpty(part) || (value ?? "").Contains(part);
        }
    }
}
