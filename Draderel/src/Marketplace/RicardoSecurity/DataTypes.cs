using System.Runtime.Serialization;

namespace Marketplace.RicardoSecurity
{
    [DataContract(Name = "BusinessFault", Namespace = "http://ricardo.contracts")]
    public partial class BusinessFault { }
    [DataContract(Name = "CheckTokenParameter", Namespace = "http://ricardo.contracts")]
    public partial class CheckTokenParameter { }
    [DataContract(Name = "CheckTokenResult", Namespace = "http://ricardo.contracts")]
    public partial class CheckTokenResult { }
    [DataContract(Name = "CreateAntiforgeryTokenParameter", Namespace = "http://ricardo.contracts")]
    public partial class CreateAntiforgeryTokenParameter { }
    [DataContract(Name = "CreateAntiforgeryTokenResult", Namespace = "http://ricardo.contracts")]
    public partial class CreateAntiforgeryTokenResult { }
    [DataContract(Name = "CreateTemporaryCredentialParameter", Namespace = "http://ricardo.contracts")]
    public partial class CreateTemporaryCredentialParameter { }
    [DataContract(Name = "CreateTemporaryCredentialResult", Namespace = "http://ricardo.contracts")]
    public partial class CreateTemporaryCredentialResult { }
    [DataContract(Name = "CreateTokenCredentialParameter", Namespace = "http://ricardo.contracts")]
    public partial class CreateTokenCredentialParameter { }
    [DataContract(Name = "CreateTokenCredentialResult", Namespace = "http://ricardo.contracts")]
    public partial class CreateTokenCredentialResult { }
    [DataContract(Name = "ForgottenPasswordParameter", Namespace = "http://ricardo.contracts")]
    public partial class ForgottenPasswordParameter { }
    [DataContract(Name = "ForgottenPasswordResult", Namespace = "http://ricardo.contracts")]
    public partial class ForgottenPasswordResult { }
    [DataContract(Name = "GetAnonymousTokenCredentialParameter", Namespace = "http://ricardo.contracts")]
    public partial class GetAnonymousTokenCredentialParameter { }
    [DataContract(Name = "GetAnonymousTokenCredentialResult", Namespace = "http://ricardo.contracts")]
    public partial class GetAnonymousTokenCredentialResult { }
    [DataContract(Name = "LoginParameter", Namespace = "http://ricardo.contracts")]
    public partial class LoginParameter { }
    [DataContract(Name = "LoginResult", Namespace = "http://ricardo.contracts")]
    public partial class LoginResult { }
    [DataContract(Name = "RefreshTokenCredentialParameter", Namespace = "http://ricardo.contracts")]
    public partial class RefreshTokenCredentialParameter { }
    [DataContract(Name = "RefreshTokenCredentialResult", Namespace = "http://ricardo.contracts")]
    public partial class RefreshTokenCredentialResult { }
    [DataContract(Name = "TechnicalFault", Namespace = "http://ricardo.contracts")]
    public partial class TechnicalFault { }
    [DataContract(Name = "UpdateTokenCredentialPartnershipParameter", Namespace = "http://ricardo.contracts")]
    public partial class UpdateTokenCredentialPartnershipParameter { }
    [DataContract(Name = "UpdateTokenCredentialPartnershipResult", Namespace = "http://ricardo.contracts")]
    public partial class UpdateTokenCredentialPartnershipResult { }
}
