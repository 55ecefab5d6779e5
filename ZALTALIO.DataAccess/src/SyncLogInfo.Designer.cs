using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="SyncLogInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SyncLogInfo : EntityObject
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

        #endregion

        #region Partial Methods

        partial void OnLogIDChanging(global::System.Int32 value);
        partial void OnLogIDChanged();
        partial void OnShopIDChanging(global::System.Int32 value);
        partial void OnShopIDChanged();

        #endregion

    }

    #endregion
}
