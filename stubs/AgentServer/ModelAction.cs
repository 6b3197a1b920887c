/*
 * Part of the stand-in server: the model action. Add and Update store the model and answer it,
 * Delete removes the models of the given ids and answers how many went.
 */
using System;
using System.Linq;
using DataAgent;
using Entity;
using Newtonsoft.Json;

namespace AgentServer
{
    public static class ModelAction
    {
        public static object Handle(string verb, string json)
        {
            var store = new Store();
            switch (verb)
            {
                case "Add":
                case "Update":
                    return store.Save(JsonConvert.DeserializeObject<MyModel>(json));
                case "Delete":
                    return JsonConvert.DeserializeObject<ulong[]>(json).Sum(id => store.Delete<MyModel>(id));
                default:
                    throw new NotSupportedException(verb);
            }
        }
    }
}
