namespace Entity
{
    /// <summary>
    /// Search conditions for stocktake records.
    /// </summary>
    public class MyCheckFilter : MyCheck
    {

    }
}
