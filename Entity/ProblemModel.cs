namespace Entity
{
    /// <summary>
    /// One problem reported on a service job, with how to contact the customer.
    /// </summary>
    public class ProblemModel
    {
        /// <summary>
        /// Date and time of the report, as text.
        /// </summary>
        public string ProblemDateStr { get; set; }

        public IssueContactMethods ContactMethod { get; set; }

        public string ContactMethodText { get; set; }

        public string Tel { get; set; }

        public string Email { get; set; }

        public string Postal { get; set; }

        public string Addr { get; set; }

        public string Addr2 { get; set; }

        public string Addr3 { get; set; }

        public string Addr4 { get; set; }

        public string Comment { get; set; }
    }
}
