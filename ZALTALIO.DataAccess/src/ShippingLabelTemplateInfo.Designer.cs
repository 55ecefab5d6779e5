using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace ZALTALIO.DataAccess
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="ShippingLabelTemplateInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ShippingLabelTemplateInfo : EntityObject
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TemplateID
        {
            get
            {
                return _TemplateID;
            }
            set
            {
                if (_TemplateID != value)
                {
                    OnTemplateIDChanging(value);
                    ReportPropertyChanging("TemplateID");
                    _TemplateID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TemplateID");
                    OnTemplateIDChanged();
                }
            }
        }
        private global::System.Int32 _TemplateID;
    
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal LabelHeight
        {
            get
            {
                return _LabelHeight;
            }
            set
            {
                OnLabelHeightChanging(value);
                ReportPropertyChanging("LabelHeight");
                _LabelHeight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LabelHeight");
                OnLabelHeightChanged();
            }
        }
        private global::System.Decimal _LabelHeight;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal LabelWidth
        {
            get
            {
                return _LabelWidth;
            }
            set
            {
                OnLabelWidthChanging(value);
                ReportPropertyChanging("LabelWidth");
                _LabelWidth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LabelWidth");
                OnLabelWidthChanged();
            }
        }
        private global::System.Decimal _LabelWidth;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MarginBottom
        {
            get
            {
                return _MarginBottom;
            }
            set
            {
                OnMarginBottomChanging(value);
                ReportPropertyChanging("MarginBottom");
                _MarginBottom = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MarginBottom");
                OnMarginBottomChanged();
            }
        }
        private global::System.Decimal _MarginBottom;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MarginLeft
        {
            get
            {
                return _MarginLeft;
            }
            set
            {
                OnMarginLeftChanging(value);
                ReportPropertyChanging("MarginLeft");
                _MarginLeft = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MarginLeft");
                OnMarginLeftChanged();
            }
        }
        private global::System.Decimal _MarginLeft;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MarginRight
        {
            get
            {
                return _MarginRight;
            }
            set
            {
                OnMarginRightChanging(value);
                ReportPropertyChanging("MarginRight");
                _MarginRight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MarginRight");
                OnMarginRightChanged();
            }
        }
        private global::System.Decimal _MarginRight;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal MarginTop
        {
            get
            {
                return _MarginTop;
            }
            set
            {
                OnMarginTopChanging(value);
                ReportPropertyChanging("MarginTop");
                _MarginTop = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MarginTop");
                OnMarginTopChanged();
            }
        }
        private global::System.Decimal _MarginTop;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 PrinterType
        {
            get
            {
                return _PrinterType;
            }
            set
            {
                OnPrinterTypeChanging(value);
                ReportPropertyChanging("PrinterType");
                _PrinterType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PrinterType");
                OnPrinterTypeChanged();
            }
        }
        private global::System.Int16 _PrinterType;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowItemID
        {
            get
            {
                return _ShowItemID;
            }
            set
            {
                OnShowItemIDChanging(value);
                ReportPropertyChanging("ShowItemID");
                _ShowItemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowItemID");
                OnShowItemIDChanged();
            }
        }
        private global::System.Boolean _ShowItemID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowItemTitle
        {
            get
            {
                return _ShowItemTitle;
            }
            set
            {
                OnShowItemTitleChanging(value);
                ReportPropertyChanging("ShowItemTitle");
                _ShowItemTitle = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowItemTitle");
                OnShowItemTitleChanged();
            }
        }
        private global::System.Boolean _ShowItemTitle;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowLocalizedCountryName
        {
            get
            {
                return _ShowLocalizedCountryName;
            }
            set
            {
                OnShowLocalizedCountryNameChanging(value);
                ReportPropertyChanging("ShowLocalizedCountryName");
                _ShowLocalizedCountryName = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowLocalizedCountryName");
                OnShowLocalizedCountryNameChanged();
            }
        }
        private global::System.Boolean _ShowLocalizedCountryName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ReturnAddress
        {
            get
            {
                return _ReturnAddress;
            }
            set
            {
                OnReturnAddressChanging(value);
                ReportPropertyChanging("ReturnAddress");
                _ReturnAddress = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReturnAddress");
                OnReturnAddressChanged();
            }
        }
        private global::System.String _ReturnAddress;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TypeName
        {
            get
            {
                return _TypeName;
            }
            set
            {
                OnTypeNameChanging(value);
                ReportPropertyChanging("TypeName");
                _TypeName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TypeName");
                OnTypeNameChanged();
            }
        }
        private global::System.String _TypeName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsCopy
        {
            get
            {
                return _IsCopy;
            }
            set
            {
                OnIsCopyChanging(value);
                ReportPropertyChanging("IsCopy");
                _IsCopy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsCopy");
                OnIsCopyChanged();
            }
        }
        private global::System.Boolean _IsCopy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PostOfficePermissionNumber
        {
            get
            {
                return _PostOfficePermissionNumber;
            }
            set
            {
                OnPostOfficePermissionNumberChanging(value);
                ReportPropertyChanging("PostOfficePermissionNumber");
                _PostOfficePermissionNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PostOfficePermissionNumber");
                OnPostOfficePermissionNumberChanged();
            }
        }
        private global::System.String _PostOfficePermissionNumber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowBarcode
        {
            get
            {
                return _ShowBarcode;
            }
            set
            {
                OnShowBarcodeChanging(value);
                ReportPropertyChanging("ShowBarcode");
                _ShowBarcode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowBarcode");
                OnShowBarcodeChanged();
            }
        }
        private global::System.Boolean _ShowBarcode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowOrderCode
        {
            get
            {
                return _ShowOrderCode;
            }
            set
            {
                OnShowOrderCodeChanging(value);
                ReportPropertyChanging("ShowOrderCode");
                _ShowOrderCode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowOrderCode");
                OnShowOrderCodeChanged();
            }
        }
        private global::System.Boolean _ShowOrderCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowRemark
        {
            get
            {
                return _ShowRemark;
            }
            set
            {
                OnShowRemarkChanging(value);
                ReportPropertyChanging("ShowRemark");
                _ShowRemark = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowRemark");
                OnShowRemarkChanged();
            }
        }
        private global::System.Boolean _ShowRemark;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowBorder
        {
            get
            {
                return _ShowBorder;
            }
            set
            {
                OnShowBorderChanging(value);
                ReportPropertyChanging("ShowBorder");
                _ShowBorder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowBorder");
                OnShowBorderChanged();
            }
        }
        private global::System.Boolean _ShowBorder;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowEmail
        {
            get
            {
                return _ShowEmail;
            }
            set
            {
                OnShowEmailChanging(value);
                ReportPropertyChanging("ShowEmail");
                _ShowEmail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowEmail");
                OnShowEmailChanged();
            }
        }
        private global::System.Boolean _ShowEmail;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal PageHeight
        {
            get
            {
                return _PageHeight;
            }
            set
            {
                OnPageHeightChanging(value);
                ReportPropertyChanging("PageHeight");
                _PageHeight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PageHeight");
                OnPageHeightChanged();
            }
        }
        private global::System.Decimal _PageHeight;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal PageWidth
        {
            get
            {
                return _PageWidth;
            }
            set
            {
                OnPageWidthChanging(value);
                ReportPropertyChanging("PageWidth");
                _PageWidth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PageWidth");
                OnPageWidthChanged();
            }
        }
        private global::System.Decimal _PageWidth;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowSKUIndex
        {
            get
            {
                return _ShowSKUIndex;
            }
            set
            {
                OnShowSKUIndexChanging(value);
                ReportPropertyChanging("ShowSKUIndex");
                _ShowSKUIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowSKUIndex");
                OnShowSKUIndexChanged();
            }
        }
        private global::System.Boolean _ShowSKUIndex;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowShippingName
        {
            get
            {
                return _ShowShippingName;
            }
            set
            {
                OnShowShippingNameChanging(value);
                ReportPropertyChanging("ShowShippingName");
                _ShowShippingName = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowShippingName");
                OnShowShippingNameChanged();
            }
        }
        private global::System.Boolean _ShowShippingName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ShowLabelIndex
        {
            get
            {
                return _ShowLabelIndex;
            }
            set
            {
                OnShowLabelIndexChanging(value);
                ReportPropertyChanging("ShowLabelIndex");
                _ShowLabelIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShowLabelIndex");
                OnShowLabelIndexChanged();
            }
        }
        private global::System.Boolean _ShowLabelIndex;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal AddressFontSize
        {
            get
            {
                return _AddressFontSize;
            }
            set
            {
                OnAddressFontSizeChanging(value);
                ReportPropertyChanging("AddressFontSize");
                _AddressFontSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AddressFontSize");
                OnAddressFontSizeChanged();
            }
        }
        private global::System.Decimal _AddressFontSize;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal SKUFontSize
        {
            get
            {
                return _SKUFontSize;
            }
            set
            {
                OnSKUFontSizeChanging(value);
                ReportPropertyChanging("SKUFontSize");
                _SKUFontSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SKUFontSize");
                OnSKUFontSizeChanged();
            }
        }
        private global::System.Decimal _SKUFontSize;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CountryFontSize
        {
            get
            {
                return _CountryFontSize;
            }
            set
            {
                OnCountryFontSizeChanging(value);
                ReportPropertyChanging("CountryFontSize");
                _CountryFontSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CountryFontSize");
                OnCountryFontSizeChanged();
            }
        }
        private global::System.Decimal _CountryFontSize;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Xaml
        {
            get
            {
                return _Xaml;
            }
            set
            {
                OnXamlChanging(value);
                ReportPropertyChanging("Xaml");
                _Xaml = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Xaml");
                OnXamlChanged();
            }
        }
        private global::System.String _Xaml;

        #endregion

        #region Partial Methods

        partial void OnTemplateIDChanging(global::System.Int32 value);
        partial void OnTemplateIDChanged();
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        partial void OnLabelHeightChanging(global::System.Decimal value);
        partial void OnLabelHeightChanged();
        partial void OnLabelWidthChanging(global::System.Decimal value);
        partial void OnLabelWidthChanged();
        partial void OnMarginBottomChanging(global::System.Decimal value);
        partial void OnMarginBottomChanged();
        partial void OnMarginLeftChanging(global::System.Decimal value);
        partial void OnMarginLeftChanged();
        partial void OnMarginRightChanging(global::System.Decimal value);
        partial void OnMarginRightChanged();
        partial void OnMarginTopChanging(global::System.Decimal value);
        partial void OnMarginTopChanged();
        partial void OnPrinterTypeChanging(global::System.Int16 value);
        partial void OnPrinterTypeChanged();
        partial void OnShowItemIDChanging(global::System.Boolean value);
        partial void OnShowItemIDChanged();
        partial void OnShowItemTitleChanging(global::System.Boolean value);
        partial void OnShowItemTitleChanged();
        partial void OnShowLocalizedCountryNameChanging(global::System.Boolean value);
        partial void OnShowLocalizedCountryNameChanged();
        partial void OnReturnAddressChanging(global::System.String value);
        partial void OnReturnAddressChanged();
        partial void OnTypeNameChanging(global::System.String value);
        partial void OnTypeNameChanged();
        partial void OnIsCopyChanging(global::System.Boolean value);
        partial void OnIsCopyChanged();
        partial void OnPostOfficePermissionNumberChanging(global::System.String value);
        partial void OnPostOfficePermissionNumberChanged();
        partial void OnShowBarcodeChanging(global::System.Boolean value);
        partial void OnShowBarcodeChanged();
        partial void OnShowOrderCodeChanging(global::System.Boolean value);
        partial void OnShowOrderCodeChanged();
        partial void OnShowRemarkChanging(global::System.Boolean value);
        partial void OnShowRemarkChanged();
        partial void OnShowBorderChanging(global::System.Boolean value);
        partial void OnShowBorderChanged();
        partial void OnShowEmailChanging(global::System.Boolean value);
        partial void OnShowEmailChanged();
        partial void OnPageHeightChanging(global::System.Decimal value);
        partial void OnPageHeightChanged();
        partial void OnPageWidthChanging(global::System.Decimal value);
        partial void OnPageWidthChanged();
        partial void OnShowSKUIndexChanging(global::System.Boolean value);
        partial void OnShowSKUIndexChanged();
        partial void OnShowShippingNameChanging(global::System.Boolean value);
        partial void OnShowShippingNameChanged();
        partial void OnShowLabelIndexChanging(global::System.Boolean value);
        partial void OnShowLabelIndexChanged();
        partial void OnAddressFontSizeChanging(global::System.Decimal value);
        partial void OnAddressFontSizeChanged();
        partial void OnSKUFontSizeChanging(global::System.Decimal value);
        partial void OnSKUFontSizeChanged();
        partial void OnCountryFontSizeChanging(global::System.Decimal value);
        partial void OnCountryFontSizeChanged();
        partial void OnXamlChanging(global::System.String value);
        partial void OnXamlChanged();

        #endregion

    }

    #endregion
}
