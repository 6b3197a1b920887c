namespace Entity
{
    /// <summary>
    /// A company a journal is booked against. The code reads none of its members.
    /// </summary>
    public class MyCompany
    {

    }
}
