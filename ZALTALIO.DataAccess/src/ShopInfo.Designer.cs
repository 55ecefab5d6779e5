using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="ShopInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ShopInfo : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ShopID
        {
            get
            {
                return _ShopID;
            }
            set
            {
                if (_ShopID != value)
                {
                    OnShopIDChanging(value);
                    ReportPropertyChanging("ShopID");
                    _ShopID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ShopID");
                    OnShopIDChanged();
                }
            }
        }
        private global::System.Int32 _ShopID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShopCode
        {
            get
            {
                return _ShopCode;
            }
            set
            {
                OnShopCodeChanging(value);
                ReportPropertyChanging("ShopCode");
                _ShopCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShopCode");
                OnShopCodeChanged();
            }
        }
        private global::System.String _ShopCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ShopName
        {
            get
            {
                return _ShopName;
            }
            set
            {
                OnShopNameChanging(value);
                ReportPropertyChanging("ShopName");
                _ShopName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShopName");
                OnShopNameChanged();
            }
        }
        private global::System.String _ShopName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                OnPasswordChanging(value);
                ReportPropertyChanging("Password");
                _Password = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Password");
                OnPasswordChanged();
            }
        }
        private global::System.String _Password;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                OnRemarkChanging(value);
                ReportPropertyChanging("Remark");
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
                OnRemarkChanged();
            }
        }
        private global::System.String _Remark;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                OnEnabledChanging(value);
                ReportPropertyChanging("Enabled");
                _Enabled = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Enabled");
                OnEnabledChanged();
            }
        }
        private global::System.Boolean _Enabled;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Token
        {
            get
            {
                return _Token;
            }
            set
            {
                OnTokenChanging(value);
                ReportPropertyChanging("Token");
                _Token = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Token");
                OnTokenChanged();
            }
        }
        private global::System.String _Token;
    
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> TokenHardExpirationTime
        {
            get
            {
                return _TokenHardExpirationTime;
            }
            set
            {
                OnTokenHardExpirationTimeChanging(value);
                ReportPropertyChanging("TokenHardExpirationTime");
                _TokenHardExpirationTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TokenHardExpirationTime");
                OnTokenHardExpirationTimeChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _TokenHardExpirationTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeveloperPassword
        {
            get
            {
                return _DeveloperPassword;
            }
            set
            {
                OnDeveloperPasswordChanging(value);
                ReportPropertyChanging("DeveloperPassword");
                _DeveloperPassword = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DeveloperPassword");
                OnDeveloperPasswordChanged();
            }
        }
        private global::System.String _DeveloperPassword;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DeveloperLoginName
        {
            get
            {
                return _DeveloperLoginName;
            }
            set
            {
                OnDeveloperLoginNameChanging(value);
                ReportPropertyChanging("DeveloperLoginName");
                _DeveloperLoginName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DeveloperLoginName");
                OnDeveloperLoginNameChanged();
            }
        }
        private global::System.String _DeveloperLoginName;

        #endregion

        #region Partial Methods

        partial void OnShopIDChanging(global::System.Int32 value);
        partial void OnShopIDChanged();
        partial void OnShopCodeChanging(global::System.String value);
        partial void OnShopCodeChanged();
        partial void OnShopNameChanging(global::System.String value);
        partial void OnShopNameChanged();
        partial void OnPasswordChanging(global::System.String value);
        partial void OnPasswordChanged();
        partial void OnRemarkChanging(global::System.String value);
        partial void OnRemarkChanged();
        partial void OnEnabledChanging(global::System.Boolean value);
        partial void OnEnabledChanged();
        partial void OnTokenChanging(global::System.String value);
        partial void OnTokenChanged();
        partial void OnOrderSourceIDChanging(global::System.Int32 value);
        partial void OnOrderSourceIDChanged();
        partial void OnTokenHardExpirationTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnTokenHardExpirationTimeChanged();
        partial void OnDeveloperPasswordChanging(global::System.String value);
        partial void OnDeveloperPasswordChanged();
        partial void OnDeveloperLoginNameChanging(global::System.String value);
        partial void OnDeveloperLoginNameChanged();

        #endregion

    }

    #endregion
}
