namespace Entity
{
    /// <summary>
    /// A detail line that takes goods out of a warehouse.
    /// </summary>
    public interface IBaseDetail_Out : IBaseDetail
    {
        decimal Cost { get; set; }

        string WantSource { get; set; }
    }
}
