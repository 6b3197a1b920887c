namespace Entity
{
    /// <summary>
    /// One goods line of a stocktake: the goods and the counted quantity.
    /// </summary>
    public class MyCheckDetail
    {
        public string GoodsName { get; set; }

        public decimal Count { get; set; }

    }
}
