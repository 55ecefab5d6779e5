namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// Quantity to pick of one SKU.
    /// </summary>
    public class PickingListItemInfo
    {
        public string SKU { get; set; }
        public int Quantity { get; set; }
    }
}
