namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// The databases, named by the connection strings of the program's .config.
    /// </summary>
    public class DataConfig
    {
        public static string MainDBConnectionString
        {
            get { return "name=MainDB"; }
        }

        public static string CatalogDBConnectionString
        {
            get { return "name=CatalogDB"; }
        }
    }
}
