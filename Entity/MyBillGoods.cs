namespace Entity
{
    /// <summary>
    /// One goods line of a bill.
    /// </summary>
    public class MyBillGoods
    {
        public MyBill MyBill { get; set; }
    }
}
