namespace GarlaTo.Util
{
    /// <summary>
    /// Default value is Sale.
    /// </summary>
    public enum CheckType
    {
        Sale,//продажа
        Buy,//расход
        ReturnSale,//возврат продажи
        ReturnBuy//возврат расхода
    }

    public enum CheckCutMode
    {
        Partial,
        Full
    }
}
