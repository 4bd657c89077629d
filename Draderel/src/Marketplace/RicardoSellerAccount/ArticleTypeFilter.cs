namespace Marketplace.RicardoSellerAccount
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArticleTypeFilter", Namespace="http://ricardo.contracts")]
    public enum ArticleTypeFilter {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllAuctions = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuctionsWithBids = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuctionsWithoutBids = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FixedPrice = 4,
    }
}
