/*
 * Part of the stand-in server: the problem action. Add and Update store the problem and answer it,
 * Delete removes it, and GetCategory answers the categories under a big category.
 */
using System;
using System.Linq;
using DataAgent;
using Entity;
using Newtonsoft.Json;

namespace AgentServer
{
    /// <summary>
    /// The problems (quality issues) kept in the shop's database.
    /// </summary>
    public static class ProblemAction
    {
        public static object Handle(string verb, string json)
        {
            var store = new Store();
            switch (verb)
            {
                case "Add":
                case "Update":
                    return store.Save(JsonConvert.DeserializeObject<MyProblem>(json));
                case "Delete":
                    var id = Convert.ToUInt64(JsonConvert.DeserializeObject<object[]>(json)[0]);
                    return store.Delete<MyProblem>(id);
                case "GetCategory":
                    var big = JsonConvert.DeserializeObject<MyProblem>(json).BigCategory;
                    return store.List<MyProblem>(p => p.BigCategory == big).Select(p => p.Category).Distinct()
                        .Select(c => new MyProblem { BigCategory = big, Category = c }).ToArray();
            }
            throw new NotSupportedException(verb);
        }
    }
}
