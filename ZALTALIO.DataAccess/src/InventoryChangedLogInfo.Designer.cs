using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="InventoryChangedLogInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class InventoryChangedLogInfo : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LogID
        {
            get
            {
                return _LogID;
            }
            set
            {
                if (_LogID != value)
                {
                    OnLogIDChanging(value);
                    ReportPropertyChanging("LogID");
                    _LogID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogID");
                    OnLogIDChanged();
                }
            }
        }
        private global::System.Int32 _LogID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                OnProductIDChanging(value);
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductID");
                OnProductIDChanged();
            }
        }
        private global::System.Int32 _ProductID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SKU
        {
            get
            {
                return _SKU;
            }
            set
            {
                OnSKUChanging(value);
                ReportPropertyChanging("SKU");
                _SKU = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SKU");
                OnSKUChanged();
            }
        }
        private global::System.String _SKU;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OldQuantity
        {
            get
            {
                return _OldQuantity;
            }
            set
            {
                OnOldQuantityChanging(value);
                ReportPropertyChanging("OldQuantity");
                _OldQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OldQuantity");
                OnOldQuantityChanged();
            }
        }
        private global::System.Int32 _OldQuantity;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NewQuantity
        {
            get
            {
                return _NewQuantity;
            }
            set
            {
                OnNewQuantityChanging(value);
                ReportPropertyChanging("NewQuantity");
                _NewQuantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NewQuantity");
                OnNewQuantityChanged();
            }
        }
        private global::System.Int32 _NewQuantity;
    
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ActionType
        {
            get
            {
                return _ActionType;
            }
            set
            {
                OnActionTypeChanging(value);
                ReportPropertyChanging("ActionType");
                _ActionType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActionType");
                OnActionTypeChanged();
            }
        }
        private global::System.Int16 _ActionType;

        #endregion

        #region Partial Methods

        partial void OnLogIDChanging(global::System.Int32 value);
        partial void OnLogIDChanged();
        partial void OnProductIDChanging(global::System.Int32 value);
        partial void OnProductIDChanged();
        partial void OnSKUChanging(global::System.String value);
        partial void OnSKUChanged();
        partial void OnOldQuantityChanging(global::System.Int32 value);
        partial void OnOldQuantityChanged();
        partial void OnNewQuantityChanging(global::System.Int32 value);
        partial void OnNewQuantityChanged();
        partial void OnCreatedDateChanging(global::System.DateTime value);
        partial void OnCreatedDateChanged();
        partial void OnActionTypeChanging(global::System.Int16 value);
        partial void OnActionTypeChanged();

        #endregion

    }

    #endregion
}
