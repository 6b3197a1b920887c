namespace Entity
{
    /// <summary>
    /// Display settings of a grid column. The code reads none of its members.
    /// </summary>
    public class MyDataGridViewColumnConfig
    {

    }
}
