namespace Draderel.Marketplace.RicardoCustomer {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountPreferencesTrackingAction", Namespace="http://ricardo.contracts")]
    public enum AccountPreferencesTrackingAction : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivityStatus = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivationCodeSend = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivationCodeBlock = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GeneralOption1 = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GeneralOption2 = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivationCodeEnterAutomatically = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArticleSuggestion = 59,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidationKey = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FraudToolWhitelist = 67,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ArticlesTypes", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ArticlesTypes : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Vehicles = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Core = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Accessories = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cars = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bikes = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Others = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Utilities = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarsAndBikes = 8,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="BanishReason", Namespace="http://schemas.datacontract.org/2004/07/Ricardo.Enums.Customer")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum BanishReason : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rating = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MatchingWithBanishedUser = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FraudToolArticles = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManualBanishment = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivationCode = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FraudRules = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnderAge = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AcceptedRefund = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WriteOff = 8,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ContactFormStatus", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ContactFormStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToProcess = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sent = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpamCountry = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpamSeller = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpamArticle = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpamNr = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpamEMail = 128,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpamIp = 256,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerAddressValidation.AddressMatchResultType", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CustomerAddressValidationAddressMatchResultType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Match = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Candidates = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        No_Match = 2,
    }
}
