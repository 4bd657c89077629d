using System.ServiceModel;
using System.Xml.Serialization;

namespace Draderel.Marketplace.SumoScout
{
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class CategoriesListData { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class Category { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class CategoryData { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class CategoryFilter { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class ExternalCategories { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class ExternalCategory { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class ExternalCategoryFilter { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class Item { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class Login { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class LoginPW { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class Source { }
    [XmlType(Namespace = "urn:auctionwsdl")]
    public partial class Terms { }
    [MessageContract(WrapperName = "addItems", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class addItemsRequest { }
    [MessageContract(WrapperName = "addItemsResponse", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class addItemsResponse { }
    [MessageContract(WrapperName = "cancelTransaction", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class cancelTransactionRequest { }
    [MessageContract(WrapperName = "cancelTransactionResponse", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class cancelTransactionResponse { }
    [MessageContract(WrapperName = "getCategories_noRPC", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class getCategories_noRPCRequest { }
    [MessageContract(WrapperName = "getCategories_noRPCResponse", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class getCategories_noRPCResponse { }
    [MessageContract(WrapperName = "getExistingItems", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class getExistingItemsRequest { }
    [MessageContract(WrapperName = "getExistingItemsResponse", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class getExistingItemsResponse { }
    [MessageContract(WrapperName = "getOrders", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class getOrdersRequest { }
    [MessageContract(WrapperName = "getOrdersResponse", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class getOrdersResponse { }
    [MessageContract(WrapperName = "getTransactions", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class getTransactionsRequest { }
    [MessageContract(WrapperName = "getTransactionsResponse", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class getTransactionsResponse { }
    [MessageContract(WrapperName = "listItemQuantities", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class listItemQuantitiesRequest { }
    [MessageContract(WrapperName = "listItemQuantitiesResponse", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class listItemQuantitiesResponse { }
    [MessageContract(WrapperName = "updateItems", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class updateItemsRequest { }
    [MessageContract(WrapperName = "updateItemsResponse", WrapperNamespace = "urn:auctionwsdl", IsWrapped = true)]
    public partial class updateItemsResponse { }
}
