using System.Runtime.Serialization;

namespace Marketplace.RicardoRatingService
{
    [DataContract(Name = "BusinessFault", Namespace = "http://ricardo.contracts")]
    public partial class BusinessFault { }
    [DataContract(Name = "GetBrandingRatingsParameter", Namespace = "http://ricardo.contracts")]
    public partial class GetBrandingRatingsParameter { }
    [DataContract(Name = "GetBrandingRatingsResult", Namespace = "http://ricardo.contracts")]
    public partial class GetBrandingRatingsResult { }
    [DataContract(Name = "GetDetailedBrandingRatingsParameter", Namespace = "http://ricardo.contracts")]
    public partial class GetDetailedBrandingRatingsParameter { }
    [DataContract(Name = "GetDetailedBrandingRatingsResult", Namespace = "http://ricardo.contracts")]
    public partial class GetDetailedBrandingRatingsResult { }
    [DataContract(Name = "GetRatingsCountersParameter", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsCountersParameter { }
    [DataContract(Name = "GetRatingsCountersResult", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsCountersResult { }
    [DataContract(Name = "GetRatingsOverviewParameter", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsOverviewParameter { }
    [DataContract(Name = "GetRatingsOverviewResult", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsOverviewResult { }
    [DataContract(Name = "GetRatingsParameter", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsParameter { }
    [DataContract(Name = "GetRatingsResult", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsResult { }
    [DataContract(Name = "GetRatingsToGiveParameter", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsToGiveParameter { }
    [DataContract(Name = "GetRatingsToGiveResult", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsToGiveResult { }
    [DataContract(Name = "GetRatingsToReceiveParameter", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsToReceiveParameter { }
    [DataContract(Name = "GetRatingsToReceiveResult", Namespace = "http://ricardo.contracts")]
    public partial class GetRatingsToReceiveResult { }
    [DataContract(Name = "InsertRatingParameter", Namespace = "http://ricardo.contracts")]
    public partial class InsertRatingParameter { }
    [DataContract(Name = "InsertRatingResult", Namespace = "http://ricardo.contracts")]
    public partial class InsertRatingResult { }
    [DataContract(Name = "TechnicalFault", Namespace = "http://ricardo.contracts")]
    public partial class TechnicalFault { }
}
