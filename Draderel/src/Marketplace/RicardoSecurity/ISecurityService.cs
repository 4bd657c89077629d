namespace Marketplace.RicardoSecurity {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ricardo.contracts", ConfigurationName="RicardoSecurity.ISecurityService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISecurityService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/CreateTemporaryCredential", ReplyAction="http://ricardo.contracts/ISecurityService/CreateTemporaryCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        CreateTemporaryCredentialResult CreateTemporaryCredential(CreateTemporaryCredentialParameter createTemporaryCredentialParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/CreateTokenCredential", ReplyAction="http://ricardo.contracts/ISecurityService/CreateTokenCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        CreateTokenCredentialResult CreateTokenCredential(CreateTokenCredentialParameter createTokenCredentialParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/RefreshTokenCredential", ReplyAction="http://ricardo.contracts/ISecurityService/RefreshTokenCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        RefreshTokenCredentialResult RefreshTokenCredential(RefreshTokenCredentialParameter refreshTokenCredentialParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/CreateAntiforgeryToken", ReplyAction="http://ricardo.contracts/ISecurityService/CreateAntiforgeryTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        CreateAntiforgeryTokenResult CreateAntiforgeryToken(CreateAntiforgeryTokenParameter createAntiforgeryTokenParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/Login", ReplyAction="http://ricardo.contracts/ISecurityService/LoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        LoginResult Login(LoginParameter loginParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/ForgottenPassword", ReplyAction="http://ricardo.contracts/ISecurityService/ForgottenPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        ForgottenPasswordResult ForgottenPassword(ForgottenPasswordParameter forgottenPasswordParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/GetAnonymousTokenCredential", ReplyAction="http://ricardo.contracts/ISecurityService/GetAnonymousTokenCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        GetAnonymousTokenCredentialResult GetAnonymousTokenCredential(GetAnonymousTokenCredentialParameter getAnonymousTokenCredentialParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/UpdateTokenCredentialPartnership", ReplyAction="http://ricardo.contracts/ISecurityService/UpdateTokenCredentialPartnershipResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        UpdateTokenCredentialPartnershipResult UpdateTokenCredentialPartnership(UpdateTokenCredentialPartnershipParameter updateTokenCredentialPartnershipParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISecurityService/CheckToken", ReplyAction="http://ricardo.contracts/ISecurityService/CheckTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        CheckTokenResult CheckToken(CheckTokenParameter checkTokenParameter);
    }
}
