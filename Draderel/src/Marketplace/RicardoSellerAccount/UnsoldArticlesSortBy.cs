namespace Marketplace.RicardoSellerAccount
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;


    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="UnsoldArticlesSortBy", Namespace="http://ricardo.contracts")]
    public enum UnsoldArticlesSortBy
    {
        [EnumMember]
        SortByArticleId = 1,
        [EnumMember]
        SortByTitle = 2,
        [EnumMember]
        SortByInternalReference = 3,
        [EnumMember]
        SortByQuantity = 4,
        [EnumMember]
        SortByViewCount = 5,
        [EnumMember]
        SortByObserverCount = 6,
        [EnumMember]
        SortByStartPrice = 7,
        [EnumMember]
        SortByEndDate = 8,
        [EnumMember]
        SortByDuration = 9,
        [EnumMember]
        SortByBuyNowPrice = 10,
        [EnumMember]
        SortByStartDate = 11,
        [EnumMember]
        SortByBidCount = 12,
        [EnumMember]
        SortByCategory = 13,
        [EnumMember]
        SortByShippingFees = 14,
        [EnumMember]
        SortByPaymentText = 15,
        [EnumMember]
        SortByShippingText = 16,
        [EnumMember]
        SortByHasCardPayment = 17
    }
}
