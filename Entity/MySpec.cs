namespace Entity
{
    /// <summary>
    /// A spec picked with tags. The code reads none of its members.
    /// </summary>
    public class MySpec
    {

    }
}
