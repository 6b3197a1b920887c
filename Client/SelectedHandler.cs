namespace Client
{
    /// <summary>
    /// Tells the opener of a unit list which unit was chosen.
    /// </summary>
    public delegate void SelectedHandler(Entity.MyGoodsUnit unit);
}
