namespace Entity
{
    /// <summary>
    /// A warehouse goods are kept in.
    /// </summary>
    public class MyWarehouse
    {
        public ulong Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 1 when the warehouse is an empty pallet.
        /// </summary>
        public int IsEmptyPallet { get; set; }

        /// <summary>
        /// 1 when the warehouse is in use.
        /// </summary>
        public int IsEnabled { get; set; }
    }
}
