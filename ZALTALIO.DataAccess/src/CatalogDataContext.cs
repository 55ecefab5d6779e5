namespace ZALTALIO.DataAccess
{
    using System.Data.Entity.Core.Objects;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Entity Framework object context over the catalog store: products, their categories and the
    /// inventory change log. It shares the model of ZALTALIODataContext.
    /// </summary>
    public class CatalogDataContext : ObjectContext
    {
        private ObjectSet<InventoryChangedLogInfo> _InventoryChangedLogInfos;
        private ObjectSet<ProductCategoryInfo> _ProductCategoryInfos;
        private ObjectSet<ProductInfo> _ProductInfos;

        /// <summary>
        /// The second argument is the entity container name and must match the model's container.
        /// The connection string is passed as given, such as "name=CatalogDB".
        /// </summary>
        public CatalogDataContext(string connectionString) : base(connectionString, "ZALTALIOEntities")
        {
        }

        public ObjectSet<InventoryChangedLogInfo> InventoryChangedLogInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._InventoryChangedLogInfos == null)
                {
                    // The set is built on first read and reused for the life of this context. The
                    // string must match the entity set name in the model.
                    this._InventoryChangedLogInfos = base.CreateObjectSet<InventoryChangedLogInfo>("InventoryChangedLogInfo");
                }
                return this._InventoryChangedLogInfos;
            }
        }

        public ObjectSet<ProductCategoryInfo> ProductCategoryInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._ProductCategoryInfos == null)
                {
                    this._ProductCategoryInfos = base.CreateObjectSet<ProductCategoryInfo>("ProductCategoryInfo");
                }
                return this._ProductCategoryInfos;
            }
        }

        public ObjectSet<ProductInfo> ProductInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._ProductInfos == null)
                {
                    this._ProductInfos = base.CreateObjectSet<ProductInfo>("ProductInfo");
                }
                return this._ProductInfos;
            }
        }
    }
}
