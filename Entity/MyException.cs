namespace Entity
{
    /// <summary>
    /// Collects the problems met while goods stock is read. The code reads none of its members.
    /// </summary>
    public class MyException
    {

    }
}
