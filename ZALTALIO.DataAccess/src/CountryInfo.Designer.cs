using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="CountryInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class CountryInfo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CountryInfo object.
        /// </summary>
        /// <param name="twoLetterISO">Initial value of the TwoLetterISO property.</param>
        public static CountryInfo CreateCountryInfo(global::System.String twoLetterISO)
        {
            CountryInfo countryInfo = new CountryInfo();
            countryInfo.TwoLetterISO = twoLetterISO;
            return countryInfo;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ThreeLetterISO
        {
            get
            {
                return _ThreeLetterISO;
            }
            set
            {
                OnThreeLetterISOChanging(value);
                ReportPropertyChanging("ThreeLetterISO");
                _ThreeLetterISO = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThreeLetterISO");
                OnThreeLetterISOChanged();
            }
        }
        private global::System.String _ThreeLetterISO;
        private global::System.String _TwoLetterISO;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> NumberISO
        {
            get
            {
                return _NumberISO;
            }
            set
            {
                OnNumberISOChanging(value);
                ReportPropertyChanging("NumberISO");
                _NumberISO = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberISO");
                OnNumberISOChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _NumberISO;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TwoLetterISO
        {
            get
            {
                return _TwoLetterISO;
            }
            set
            {
                if (_TwoLetterISO != value)
                {
                    OnTwoLetterISOChanging(value);
                    ReportPropertyChanging("TwoLetterISO");
                    _TwoLetterISO = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TwoLetterISO");
                    OnTwoLetterISOChanged();
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EnglishName
        {
            get
            {
                return _EnglishName;
            }
            set
            {
                OnEnglishNameChanging(value);
                ReportPropertyChanging("EnglishName");
                _EnglishName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EnglishName");
                OnEnglishNameChanged();
            }
        }
        private global::System.String _EnglishName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ChineseName
        {
            get
            {
                return _ChineseName;
            }
            set
            {
                OnChineseNameChanging(value);
                ReportPropertyChanging("ChineseName");
                _ChineseName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ChineseName");
                OnChineseNameChanged();
            }
        }
        private global::System.String _ChineseName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TaiwaneseName
        {
            get
            {
                return _TaiwaneseName;
            }
            set
            {
                OnTaiwaneseNameChanging(value);
                ReportPropertyChanging("TaiwaneseName");
                _TaiwaneseName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TaiwaneseName");
                OnTaiwaneseNameChanged();
            }
        }
        private global::System.String _TaiwaneseName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HongkongName
        {
            get
            {
                return _HongkongName;
            }
            set
            {
                OnHongkongNameChanging(value);
                ReportPropertyChanging("HongkongName");
                _HongkongName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HongkongName");
                OnHongkongNameChanged();
            }
        }
        private global::System.String _HongkongName;

        #endregion

        #region Partial Methods

        partial void OnThreeLetterISOChanging(global::System.String value);
        partial void OnThreeLetterISOChanged();
        partial void OnNumberISOChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnNumberISOChanged();
        partial void OnTwoLetterISOChanging(global::System.String value);
        partial void OnTwoLetterISOChanged();
        partial void OnEnglishNameChanging(global::System.String value);
        partial void OnEnglishNameChanged();
        partial void OnChineseNameChanging(global::System.String value);
        partial void OnChineseNameChanged();
        partial void OnTaiwaneseNameChanging(global::System.String value);
        partial void OnTaiwaneseNameChanged();
        partial void OnHongkongNameChanging(global::System.String value);
        partial void OnHongkongNameChanged();

        #endregion

    }

    #endregion
}
