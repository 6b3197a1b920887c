namespace Entity
{
    /// <summary>
    /// Search conditions for stock reject bills.
    /// </summary>
    public class MyStockRejectFilter : MyStockReject
    {

    }
}
