namespace Draderel.Marketplace.RicardoCustomer {
    using System.Runtime.Serialization;
    using System.ServiceModel;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ricardo.contracts", ConfigurationName="RicardoCustomer.ICustomerService")]
    public interface ICustomerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/IsAllowedToSell", ReplyAction="http://ricardo.contracts/ICustomerService/IsAllowedToSellResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.IsAllowedToSellResult IsAllowedToSell(Draderel.Marketplace.RicardoCustomer.IsAllowedToSellParameter isAllowedToSellParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/EnterActivationCode", ReplyAction="http://ricardo.contracts/ICustomerService/EnterActivationCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.EnterActivationCodeResult EnterActivationCode(Draderel.Marketplace.RicardoCustomer.EnterActivationCodeParameter enterActivationCodeParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/CreateActivationCode", ReplyAction="http://ricardo.contracts/ICustomerService/CreateActivationCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.CreateActivationCodeResult CreateActivationCode(Draderel.Marketplace.RicardoCustomer.CreateActivationCodeParameter createActivationCodeParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetCustomerInformation", ReplyAction="http://ricardo.contracts/ICustomerService/GetCustomerInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetCustomerInformationResult GetCustomerInformation(Draderel.Marketplace.RicardoCustomer.GetCustomerInformationParameter getCustomerInformationParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetCarDealerInformation", ReplyAction="http://ricardo.contracts/ICustomerService/GetCarDealerInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetCarDealerInformationResult GetCarDealerInformation(Draderel.Marketplace.RicardoCustomer.GetCarDealerInformationParameter getCarDealerInformationParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/UpdateCustomerInformation", ReplyAction="http://ricardo.contracts/ICustomerService/UpdateCustomerInformationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.UpdateCustomerInformationResult UpdateCustomerInformation(Draderel.Marketplace.RicardoCustomer.UpdateCustomerInformationParameter updateCustomerInformationParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/UpdatePassword", ReplyAction="http://ricardo.contracts/ICustomerService/UpdatePasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.UpdatePasswordResult UpdatePassword(Draderel.Marketplace.RicardoCustomer.UpdatePasswordParameter updatePasswordParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/UpdateEmail", ReplyAction="http://ricardo.contracts/ICustomerService/UpdateEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.UpdateEmailResult UpdateEmail(Draderel.Marketplace.RicardoCustomer.UpdateEmailParameter updateEmailParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/UpdateNickName", ReplyAction="http://ricardo.contracts/ICustomerService/UpdateNickNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.UpdateNickNameResult UpdateNickName(Draderel.Marketplace.RicardoCustomer.UpdateNickNameParameter updateNickNameParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetOverviewCounters", ReplyAction="http://ricardo.contracts/ICustomerService/GetOverviewCountersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetOverviewCountersResult GetOverviewCounters(Draderel.Marketplace.RicardoCustomer.GetOverviewCountersParameter getOverviewCountersParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetOverviewArticles", ReplyAction="http://ricardo.contracts/ICustomerService/GetOverviewArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetOverviewArticlesResult GetOverviewArticles(Draderel.Marketplace.RicardoCustomer.GetOverviewArticlesParameter getOverviewArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetQuestionAnswers", ReplyAction="http://ricardo.contracts/ICustomerService/GetQuestionAnswersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetQuestionAnswersResult GetQuestionAnswers(Draderel.Marketplace.RicardoCustomer.GetQuestionAnswersParameter getQuestionAnswersParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetContactFormMessages", ReplyAction="http://ricardo.contracts/ICustomerService/GetContactFormMessagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetContactFormMessagesResult GetContactFormMessages(Draderel.Marketplace.RicardoCustomer.GetContactFormMessagesParameter getContactFormMessagesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/RegisterNewCustomer", ReplyAction="http://ricardo.contracts/ICustomerService/RegisterNewCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.RegisterNewCustomerResult RegisterNewCustomer(Draderel.Marketplace.RicardoCustomer.RegisterNewCustomerParameter registerNewCustomerParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/RegisterCustomer", ReplyAction="http://ricardo.contracts/ICustomerService/RegisterCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.RegisterCustomerResult RegisterCustomer(Draderel.Marketplace.RicardoCustomer.RegisterCustomerParameter registerCustomerParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/CheckNickNameUniqueness", ReplyAction="http://ricardo.contracts/ICustomerService/CheckNickNameUniquenessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.CheckNickNameUniquenessResult CheckNickNameUniqueness(Draderel.Marketplace.RicardoCustomer.CheckNickNameUniquenessParameter checkNickNameUniquenessParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/CheckPasswordComplexity", ReplyAction="http://ricardo.contracts/ICustomerService/CheckPasswordComplexityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.CheckPasswordComplexityResult CheckPasswordComplexity(Draderel.Marketplace.RicardoCustomer.CheckPasswordComplexityParameter checkPasswordComplexityParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/CheckSession", ReplyAction="http://ricardo.contracts/ICustomerService/CheckSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.CheckSessionResult CheckSession(Draderel.Marketplace.RicardoCustomer.CheckSessionParameter checkSessionParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/CheckEmailUniqueness", ReplyAction="http://ricardo.contracts/ICustomerService/CheckEmailUniquenessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.CheckEmailUniquenessResult CheckEmailUniqueness(Draderel.Marketplace.RicardoCustomer.CheckEmailUniquenessParameter checkEmailUniquenessParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetMessages", ReplyAction="http://ricardo.contracts/ICustomerService/GetMessagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetMessagesResult GetMessages(Draderel.Marketplace.RicardoCustomer.GetMessagesParameter getMessagesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetMessage", ReplyAction="http://ricardo.contracts/ICustomerService/GetMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetMessageResult GetMessage(Draderel.Marketplace.RicardoCustomer.GetMessageParameter getMessageParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/DeleteMessage", ReplyAction="http://ricardo.contracts/ICustomerService/DeleteMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.DeleteMessageResult DeleteMessage(Draderel.Marketplace.RicardoCustomer.DeleteMessageParameter deleteMessageParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/ArchiveMessage", ReplyAction="http://ricardo.contracts/ICustomerService/ArchiveMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.ArchiveMessageResult ArchiveMessage(Draderel.Marketplace.RicardoCustomer.ArchiveMessageParameter archiveMessageParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/UnarchiveMessage", ReplyAction="http://ricardo.contracts/ICustomerService/UnarchiveMessageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.UnarchiveMessageResult UnarchiveMessage(Draderel.Marketplace.RicardoCustomer.UnarchiveMessageParameter unarchiveMessageParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/UpdateMessageReadStatus", ReplyAction="http://ricardo.contracts/ICustomerService/UpdateMessageReadStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.UpdateMessageReadStatusResult UpdateMessageReadStatus(Draderel.Marketplace.RicardoCustomer.UpdateMessageReadStatusParameter updateMessageReadStatusParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetPreferences", ReplyAction="http://ricardo.contracts/ICustomerService/GetPreferencesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetPreferencesResult GetPreferences(Draderel.Marketplace.RicardoCustomer.GetPreferencesParameter getPreferencesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/InsertPreferences", ReplyAction="http://ricardo.contracts/ICustomerService/InsertPreferencesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.InsertPreferencesResult InsertPreferences(Draderel.Marketplace.RicardoCustomer.InsertPreferencesParameter insertPreferencesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/ForgottenPassword", ReplyAction="http://ricardo.contracts/ICustomerService/ForgottenPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.ForgottenPasswordResult ForgottenPassword(Draderel.Marketplace.RicardoCustomer.ForgottenPasswordParameter forgottenPasswordParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/NewsletterPreferences", ReplyAction="http://ricardo.contracts/ICustomerService/NewsletterPreferencesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.NewsletterPreferencesResult NewsletterPreferences(Draderel.Marketplace.RicardoCustomer.NewsletterPreferencesParameter newsletterPreferencesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/ValidateAccount", ReplyAction="http://ricardo.contracts/ICustomerService/ValidateAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.ValidateAccountResult ValidateAccount(Draderel.Marketplace.RicardoCustomer.ValidateAccountParameter validateAccountParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/ValidateCustomerAddress", ReplyAction="http://ricardo.contracts/ICustomerService/ValidateCustomerAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.ValidateCustomerAddressResult ValidateCustomerAddress(Draderel.Marketplace.RicardoCustomer.ValidateCustomerAddressParameter validateCustomerAddressParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/ResendValidationMail", ReplyAction="http://ricardo.contracts/ICustomerService/ResendValidationMailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.ResendValidationMailResult ResendValidationMail([System.ServiceModel.MessageParameterAttribute(Name="resendValidationMail")] Draderel.Marketplace.RicardoCustomer.ResendValidationMailParameter resendValidationMail1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetBalance", ReplyAction="http://ricardo.contracts/ICustomerService/GetBalanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetBalanceInformationResult GetBalance(Draderel.Marketplace.RicardoCustomer.GetBalanceInformationParameter getBalanceInformationParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetTransactions", ReplyAction="http://ricardo.contracts/ICustomerService/GetTransactionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetTransactionInformationResult GetTransactions(Draderel.Marketplace.RicardoCustomer.GetTransactionInformationParameter getTransactionInformationParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/InsertSellerLogo", ReplyAction="http://ricardo.contracts/ICustomerService/InsertSellerLogoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.InsertSellerLogoResult InsertSellerLogo(Draderel.Marketplace.RicardoCustomer.InsertSellerLogoParameter insertSellerLogoParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/InsertCompanyLegalSignatory", ReplyAction="http://ricardo.contracts/ICustomerService/InsertCompanyLegalSignatoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.InsertCompanyLegalSignatoryResult InsertCompanyLegalSignatory(Draderel.Marketplace.RicardoCustomer.InsertCompanyLegalSignatoryParameter insertCompanyLegalSignatoryParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetCompanyLegalSignatories", ReplyAction="http://ricardo.contracts/ICustomerService/GetCompanyLegalSignatoriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetCompanyLegalSignatoriesResult GetCompanyLegalSignatories(Draderel.Marketplace.RicardoCustomer.GetCompanyLegalSignatoriesParameter getCompanyLegalSignatoriesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/UpdateCompanyLegalSignatory", ReplyAction="http://ricardo.contracts/ICustomerService/UpdateCompanyLegalSignatoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.UpdateCompanyLegalSignatoryResult UpdateCompanyLegalSignatory(Draderel.Marketplace.RicardoCustomer.UpdateCompanyLegalSignatoryParameter updateCompanyLegalSignatoryParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/DeleteCompanyLegalSignatory", ReplyAction="http://ricardo.contracts/ICustomerService/DeleteCompanyLegalSignatoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.DeleteCompanyLegalSignatoryResult DeleteCompanyLegalSignatory(Draderel.Marketplace.RicardoCustomer.DeleteCompanyLegalSignatoryParameter deleteCompanyLegalSignatoryParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/InsertCustomerTrackingEvent", ReplyAction="http://ricardo.contracts/ICustomerService/InsertCustomerTrackingEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.InsertCustomerTrackingEventResult InsertCustomerTrackingEvent(Draderel.Marketplace.RicardoCustomer.InsertCustomerTrackingEventParameter insertCustomerTrackingEventParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/BanishCustomer", ReplyAction="http://ricardo.contracts/ICustomerService/BanishCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.BanishCustomerResult BanishCustomer(Draderel.Marketplace.RicardoCustomer.BanishCustomerParameter banishCustomerParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/BlockCustomer", ReplyAction="http://ricardo.contracts/ICustomerService/BlockCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.BlockCustomerResult BlockCustomer(Draderel.Marketplace.RicardoCustomer.BlockCustomerParameter blockCustomerParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ICustomerService/GetUserProfile", ReplyAction="http://ricardo.contracts/ICustomerService/GetUserProfileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Draderel.Marketplace.RicardoCustomer.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        Draderel.Marketplace.RicardoCustomer.GetUserProfileResult GetUserProfile(Draderel.Marketplace.RicardoCustomer.GetUserProfileParameter getUserProfileParameter);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LanguageCode", Namespace="http://ricardo.contracts")]
    public enum LanguageCode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandFrAndDe = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandDe = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandFr = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Denmark = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Greece = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Norway = 20,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuestionAnswerTypeFilter", Namespace="http://ricardo.contracts")]
    public enum QuestionAnswerTypeFilter : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnansweredQuestion = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnsweredQuestion = 2,
    }
}
