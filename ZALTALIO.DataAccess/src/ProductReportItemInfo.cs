namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// Quantity sold of one SKU, with the catalog's product of that SKU (null when it has none).
    /// </summary>
    public class ProductReportItemInfo
    {
        public string SKU { get; set; }
        public int Sold { get; set; }
        public ProductInfo ProductInfo { get; set; }
    }
}
