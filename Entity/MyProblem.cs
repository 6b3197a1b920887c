using System;
using System.Collections.Generic;

namespace Entity
{
    /// <summary>
    /// A kind of problem a service job can fix. The problem chart also fills the figures below
    /// Remark.
    /// </summary>
    public class MyProblem
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        public string BigCategory { get; set; }

        public string Category { get; set; }

        public string Description { get; set; }

        public string ControlCase { get; set; }

        public ProblemControlType ControlType { get; set; }

        public decimal DefaultScore { get; set; }

        public string Remark { get; set; }

        public int EventNumber { get; set; }

        public decimal SalesVolume { get; set; }

        public decimal SalesNetvalue { get; set; }

        /// <summary>
        /// The problem's figures split by period.
        /// </summary>
        public List<MyProblem> Lines { get; set; }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }
    }
}
