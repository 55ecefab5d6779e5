namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// Codes of the order sources (OrderSourceInfo.Code).
    /// </summary>
    public class OrderSourceCode
    {
        public const string EBay = "eBay";
    }
}
