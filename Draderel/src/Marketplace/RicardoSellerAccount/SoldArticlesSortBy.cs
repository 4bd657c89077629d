namespace Marketplace.RicardoSellerAccount
{
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;


    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="SoldArticlesSortBy", Namespace="http://ricardo.contracts")]
    public enum SoldArticlesSortBy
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
        SortByBidCount = 7,
        [EnumMember]
        SortByStartPrice = 8,
        [EnumMember]
        SortByBuyNowPrice = 9,
        [EnumMember]
        SortByBuyerNick = 10,
        [EnumMember]
        SortByCurrentPrice = 11,
        [EnumMember]
        SortByEndDate = 12,
        [EnumMember]
        SortByRepostCount = 13,
        [EnumMember]
        SortByStartDate = 14,
        [EnumMember]
        SortByCategory = 16,
        [EnumMember]
        SortByShippingFees = 17,
        [EnumMember]
        SortByCompanyName = 18,
        [EnumMember]
        SortByFirstName = 19,
        [EnumMember]
        SortByAddress1 = 20,
        [EnumMember]
        SortByAddress2 = 21,
        [EnumMember]
        SortByPostBox = 22,
        [EnumMember]
        SortByZipCode = 23,
        [EnumMember]
        SortByCity = 24,
        [EnumMember]
        SortByCountry = 25,
        [EnumMember]
        SortByEmail = 26,
        [EnumMember]
        SortByPhoneNumber = 27,
        [EnumMember]
        SortByMobilePhone = 28,
        [EnumMember]
        SortByPaymentText = 29,
        [EnumMember]
        SortByShippingText = 30,
        [EnumMember]
        SortByHasCardPayment = 31,
        [EnumMember]
        SortByLastName = 32,
        [EnumMember]
        SortByTransactionId = 33
    }
}
