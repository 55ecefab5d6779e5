using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="ShippingMethodInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ShippingMethodInfo : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ShippingMethodID
        {
            get
            {
                return _ShippingMethodID;
            }
            set
            {
                if (_ShippingMethodID != value)
                {
                    OnShippingMethodIDChanging(value);
                    ReportPropertyChanging("ShippingMethodID");
                    _ShippingMethodID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ShippingMethodID");
                    OnShippingMethodIDChanged();
                }
            }
        }
        private global::System.Int32 _ShippingMethodID;

        #endregion

        #region Partial Methods

        partial void OnShippingMethodIDChanging(global::System.Int32 value);
        partial void OnShippingMethodIDChanged();

        #endregion

    }

    #endregion
}
