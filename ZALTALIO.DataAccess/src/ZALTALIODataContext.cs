/*
 * Entity Framework ObjectContext over the ZALTALIOEntities container, with one entity set per
 * type: attributes, countries, exchange rates, orders and their details, order sources, shipping
 * labels and methods, shops and sync logs. Each AddTo method queues a new entity under its set
 * name. Each property creates that set's ObjectSet on first read and reuses it afterwards, so both
 * paths address the same set within one context instance. Queued additions reach the database only
 * when SaveChanges is called on the context.
 */
namespace ZALTALIO.DataAccess
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class ZALTALIODataContext : ObjectContext
    {
        /// <summary>
        /// Backing fields for the set properties. Each stays null until its property is first read,
        /// then keeps that ObjectSet for the life of the context.
        /// </summary>
        private ObjectSet<AttributeExtendedInfo> _AttributeExtendedInfos;
        private ObjectSet<CountryInfo> _CountryInfos;
        private ObjectSet<ExchangeRateInfo> _ExchangeRateInfos;
        private ObjectSet<OrderDetailInfo> _OrderDetailInfos;
        private ObjectSet<OrderInfo> _OrderInfos;
        private ObjectSet<OrderSourceInfo> _OrderSourceInfos;
        private ObjectSet<ShippingLabelTemplateInfo> _ShippingLabelTemplateInfos;
        private ObjectSet<ShippingMethodInfo> _ShippingMethodInfos;
        private ObjectSet<ShopInfo> _ShopInfos;
        private ObjectSet<SyncLogInfo> _SyncLogInfos;

        /// <summary>
        /// The connection string goes straight to ObjectContext, and ZALTALIOEntities is the
        /// default container in which the unqualified set names below are resolved.
        /// </summary>
        public ZALTALIODataContext(string connectionString) : base(connectionString, "ZALTALIOEntities")
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToAttributeExtendedInfos(AttributeExtendedInfo attributeExtendedInfo)
        {
            // AddObject puts the entity in the Added state, and it is inserted on the next
            // SaveChanges. The set name must match the one used by AttributeExtendedInfos.
            base.AddObject("AttributeExtendedInfo", attributeExtendedInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToCountryInfos(CountryInfo countryInfo)
        {
            // The set name is singular, CountryInfo, unlike the method name, and matches
            // CountryInfos.
            base.AddObject("CountryInfo", countryInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToExchangeRateInfos(ExchangeRateInfo exchangeRateInfo)
        {
            // Nothing is written to the database until SaveChanges runs on this context.
            base.AddObject("ExchangeRateInfo", exchangeRateInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToOrderDetailInfos(OrderDetailInfo orderDetailInfo)
        {
            // Uses the OrderDetailInfo set, the same one read through OrderDetailInfos.
            base.AddObject("OrderDetailInfo", orderDetailInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToOrderInfos(OrderInfo orderInfo)
        {
            // Queued orders are visible to this context's change tracking before they are saved.
            base.AddObject("OrderInfo", orderInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToOrderSourceInfos(OrderSourceInfo orderSourceInfo)
        {
            // A set name that doesn't exist in the container makes AddObject throw.
            base.AddObject("OrderSourceInfo", orderSourceInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToShippingLabelTemplateInfos(ShippingLabelTemplateInfo shippingLabelTemplateInfo)
        {
            // Queues into the ShippingLabelTemplateInfo set, matching ShippingLabelTemplateInfos.
            base.AddObject("ShippingLabelTemplateInfo", shippingLabelTemplateInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToShippingMethodInfos(ShippingMethodInfo shippingMethodInfo)
        {
            // Same pattern: the literal set name ties this method to ShippingMethodInfos.
            base.AddObject("ShippingMethodInfo", shippingMethodInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToShopInfos(ShopInfo shopInfo)
        {
            // Adds to the ShopInfo set exposed by ShopInfos.
            base.AddObject("ShopInfo", shopInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToSyncLogInfos(SyncLogInfo syncLogInfo)
        {
            // Sync log entries are queued like every other entity and saved only together with
            // SaveChanges.
            base.AddObject("SyncLogInfo", syncLogInfo);
        }

        public ObjectSet<AttributeExtendedInfo> AttributeExtendedInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Created on first access; every later read returns the same ObjectSet instance.
                if (this._AttributeExtendedInfos == null)
                {
                    this._AttributeExtendedInfos = base.CreateObjectSet<AttributeExtendedInfo>("AttributeExtendedInfo");
                }
                return this._AttributeExtendedInfos;
            }
        }

        public ObjectSet<CountryInfo> CountryInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The name given to CreateObjectSet must be the same set name that
                // AddToCountryInfos uses.
                if (this._CountryInfos == null)
                {
                    this._CountryInfos = base.CreateObjectSet<CountryInfo>("CountryInfo");
                }
                return this._CountryInfos;
            }
        }

        public ObjectSet<ExchangeRateInfo> ExchangeRateInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Lazy creation means a context that never reads exchange rates never builds this
                // set.
                if (this._ExchangeRateInfos == null)
                {
                    this._ExchangeRateInfos = base.CreateObjectSet<ExchangeRateInfo>("ExchangeRateInfo");
                }
                return this._ExchangeRateInfos;
            }
        }

        public ObjectSet<OrderDetailInfo> OrderDetailInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Queries through this set run against the connection given to the constructor.
                if (this._OrderDetailInfos == null)
                {
                    this._OrderDetailInfos = base.CreateObjectSet<OrderDetailInfo>("OrderDetailInfo");
                }
                return this._OrderDetailInfos;
            }
        }

        public ObjectSet<OrderInfo> OrderInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the cached set once the field is filled; the null check is the only
                // guard.
                if (this._OrderInfos == null)
                {
                    this._OrderInfos = base.CreateObjectSet<OrderInfo>("OrderInfo");
                }
                return this._OrderInfos;
            }
        }

        public ObjectSet<OrderSourceInfo> OrderSourceInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._OrderSourceInfos == null)
                {
                    // Same lazy pattern, keyed by the OrderSourceInfo set name.
                    this._OrderSourceInfos = base.CreateObjectSet<OrderSourceInfo>("OrderSourceInfo");
                }
                return this._OrderSourceInfos;
            }
        }

        public ObjectSet<ShippingLabelTemplateInfo> ShippingLabelTemplateInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._ShippingLabelTemplateInfos == null)
                {
                    // The set name repeats the type name, as in AddToShippingLabelTemplateInfos.
                    this._ShippingLabelTemplateInfos = base.CreateObjectSet<ShippingLabelTemplateInfo>("ShippingLabelTemplateInfo");
                }
                return this._ShippingLabelTemplateInfos;
            }
        }

        public ObjectSet<ShippingMethodInfo> ShippingMethodInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._ShippingMethodInfos == null)
                {
                    // Built once per context; a new context builds its own set.
                    this._ShippingMethodInfos = base.CreateObjectSet<ShippingMethodInfo>("ShippingMethodInfo");
                }
                return this._ShippingMethodInfos;
            }
        }

        public ObjectSet<ShopInfo> ShopInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._ShopInfos == null)
                {
                    // Entities added through AddToShopInfos are tracked by this same context.
                    this._ShopInfos = base.CreateObjectSet<ShopInfo>("ShopInfo");
                }
                return this._ShopInfos;
            }
        }

        public ObjectSet<SyncLogInfo> SyncLogInfos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._SyncLogInfos == null)
                {
                    // Last of the lazily created sets, following the same null-check-then-create
                    // pattern.
                    this._SyncLogInfos = base.CreateObjectSet<SyncLogInfo>("SyncLogInfo");
                }
                return this._SyncLogInfos;
            }
        }
    }
}
