namespace Draderel.Marketplace.RicardoSystem
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ricardo.contracts", ConfigurationName="RicardoSystem.ISystemService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISystemService
    {
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetAvailabilities", ReplyAction="http://ricardo.contracts/ISystemService/GetAvailabilitiesResponse")]
        GetAvailabilitiesResult GetAvailabilities(GetAvailabilitiesParameter getAvailabiltiesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetArticleConditions", ReplyAction="http://ricardo.contracts/ISystemService/GetArticleConditionsResponse")]
        GetArticleConditionsResult GetArticleConditions(GetArticleConditionsParameter getArticleConditionsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetDeliveryConditions", ReplyAction="http://ricardo.contracts/ISystemService/GetDeliveryConditionsResponse")]
        GetDeliveryConditionsResult GetDeliveryConditions(GetDeliveryConditionsParameter getDeliveryConditionsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetPartnerConfigurations", ReplyAction="http://ricardo.contracts/ISystemService/GetPartnerConfigurationsResponse")]
        GetPartnerConfigurationsResult GetPartnerConfigurations(GetPartnerConfigurationsParameter getPartnerConfigurationsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetPhonePrefixes", ReplyAction="http://ricardo.contracts/ISystemService/GetPhonePrefixesResponse")]
        GetPhonePrefixesResult GetPhonePrefixes(GetPhonePrefixesParameter getPhonePrefixesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetPaymentConditions", ReplyAction="http://ricardo.contracts/ISystemService/GetPaymentConditionsResponse")]
        GetPaymentConditionsResult GetPaymentConditions(GetPaymentConditionsParameter getPaymentConditionsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetPaymentConditionsAndMethods", ReplyAction="http://ricardo.contracts/ISystemService/GetPaymentConditionsAndMethodsResponse")]
        GetPaymentConditionsResult GetPaymentConditionsAndMethods(GetPaymentConditionsParameter getPaymentConditionsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetPaymentMethods", ReplyAction="http://ricardo.contracts/ISystemService/GetPaymentMethodsResponse")]
        GetPaymentMethodsResult GetPaymentMethods(GetPaymentMethodsParameter getPaymentMethodsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetWarranties", ReplyAction="http://ricardo.contracts/ISystemService/GetWarrantiesResponse")]
        GetWarrantiesResult GetWarranties(GetWarrantiesParameter getWarrantiesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetCountries", ReplyAction="http://ricardo.contracts/ISystemService/GetCountriesResponse")]
        GetCountriesResult GetCountries(GetCountriesParameter getCountriesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetRegions", ReplyAction="http://ricardo.contracts/ISystemService/GetRegionsResponse")]
        GetRegionsResult GetRegions(GetRegionsParameter getRegionsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetLanguages", ReplyAction="http://ricardo.contracts/ISystemService/GetLanguagesResponse")]
        GetLanguagesResult GetLanguages(GetLanguagesParameter getLangagesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetCategory", ReplyAction="http://ricardo.contracts/ISystemService/GetCategoryResponse")]
        GetCategoryResult GetCategory(GetCategoryParameter getCategoryParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetCategories", ReplyAction="http://ricardo.contracts/ISystemService/GetCategoriesResponse")]
        GetCategoriesResult GetCategories(GetCategoriesParameter getCategoriesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetParentsCategories", ReplyAction="http://ricardo.contracts/ISystemService/GetParentsCategoriesResponse")]
        GetParentsCategoriesResult GetParentsCategories(GetParentsCategoriesParameter getParentsCategoriesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetFirstChildsCategories", ReplyAction="http://ricardo.contracts/ISystemService/GetFirstChildsCategoriesResponse")]
        GetFirstChildsCategoriesResult GetFirstChildsCategories(GetFirstChildsCategoriesParameter getFirstChildsCategoriesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetPackages", ReplyAction="http://ricardo.contracts/ISystemService/GetPackagesResponse")]
        GetPackagesResult GetPackages(GetPackagesParameter getPackagesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetTemplates", ReplyAction="http://ricardo.contracts/ISystemService/GetTemplatesResponse")]
        GetTemplatesResult GetTemplates(GetTemplatesParameter getTemplatesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetIncrements", ReplyAction="http://ricardo.contracts/ISystemService/GetIncrementsResponse")]
        GetIncrementsResult GetIncrements(GetIncrementsParameter getIncrementsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetPromotions", ReplyAction="http://ricardo.contracts/ISystemService/GetPromotionsResponse")]
        GetPromotionsResult GetPromotions(GetPromotionsParameter getPromotionsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetHeaderAndFooterTexts", ReplyAction="http://ricardo.contracts/ISystemService/GetHeaderAndFooterTextsResponse")]
        GetHeaderAndFooterTextsResult GetHeaderAndFooterTexts(GetHeaderAndFooterTextsParameter getHeaderAndFooterTextsParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/InsertDeviceLog", ReplyAction="http://ricardo.contracts/ISystemService/InsertDeviceLogResponse")]
        InsertDeviceLogResult InsertDeviceLog(InsertDeviceLogParameter insertDeviceLogParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/InsertTrafficLog", ReplyAction="http://ricardo.contracts/ISystemService/InsertTrafficLogResponse")]
        InsertTrafficLogResult InsertTrafficLog(InsertTrafficLogParameter insertTrafficLogParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/InsertOptimizelyTrafficLog", ReplyAction="http://ricardo.contracts/ISystemService/InsertOptimizelyTrafficLogResponse")]
        InsertOptimizelyTrafficLogResult InsertOptimizelyTrafficLog(InsertOptimizelyTrafficLogParameter insertTrafficLogParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/WebAlertCheck", ReplyAction="http://ricardo.contracts/ISystemService/WebAlertCheckResponse")]
        string[] WebAlertCheck();
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/InsertCustomerWorkstation", ReplyAction="http://ricardo.contracts/ISystemService/InsertCustomerWorkstationResponse")]
        InsertCustomerWorkstationResult InsertCustomerWorkstation(InsertCustomerWorkstationParameter insertCustomerWorkstationParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetCountryIso", ReplyAction="http://ricardo.contracts/ISystemService/GetCountryIsoResponse")]
        GetCountryIsoResult GetCountryIso(GetCountryIsoParameter countryIsoParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetAllowedToActivateAccount", ReplyAction="http://ricardo.contracts/ISystemService/GetAllowedToActivateAccountResponse")]
        GetAllowedToActivateAccountResult GetAllowedToActivateAccount(GetAllowedToActivateAccountParameter getAllowedToActivateAccountParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetAllErrorsCodes", ReplyAction="http://ricardo.contracts/ISystemService/GetAllErrorsCodesResponse")]
        GetAllErrorsCodesResult GetAllErrorsCodes(GetAllErrorsCodesParameter getAllErrorsCodesParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/InsertRequestResponseInformation", ReplyAction="http://ricardo.contracts/ISystemService/InsertRequestResponseInformationResponse")]
        InsertRequestResponseInformationResult InsertRequestResponseInformation(InsertRequestResponseInformationParameter insertRequestResponseInformationParameter);
        
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISystemService/GetSuspiciousArticleReasons", ReplyAction="http://ricardo.contracts/ISystemService/GetSuspiciousArticleReasonsResponse")]
        GetSuspiciousArticleReasonsResult GetSuspiciousArticleReasons(GetSuspiciousArticleReasonsParameter getSuspiciousArticleReasonsParameter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Type", Namespace="http://ricardo.contracts")]
    public enum Type
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Desktop = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tablet = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mobile = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GameConsole = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Television = 5,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PremiumPackageType", Namespace="http://ricardo.contracts")]
    public enum PremiumPackageType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Listing,
    }
}
