namespace Entity
{
    /// <summary>
    /// A record of goods taken back.
    /// </summary>
    public class MyRecycle
    {
        public ulong Id { get; set; }

        public string Memo { get; set; }

        public MyPayType PayType { get; set; }
    }
}
