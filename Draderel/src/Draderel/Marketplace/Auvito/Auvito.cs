using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Draderel.Marketplace.Auvito
{
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "auvito")]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    public class PaymentGatewaysType : INotifyPropertyChanged
    {

        private int idField;

        private string nameField;

        public int ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }

        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "auvito")]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    public class FeesResponseType : INotifyPropertyChanged
    {

        private string currencyField;

        private FeeType[] feeContainerField;

        public string Currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
            }
        }

        public FeeType[] FeeContainer
        {
            get
            {
                return this.feeContainerField;
            }
            set
            {
                this.feeContainerField = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "auvito")]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    public class FeesRequestType : INotifyPropertyChanged
    {

        private string currencyField;

        public string Currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
                this.RaisePropertyChanged("Currency");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "auvito")]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    public class GetUserDataRequestType : INotifyPropertyChanged
    {

        private bool? getDisclaimerField;

        private bool getDisclaimerFieldSpecified;

        private bool? getProviderDetailsField;

        private bool getProviderDetailsFieldSpecified;

        private bool? getDisclaimerBeforeContractField;

        private bool getDisclaimerBeforeContractFieldSpecified;

        private bool? getTermsAndConditionsField;

        private bool getTermsAndConditionsFieldSpecified;

        private bool? getBalanceField;

        private bool getBalanceFieldSpecified;

        private bool? getShowVatField;

        private bool getShowVatFieldSpecified;

        [SoapElement(IsNullable = true)]
        public bool? GetDisclaimer
        {
            get
            {
                return this.getDisclaimerField;
            }
            set
            {
                this.getDisclaimerField = value;
            }
        }

        [SoapIgnore]
        public bool GetDisclaimerSpecified
        {
            get
            {
                return this.getDisclaimerFieldSpecified;
            }
            set
            {
                this.getDisclaimerFieldSpecified = value;
                this.RaisePropertyChanged("GetDisclaimerSpecified");
            }
        }

        [SoapElement(IsNullable = true)]
        public bool? GetProviderDetails
        {
            get
            {
                return this.getProviderDetailsField;
            }
            set
            {
                this.getProviderDetailsField = value;
            }
        }

        [SoapIgnore]
        public bool GetProviderDetailsSpecified
        {
            get
            {
                return this.getProviderDetailsFieldSpecified;
            }
            set
            {
                this.getProviderDetailsFieldSpecified = value;
                this.RaisePropertyChanged("GetProviderDetailsSpecified");
            }
        }

        [SoapElement(IsNullable = true)]
        public bool? GetDisclaimerBeforeContract
        {
            get
            {
                return this.getDisclaimerBeforeContractField;
            }
            set
            {
                this.getDisclaimerBeforeContractField = value;
            }
        }

        [SoapIgnore]
        public bool GetDisclaimerBeforeContractSpecified
        {
            get
            {
                return this.getDisclaimerBeforeContractFieldSpecified;
            }
            set
            {
                this.getDisclaimerBeforeContractFieldSpecified = value;
                this.RaisePropertyChanged("GetDisclaimerBeforeContractSpecified");
            }
        }

        [SoapElement(IsNullable = true)]
        public bool? GetTermsAndConditions
        {
            get
            {
                return this.getTermsAndConditionsField;
            }
            set
            {
                this.getTermsAndConditionsField = value;
            }
        }

        [SoapIgnore]
        public bool GetTermsAndConditionsSpecified
        {
            get
            {
                return this.getTermsAndConditionsFieldSpecified;
            }
            set
            {
                this.getTermsAndConditionsFieldSpecified = value;
                this.RaisePropertyChanged("GetTermsAndConditionsSpecified");
            }
        }

        [SoapElement(IsNullable = true)]
        public bool? GetBalance
        {
            get
            {
                return this.getBalanceField;
            }
            set
            {
                this.getBalanceField = value;
            }
        }

        [SoapIgnore]
        public bool GetBalanceSpecified
        {
            get
            {
                return this.getBalanceFieldSpecified;
            }
            set
            {
                this.getBalanceFieldSpecified = value;
                this.RaisePropertyChanged("GetBalanceSpecified");
            }
        }

        [SoapElement(IsNullable = true)]
        public bool? GetShowVat
        {
            get
            {
                return this.getShowVatField;
            }
            set
            {
                this.getShowVatField = value;
            }
        }

        [SoapIgnore]
        public bool GetShowVatSpecified
        {
            get
            {
                return this.getShowVatFieldSpecified;
            }
            set
            {
                this.getShowVatFieldSpecified = value;
                this.RaisePropertyChanged("GetShowVatSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "auvito")]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    public class GetItemRequestType : INotifyPropertyChanged
    {

        private int auctionIDField;

        public int AuctionID
        {
            get
            {
                return this.auctionIDField;
            }
            set
            {
                this.auctionIDField = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "auvito")]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    public class TokenRequestType : INotifyPropertyChanged
    {

        private bool? tokenForProviderField;

        private bool tokenForProviderFieldSpecified;

        private string keyIDField;

        [SoapElement(IsNullable = true)]
        public bool? TokenForProvider
        {
            get
            {
                return this.tokenForProviderField;
            }
            set
            {
                this.tokenForProviderField = value;
            }
        }

        [SoapIgnore]
        public bool TokenForProviderSpecified
        {
            get
            {
                return this.tokenForProviderFieldSpecified;
            }
            set
            {
                this.tokenForProviderFieldSpecified = value;
                this.RaisePropertyChanged("TokenForProviderSpecified");
            }
        }
        [SoapElement(IsNullable = true)]
        public string KeyID
        {
            get
            {
                return this.keyIDField;
            }
            set
            {
                this.keyIDField = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "auvito")]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    public class TokenResponseType : INotifyPropertyChanged
    {

        private string tokenField;

        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable, DebuggerStepThrough, DesignerCategory("code"), SoapType(Namespace = "auvito"), GeneratedCode("System.Xml", "4.6.1064.2")]
    public class PaymentsResponseType : INotifyPropertyChanged
    {

        private PaymentGatewaysType[] paymentsContainerField;

        public PaymentGatewaysType[] PaymentsContainer
        {
            get
            {
                return this.paymentsContainerField;
            }
            set
            {
                this.paymentsContainerField = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [SoapType(Namespace = "auvito")]
    [Serializable]
    [GeneratedCode("System.Xml", "4.6.1064.2")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class UserDataType : INotifyPropertyChanged
    {

        private string disclaimerField;

        private string providerDetailsField;

        private string disclaimerBeforeContractField;

        private string termsAndConditionsField;

        private double? balanceField;

        private bool balanceFieldSpecified;

        private bool? showVatField;

        private bool showVatFieldSpecified;

        [SoapElement(IsNullable = true)]
        public string Disclaimer
        {
            get
            {
                return this.disclaimerField;
            }
            set
            {
                this.disclaimerField = value;
            }
        }

        [SoapElement(IsNullable = true)]
        public string ProviderDetails
        {
            get
            {
                return this.providerDetailsField;
            }
            set
            {
                this.providerDetailsField = value;
            }
        }

        [SoapElement(IsNullable = true)]
        public string DisclaimerBeforeContract
        {
            get
            {
                return this.disclaimerBeforeContractField;
            }
            set
            {
                this.disclaimerBeforeContractField = value;
            }
        }

        [SoapElement(IsNullable = true)]
        public string TermsAndConditions
        {
            get
            {
                return this.termsAndConditionsField;
            }
            set
            {
                this.termsAndConditionsField = value;
            }
        }

        [SoapElement(IsNullable = true)]
        public double? Balance
        {
            get
            {
                return this.balanceField;
            }
            set
            {
                this.balanceField = value;
            }
        }

        [SoapIgnore]
        public bool BalanceSpecified
        {
            get
            {
                return this.balanceFieldSpecified;
            }
            set
            {
                this.balanceFieldSpecified = value;
                this.RaisePropertyChanged("BalanceSpecified");
            }
        }

        [SoapElement(IsNullable = true)]
        public bool? ShowVat
        {
            get
            {
                return this.showVatField;
            }
            set
            {
                this.showVatField = value;
            }
        }

        [SoapIgnore]
        public bool ShowVatSpecified
        {
            get
            {
                return this.showVatFieldSpecified;
            }
            set
            {
                this.showVatFieldSpecified = value;
                this.RaisePropertyChanged("ShowVatSpecified");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
