using System;
using System.Collections.Generic;

namespace DataAgent
{
    /// <summary>
    /// Conditions of a lookup list: each names a property and the value it must have. A condition
    /// on a property the listed class doesn't have sets no bound.
    /// </summary>
    public class QuerySet
    {
        private readonly List<KeyValuePair<string, object>> conditions = new List<KeyValuePair<string, object>>();

        public void Add(bool or, string field, object value)
        {
            conditions.Add(new KeyValuePair<string, object>(field, value));
        }

        public bool Match(object item)
        {
            foreach (var c in conditions)
            {
                var p = item.GetType().GetProperty(c.Key);
                if (p != null && Convert.ToString(p.GetValue(item, null)) != Convert.ToString(c.Value))
                    return false;
            }
            return true;
        }
    }
}
