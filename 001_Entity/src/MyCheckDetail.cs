namespace Entity
{
    /// <summary>
    /// One goods line of a stocktake. The code reads none of its members.
    /// </summary>
    public class MyCheckDetail
    {

    }
}
