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
    [EdmEntityTypeAttribute(NamespaceName="ZALTALIO.DataAccess", Name="ExchangeRateInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ExchangeRateInfo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ExchangeRateInfo object.
        /// </summary>
        /// <param name="exchangeRateID">Initial value of the ExchangeRateID property.</param>
        /// <param name="currencyFrom">Initial value of the CurrencyFrom property.</param>
        /// <param name="currencyTo">Initial value of the CurrencyTo property.</param>
        /// <param name="rate">Initial value of the Rate property.</param>
        public static ExchangeRateInfo CreateExchangeRateInfo(global::System.Int32 exchangeRateID, global::System.String currencyFrom, global::System.String currencyTo, global::System.Decimal rate)
        {
            ExchangeRateInfo exchangeRateInfo = new ExchangeRateInfo();
            exchangeRateInfo.ExchangeRateID = exchangeRateID;
            exchangeRateInfo.CurrencyFrom = currencyFrom;
            exchangeRateInfo.CurrencyTo = currencyTo;
            exchangeRateInfo.Rate = rate;
            return exchangeRateInfo;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ExchangeRateID
        {
            get
            {
                return _ExchangeRateID;
            }
            set
            {
                if (_ExchangeRateID != value)
                {
                    OnExchangeRateIDChanging(value);
                    ReportPropertyChanging("ExchangeRateID");
                    _ExchangeRateID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ExchangeRateID");
                    OnExchangeRateIDChanged();
                }
            }
        }
        private global::System.Int32 _ExchangeRateID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CurrencyFrom
        {
            get
            {
                return _CurrencyFrom;
            }
            set
            {
                OnCurrencyFromChanging(value);
                ReportPropertyChanging("CurrencyFrom");
                _CurrencyFrom = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CurrencyFrom");
                OnCurrencyFromChanged();
            }
        }
        private global::System.String _CurrencyFrom;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CurrencyTo
        {
            get
            {
                return _CurrencyTo;
            }
            set
            {
                OnCurrencyToChanging(value);
                ReportPropertyChanging("CurrencyTo");
                _CurrencyTo = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CurrencyTo");
                OnCurrencyToChanged();
            }
        }
        private global::System.String _CurrencyTo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Rate
        {
            get
            {
                return _Rate;
            }
            set
            {
                OnRateChanging(value);
                ReportPropertyChanging("Rate");
                _Rate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Rate");
                OnRateChanged();
            }
        }
        private global::System.Decimal _Rate;

        #endregion

        #region Partial Methods

        partial void OnExchangeRateIDChanging(global::System.Int32 value);
        partial void OnExchangeRateIDChanged();
        partial void OnCurrencyFromChanging(global::System.String value);
        partial void OnCurrencyFromChanged();
        partial void OnCurrencyToChanging(global::System.String value);
        partial void OnCurrencyToChanged();
        partial void OnRateChanging(global::System.Decimal value);
        partial void OnRateChanged();

        #endregion

    }

    #endregion
}
