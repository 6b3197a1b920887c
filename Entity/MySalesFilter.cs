namespace Entity
{
    /// <summary>
    /// Search conditions for sales slips.
    /// </summary>
    public class MySalesFilter : MySales
    {
        public int PageSize { get; set; }

        public RecordStatus? RecordStatus { get; set; }

        /// <summary>
        /// Id of the user the slips belong to.
        /// </summary>
        public ulong SubID { get; set; }
    }
}
