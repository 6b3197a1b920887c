namespace Entity
{
    /// <summary>
    /// Stage of a service bill.
    /// </summary>
    public enum ServiceBillStatus
    {
        Greated,
        Dispatch,
        Repairs,
        Complete,
        Finished,
        Cancel
    }
}
