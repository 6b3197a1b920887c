namespace Entity
{
    /// <summary>
    /// A unit goods are counted in, with its rate to the base unit.
    /// </summary>
    public class MyGoodsUnit
    {
        public ulong Id { get; set; }

        public ulong GoodsId { get; set; }

        public ulong UnitId { get; set; }

        public string Unit1 { get; set; }

        public decimal Gross { get; set; }

        public decimal Rate { get; set; }
    }
}
