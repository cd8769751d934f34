namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// Which goods the order shows: those without offers, those with offers, those ordered.
    /// </summary>
    public enum FilterMode
    {
        NotSupplied,
        Supplied,
        Ordered
    }
}
