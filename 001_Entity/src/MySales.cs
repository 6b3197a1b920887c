namespace Entity
{
    /// <summary>
    /// A sales slip. The code reads none of its members.
    /// </summary>
    public class MySales
    {

    }
}
