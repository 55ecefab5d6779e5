using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="OrderSourceInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OrderSourceInfo : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SourceID
        {
            get
            {
                return _SourceID;
            }
            set
            {
                if (_SourceID != value)
                {
                    OnSourceIDChanging(value);
                    ReportPropertyChanging("SourceID");
                    _SourceID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SourceID");
                    OnSourceIDChanged();
                }
            }
        }
        private global::System.Int32 _SourceID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                _Code = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        private global::System.String _Code;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean SyncEnabled
        {
            get
            {
                return _SyncEnabled;
            }
            set
            {
                OnSyncEnabledChanging(value);
                ReportPropertyChanging("SyncEnabled");
                _SyncEnabled = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SyncEnabled");
                OnSyncEnabledChanged();
            }
        }
        private global::System.Boolean _SyncEnabled;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SyncAssemblyName
        {
            get
            {
                return _SyncAssemblyName;
            }
            set
            {
                OnSyncAssemblyNameChanging(value);
                ReportPropertyChanging("SyncAssemblyName");
                _SyncAssemblyName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SyncAssemblyName");
                OnSyncAssemblyNameChanged();
            }
        }
        private global::System.String _SyncAssemblyName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SyncTypeName
        {
            get
            {
                return _SyncTypeName;
            }
            set
            {
                OnSyncTypeNameChanging(value);
                ReportPropertyChanging("SyncTypeName");
                _SyncTypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SyncTypeName");
                OnSyncTypeNameChanged();
            }
        }
        private global::System.String _SyncTypeName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean EnableDelete
        {
            get
            {
                return _EnableDelete;
            }
            set
            {
                OnEnableDeleteChanging(value);
                ReportPropertyChanging("EnableDelete");
                _EnableDelete = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EnableDelete");
                OnEnableDeleteChanged();
            }
        }
        private global::System.Boolean _EnableDelete;

        #endregion

        #region Partial Methods

        partial void OnSourceIDChanging(global::System.Int32 value);
        partial void OnSourceIDChanged();
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
        partial void OnSyncEnabledChanging(global::System.Boolean value);
        partial void OnSyncEnabledChanged();
        partial void OnSyncAssemblyNameChanging(global::System.String value);
        partial void OnSyncAssemblyNameChanged();
        partial void OnSyncTypeNameChanging(global::System.String value);
        partial void OnSyncTypeNameChanged();
        partial void OnEnableDeleteChanging(global::System.Boolean value);
        partial void OnEnableDeleteChanged();

        #endregion

    }

    #endregion
}
