using System.Runtime.Serialization;

namespace Marketplace.RicardoRatingService {
    /// <remarks/>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ricardo.contracts", ConfigurationName="RicardoRatingService.IRatingService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IRatingService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/IRatingService/GetRatingsCounters", ReplyAction="http://ricardo.contracts/IRatingService/GetRatingsCountersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        GetRatingsCountersResult GetRatingsCounters(GetRatingsCountersParameter getRatingCountersParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/IRatingService/GetRatingsOverview", ReplyAction="http://ricardo.contracts/IRatingService/GetRatingsOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        GetRatingsOverviewResult GetRatingsOverview(GetRatingsOverviewParameter getRatingOverviewParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/IRatingService/GetRatings", ReplyAction="http://ricardo.contracts/IRatingService/GetRatingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        GetRatingsResult GetRatings(GetRatingsParameter getRatingsParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/IRatingService/GetRatingsToGive", ReplyAction="http://ricardo.contracts/IRatingService/GetRatingsToGiveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        GetRatingsToGiveResult GetRatingsToGive(GetRatingsToGiveParameter getRatingsToGiveParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/IRatingService/GetRatingsToReceive", ReplyAction="http://ricardo.contracts/IRatingService/GetRatingsToReceiveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        GetRatingsToReceiveResult GetRatingsToReceive(GetRatingsToReceiveParameter getRatingsToReceiveParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/IRatingService/InsertRating", ReplyAction="http://ricardo.contracts/IRatingService/InsertRatingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        InsertRatingResult InsertRating(InsertRatingParameter insertRatingParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/IRatingService/GetDetailedBrandingRatings", ReplyAction="http://ricardo.contracts/IRatingService/GetDetailedBrandingRatingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        GetDetailedBrandingRatingsResult GetDetailedBrandingRatings(GetDetailedBrandingRatingsParameter getDetailedBrandingRatingsParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/IRatingService/GetBrandingRatings", ReplyAction="http://ricardo.contracts/IRatingService/GetBrandingRatingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        GetBrandingRatingsResult GetBrandingRatings(GetBrandingRatingsParameter getBrandingRatingsParameter);
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="RatingMark", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum RatingMark {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Negative = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Positive = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Neutral = 0,
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="RatingOwnerFilter", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum RatingOwnerFilter {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReceivedRate = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GivenRate = 1,
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="RatingToGiveFilter", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum RatingToGiveFilter {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReceivedRating = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotReceivedRating = 2,
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="RatingToReceiveFilter", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum RatingToReceiveFilter {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GivenRating = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotGivenRating = 2,
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="RatingsType", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum RatingsType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Item = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 1,
    }
}
