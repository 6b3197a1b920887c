namespace Entity
{
    /// <summary>
    /// A record of goods taken back. The code reads none of its members.
    /// </summary>
    public class MyRecycle
    {

    }
}
