using System.Xml.Serialization;

namespace Draderel.Marketplace.Auvito
{
    [SoapType(Namespace = "auvito")]
    public partial class AddItemRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class AddItemResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class AddShopCategoryRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class AddShopCategoryResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class AuctionType { }
    [SoapType(Namespace = "auvito")]
    public partial class AuctionsOfMemberRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class AuctionsOfMemberResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class BidType { }
    [SoapType(Namespace = "auvito")]
    public partial class CategoriesRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class CategoriesResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class CategoryMappingType { }
    [SoapType(Namespace = "auvito")]
    public partial class CategoryType { }
    [SoapType(Namespace = "auvito")]
    public partial class DeleteItemRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class DeleteItemResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class FeeType { }
    [SoapType(Namespace = "auvito")]
    public partial class GetItemResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class LeaveFeedbackRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class LeaveFeedbackResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class LoginInformation { }
    [SoapType(Namespace = "auvito")]
    public partial class MemberDetailsRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class MemberDetailsResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class PaymentsRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class PriceOfferType { }
    [SoapType(Namespace = "auvito")]
    public partial class PriceOffersRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class PriceOffersResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class QuestionType { }
    [SoapType(Namespace = "auvito")]
    public partial class ResultType { }
    [SoapType(Namespace = "auvito")]
    public partial class SearchResultsRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class SearchResultsResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class ShippingType { }
    [SoapType(Namespace = "auvito")]
    public partial class ShopCategoriesRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class ShopCategoriesResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class ShopCategoryType { }
    [SoapType(Namespace = "auvito")]
    public partial class TransactionsRequestType { }
    [SoapType(Namespace = "auvito")]
    public partial class TransactionsResponseType { }
    [SoapType(Namespace = "auvito")]
    public partial class WinnerType { }
}
