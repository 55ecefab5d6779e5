using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="AttributeExtendedInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AttributeExtendedInfo : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AttributeExtendedID
        {
            get
            {
                return _AttributeExtendedID;
            }
            set
            {
                if (_AttributeExtendedID != value)
                {
                    OnAttributeExtendedIDChanging(value);
                    ReportPropertyChanging("AttributeExtendedID");
                    _AttributeExtendedID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AttributeExtendedID");
                    OnAttributeExtendedIDChanged();
                }
            }
        }
        private global::System.Int32 _AttributeExtendedID;

        #endregion

        #region Partial Methods

        partial void OnAttributeExtendedIDChanging(global::System.Int32 value);
        partial void OnAttributeExtendedIDChanged();

        #endregion

    }

    #endregion
}
