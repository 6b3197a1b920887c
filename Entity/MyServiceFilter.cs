using System;
using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// Search conditions for service jobs; a null value sets no condition.
    /// </summary>
    public class MyServiceFilter : MyService
    {
        public ulong? CustomerID { get; set; }

        public string ProblemName { get; set; }

        public IList<ulong> ModelIDs { get; set; }

        public DateTime? BeginDate { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
