namespace Entity
{
    /// <summary>
    /// A goods category picked in a stock filter. The code reads none of its members.
    /// </summary>
    public class MyGoodsCategoryItem
    {

    }
}
