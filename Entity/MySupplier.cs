namespace Entity
{
    /// <summary>
    /// A supplier goods are bought from.
    /// </summary>
    public class MySupplier
    {
        public ulong Id { get; set; }

        public string No { get; set; }

        public string Name { get; set; }

        public string Remark { get; set; }

        public bool IsInvalid { get; set; }

        public bool Left { get; set; }

        public EntityState State { get; set; }
    }
}
