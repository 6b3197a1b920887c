namespace Entity
{
    /// <summary>
    /// Whether a service job is under warranty (内保) or not (保外).
    /// </summary>
    public enum ServiceMode
    {
        内保,
        保外
    }
}
