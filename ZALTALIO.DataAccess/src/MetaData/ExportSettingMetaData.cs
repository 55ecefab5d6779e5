/*
 * Enums choosing the export file format and each row's source: order or order item.
 */
namespace ZALTALIO.DataAccess.MetaData
{
    public enum ExportFileType
    {
        Excel,
        TabDelimitedText
    }

    public enum RowDataSourceType
    {
        Order,
        OrderItem
    }
}
