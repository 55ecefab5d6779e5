using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="OrderInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OrderInfo : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                if (_OrderID != value)
                {
                    OnOrderIDChanging(value);
                    ReportPropertyChanging("OrderID");
                    _OrderID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OrderID");
                    OnOrderIDChanged();
                }
            }
        }
        private global::System.Int32 _OrderID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OrderCode
        {
            get
            {
                return _OrderCode;
            }
            set
            {
                OnOrderCodeChanging(value);
                ReportPropertyChanging("OrderCode");
                _OrderCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OrderCode");
                OnOrderCodeChanged();
            }
        }
        private global::System.String _OrderCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SIPOrderID
        {
            get
            {
                return _SIPOrderID;
            }
            set
            {
                OnSIPOrderIDChanging(value);
                ReportPropertyChanging("SIPOrderID");
                _SIPOrderID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SIPOrderID");
                OnSIPOrderIDChanged();
            }
        }
        private global::System.String _SIPOrderID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OrderSourceID
        {
            get
            {
                return _OrderSourceID;
            }
            set
            {
                OnOrderSourceIDChanging(value);
                ReportPropertyChanging("OrderSourceID");
                _OrderSourceID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderSourceID");
                OnOrderSourceIDChanged();
            }
        }
        private global::System.Int32 _OrderSourceID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ShopID
        {
            get
            {
                return _ShopID;
            }
            set
            {
                OnShopIDChanging(value);
                ReportPropertyChanging("ShopID");
                _ShopID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShopID");
                OnShopIDChanged();
            }
        }
        private global::System.Int32 _ShopID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ShippingMethodID
        {
            get
            {
                return _ShippingMethodID;
            }
            set
            {
                OnShippingMethodIDChanging(value);
                ReportPropertyChanging("ShippingMethodID");
                _ShippingMethodID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShippingMethodID");
                OnShippingMethodIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ShippingMethodID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                OnEmailChanging(value);
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
                OnEmailChanged();
            }
        }
        private global::System.String _Email;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal TotalPrice
        {
            get
            {
                return _TotalPrice;
            }
            set
            {
                OnTotalPriceChanging(value);
                ReportPropertyChanging("TotalPrice");
                _TotalPrice = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalPrice");
                OnTotalPriceChanged();
            }
        }
        private global::System.Decimal _TotalPrice;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                OnQuantityChanging(value);
                ReportPropertyChanging("Quantity");
                _Quantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Quantity");
                OnQuantityChanged();
            }
        }
        private global::System.Int32 _Quantity;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ProductCost
        {
            get
            {
                return _ProductCost;
            }
            set
            {
                OnProductCostChanging(value);
                ReportPropertyChanging("ProductCost");
                _ProductCost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductCost");
                OnProductCostChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _ProductCost;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                OnCreatedDateChanging(value);
                ReportPropertyChanging("CreatedDate");
                _CreatedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreatedDate");
                OnCreatedDateChanged();
            }
        }
        private global::System.DateTime _CreatedDate;

        #endregion

        #region Partial Methods

        partial void OnOrderIDChanging(global::System.Int32 value);
        partial void OnOrderIDChanged();
        partial void OnOrderCodeChanging(global::System.String value);
        partial void OnOrderCodeChanged();
        partial void OnSIPOrderIDChanging(global::System.String value);
        partial void OnSIPOrderIDChanged();
        partial void OnOrderSourceIDChanging(global::System.Int32 value);
        partial void OnOrderSourceIDChanged();
        partial void OnShopIDChanging(global::System.Int32 value);
        partial void OnShopIDChanged();
        partial void OnShippingMethodIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnShippingMethodIDChanged();
        partial void OnEmailChanging(global::System.String value);
        partial void OnEmailChanged();
        partial void OnTotalPriceChanging(global::System.Decimal value);
        partial void OnTotalPriceChanged();
        partial void OnQuantityChanging(global::System.Int32 value);
        partial void OnQuantityChanged();
        partial void OnProductCostChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnProductCostChanged();
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();

        #endregion

    }

    #endregion
}
