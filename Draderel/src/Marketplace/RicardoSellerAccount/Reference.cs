#pragma warning disable 1591

namespace Marketplace.RicardoSellerAccount {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OpenArticlesSortBy", Namespace="http://ricardo.contracts")]
    public enum OpenArticlesSortBy : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByArticleId = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByTitle = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByInternalReference = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByQuantity = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByViewCount = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByObserverCount = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByBidCount = 7,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByStartPrice = 8,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByBuyNowPrice = 9,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByCurrentPrice = 11,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByEndDate = 12,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByRepostCount = 13,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByStartDate = 14,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByCategory = 15,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByShippingFees = 16,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByPaymentText = 17,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByShippingText = 18,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByHasCardPayment = 19,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaidStatus", Namespace="http://ricardo.contracts")]
    public enum PaidStatus : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paid = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotPaid = 2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PlannedArticlesSortBy", Namespace="http://ricardo.contracts")]
    public enum PlannedArticlesSortBy : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByArticleId = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByTitle = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByInternalReference = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByInitialQuantity = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByRepostCount = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByStartPrice = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByBuyNowPrice = 7,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByStartDate = 8,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByEndDate = 9,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByCategory = 10,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByShippingFees = 11,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByPaymentText = 12,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByShippingText = 13,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SortByHasCardPayment = 14,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PremiumPackageType", Namespace="http://ricardo.contracts")]
    public enum PremiumPackageType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Listing = 0,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductViewType", Namespace="http://ricardo.contracts")]
    public enum ProductViewType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LiveAuction = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LiveAutoAuction = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LiveAutoClassified = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlannedAuction = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlannedAutoAuction = 5,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreviewAutoClassified = 6,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivedAuction = 7,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivedAutoAuction = 8,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArchivedAutoClassified = 9,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OfflineArchivedAuction = 10,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OfflineArchivedAutoAuction = 11,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OfflineArchivedAutoClassified = 12,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownAuction = 13,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownClassified = 14,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 15,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShippedStatus", Namespace="http://ricardo.contracts")]
    public enum ShippedStatus : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Shipped = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotShipped = 2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PictureSize", Namespace="http://ricardo.contracts")]
    public enum PictureSize : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Big = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Premium = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Thumbnail = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Medium = 5,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PictureExtension", Namespace="http://ricardo.contracts")]
    public enum PictureExtension : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        png = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        jpg = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        gif = 3,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaidStatusFilter", Namespace="http://ricardo.contracts")]
    public enum PaidStatusFilter : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paid = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotPaid = 2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShippedStatusFilter", Namespace="http://ricardo.contracts")]
    public enum ShippedStatusFilter : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Shipped = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotShipped = 2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LanguageCode", Namespace="http://ricardo.contracts")]
    public enum LanguageCode : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandFrAndDe = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandDe = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandFr = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Denmark = 12,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Greece = 14,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Norway = 20,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ricardo.contracts", ConfigurationName="RicardoSellerAccount.ISellerAccountService")]
    public interface ISellerAccountService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetTemplates", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetTemplatesResult GetTemplates(Marketplace.RicardoSellerAccount.GetTemplatesParameter getTemplatesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetSoldArticle", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetSoldArticleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetSoldArticleResult GetSoldArticle(Marketplace.RicardoSellerAccount.GetSoldArticleParameter getSoldArticleParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetSoldArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetSoldArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetSoldArticlesResult GetSoldArticles(Marketplace.RicardoSellerAccount.GetSoldArticlesParameter getSoldArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetUnsoldArticle", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetUnsoldArticleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetUnsoldArticleResult GetUnsoldArticle(Marketplace.RicardoSellerAccount.GetUnsoldArticleParameter getUnsoldArticleParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetUnsoldArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetUnsoldArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetUnsoldArticlesResult GetUnsoldArticles(Marketplace.RicardoSellerAccount.GetUnsoldArticlesParameter getUnsoldArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetOpenArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetOpenArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetOpenArticlesResult GetOpenArticles(Marketplace.RicardoSellerAccount.GetOpenArticlesParameter getOpenArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetOpenArticle", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetOpenArticleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetOpenArticleResult GetOpenArticle(Marketplace.RicardoSellerAccount.GetOpenArticleParameter getOpenArticleParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetArticle", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetArticleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetArticleResult GetArticle(Marketplace.RicardoSellerAccount.GetArticleParameter getArticleParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetPaymentOptions", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetPaymentOptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetPaymentOptionsResult GetPaymentOptions(Marketplace.RicardoSellerAccount.GetPaymentOptionsParameter getPaymentOptionsParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetPlannedArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetPlannedArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetPlannedArticlesResult GetPlannedArticles(Marketplace.RicardoSellerAccount.GetPlannedArticlesParameter getPlannedArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetPlannedArticle", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetPlannedArticleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetPlannedArticleResult GetPlannedArticle(Marketplace.RicardoSellerAccount.GetPlannedArticleParameter getPlannedArticleParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetPlannedPictures", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetPlannedPicturesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetPlannedPicturesResult GetPlannedPictures(Marketplace.RicardoSellerAccount.GetPlannedPicturesParameter getPlannedPicturesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetSellerPackages", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetSellerPackagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetSellerPackagesResult GetSellerPackages(Marketplace.RicardoSellerAccount.GetSellerPackagesParameter getSellerPackagesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/InsertSellerPackage", ReplyAction="http://ricardo.contracts/ISellerAccountService/InsertSellerPackageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.InsertSellerPackageResult InsertSellerPackage(Marketplace.RicardoSellerAccount.InsertSellerPackageParameter insertSellerPackageParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/SetPremiumPackageAutomaticReac" +
            "tivation", ReplyAction="http://ricardo.contracts/ISellerAccountService/SetPremiumPackageAutomaticReac" +
            "tivationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.SetPremiumPackageAutomaticReactivationResult SetPremiumPackageAutomaticReactivation(Marketplace.RicardoSellerAccount.SetPremiumPackageAutomaticReactivationParameter setPremiumPackageAutomaticReactivationParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetClassified", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetClassifiedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetClassifiedResult GetClassified(Marketplace.RicardoSellerAccount.GetClassifiedParameter getClassifiedParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/InsertAnswer", ReplyAction="http://ricardo.contracts/ISellerAccountService/InsertAnswerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.InsertAnswerResult InsertAnswer(Marketplace.RicardoSellerAccount.InsertAnswerParameter insertAnswerParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetArticlesResult GetArticles(Marketplace.RicardoSellerAccount.GetArticlesParameter getAuctionsParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetClosedArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetClosedArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetClosedArticlesResult GetClosedArticles(Marketplace.RicardoSellerAccount.GetClosedArticlesParameter getClosedArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetClassifieds", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetClassifiedsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetClassifiedsResult GetClassifieds(Marketplace.RicardoSellerAccount.GetClassifiedsParameter getClassifiedsParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetClosedClassifieds", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetClosedClassifiedsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetClosedClassifiedsResult GetClosedClassifieds(Marketplace.RicardoSellerAccount.GetClosedClassifiedsParameter getClosedClassifiedsParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/AssertArticleModification", ReplyAction="http://ricardo.contracts/ISellerAccountService/AssertArticleModificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.AssertArticleModificationResult AssertArticleModification(Marketplace.RicardoSellerAccount.AssertArticleModificationParameter assertArticleModificationParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/AssertClassifiedModification", ReplyAction="http://ricardo.contracts/ISellerAccountService/AssertClassifiedModificationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.AssertClassifiedModificationResult AssertClassifiedModification(Marketplace.RicardoSellerAccount.AssertClassifiedModificationParameter assertClassifiedModificationParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/AddCardPaymentOption", ReplyAction="http://ricardo.contracts/ISellerAccountService/AddCardPaymentOptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.AddCardPaymentOptionResult AddCardPaymentOption(Marketplace.RicardoSellerAccount.AddCardPaymentOptionParameter addCardPaymentOptionParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/RemoveCardPaymentOption", ReplyAction="http://ricardo.contracts/ISellerAccountService/RemoveCardPaymentOptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.RemoveCardPaymentOptionResult RemoveCardPaymentOption(Marketplace.RicardoSellerAccount.RemoveCardPaymentOptionParameter removeCardPaymentOptionParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/SetCumulativeShipping", ReplyAction="http://ricardo.contracts/ISellerAccountService/SetCumulativeShippingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.SetCumulativeShippingResult SetCumulativeShipping(Marketplace.RicardoSellerAccount.SetCumulativeShippingParameter setCumulativeShippingParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetAllSellerArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetAllSellerArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetAllSellerArticlesResult GetAllSellerArticles(Marketplace.RicardoSellerAccount.GetAllSellerArticlesParameter getAllSellerArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetDetailedClassifieds", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetDetailedClassifiedsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetDetailedClassifiedsResult GetDetailedClassifieds(Marketplace.RicardoSellerAccount.GetDetailedClassifiedsParameter getDetailedClassifiedsParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/GetDetailedArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/GetDetailedArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.GetDetailedArticlesResult GetDetailedArticles(Marketplace.RicardoSellerAccount.GetDetailedArticlesParameter getDetailedArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/ArchiveUnarchiveArticles", ReplyAction="http://ricardo.contracts/ISellerAccountService/ArchiveUnarchiveArticlesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.ArchiveUnarchiveArticlesResult ArchiveUnarchiveArticles(Marketplace.RicardoSellerAccount.ArchiveUnarchiveArticlesParameter archiveUnarchiveArticlesParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/SetSellerTransactions", ReplyAction="http://ricardo.contracts/ISellerAccountService/SetSellerTransactionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.SetSellerTransactionsResult SetSellerTransactions(Marketplace.RicardoSellerAccount.SetSellerTransactionsParameter setSellerTransactionsParameter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellerAccountService/SetSellerEWalletStatus", ReplyAction="http://ricardo.contracts/ISellerAccountService/SetSellerEWalletStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSellerAccount.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        Marketplace.RicardoSellerAccount.SetSellerEWalletStatusResult SetSellerEWalletStatus(Marketplace.RicardoSellerAccount.SetSellerEWalletStatusParameter setSellerEWalletStatusParameter);
    }
}

#pragma warning restore 1591
