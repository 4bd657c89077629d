namespace Marketplace.RicardoSell
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ricardo.contracts", ConfigurationName="RicardoSell.ISellService")]
    public interface ISellService
    {
        
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/InsertArticle", ReplyAction="http://ricardo.contracts/ISellService/InsertArticleResponse")]
        Marketplace.RicardoSell.InsertArticleResult InsertArticle(Marketplace.RicardoSell.InsertArticleParameter insertArticleParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/CreateArticle", ReplyAction="http://ricardo.contracts/ISellService/CreateArticleResponse")]
        Marketplace.RicardoSell.CreateArticleResponse CreateArticle(Marketplace.RicardoSell.CreateArticleRequest request);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/InsertArticles", ReplyAction="http://ricardo.contracts/ISellService/InsertArticlesResponse")]
        Marketplace.RicardoSell.InsertArticlesResult InsertArticles(Marketplace.RicardoSell.InsertArticlesParameter insertArticlesParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/CloseArticle", ReplyAction="http://ricardo.contracts/ISellService/CloseArticleResponse")]
        Marketplace.RicardoSell.CloseArticleResult CloseArticle(Marketplace.RicardoSell.CloseArticleParameter closeArticleParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/CloseArticles", ReplyAction="http://ricardo.contracts/ISellService/CloseArticlesResponse")]
        Marketplace.RicardoSell.CloseArticlesResult CloseArticles(Marketplace.RicardoSell.CloseArticlesParameter closeArticlesParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/DeletePlannedArticle", ReplyAction="http://ricardo.contracts/ISellService/DeletePlannedArticleResponse")]
        Marketplace.RicardoSell.DeletePlannedArticleResult DeletePlannedArticle(Marketplace.RicardoSell.DeletePlannedArticleParameter deletePlannedArticleParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/DeletePlannedArticles", ReplyAction="http://ricardo.contracts/ISellService/DeletePlannedArticlesResponse")]
        Marketplace.RicardoSell.DeletePlannedArticlesResult DeletePlannedArticles(Marketplace.RicardoSell.DeletePlannedArticlesParameter deletePlannedArticlesParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/AddArticlePictures", ReplyAction="http://ricardo.contracts/ISellService/AddArticlePicturesResponse")]
        Marketplace.RicardoSell.AddArticlePicturesResult AddArticlePictures(Marketplace.RicardoSell.AddArticlePicturesParameter addArticlePicturesParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdateArticle", ReplyAction="http://ricardo.contracts/ISellService/UpdateArticleResponse")]
        Marketplace.RicardoSell.UpdateArticleResult UpdateArticle(Marketplace.RicardoSell.UpdateArticleParameter updateArticleParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/ModifyArticle", ReplyAction="http://ricardo.contracts/ISellService/ModifyArticleResponse")]
        Marketplace.RicardoSell.ModifyArticleResponse ModifyArticle(Marketplace.RicardoSell.ModifyArticleRequest request);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdatePlannedArticle", ReplyAction="http://ricardo.contracts/ISellService/UpdatePlannedArticleResponse")]
        Marketplace.RicardoSell.UpdatePlannedArticleResult UpdatePlannedArticle(Marketplace.RicardoSell.UpdatePlannedArticleParameter updatePlannedArticleParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/RelistArticle", ReplyAction="http://ricardo.contracts/ISellService/RelistArticleResponse")]
        Marketplace.RicardoSell.RelistArticleResult RelistArticle(Marketplace.RicardoSell.RelistArticleParameter relistArticleParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/RelistArticleWithoutModification", ReplyAction="http://ricardo.contracts/ISellService/RelistArticleWithoutModificationResponse")]
        Marketplace.RicardoSell.RelistArticleWithoutModificationResult RelistArticleWithoutModification(Marketplace.RicardoSell.RelistArticleWithoutModificationParameter relistArticleWithoutModificationParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/RelistArticlesWithoutModification", ReplyAction="http://ricardo.contracts/ISellService/RelistArticlesWithoutModificationResponse")]
        Marketplace.RicardoSell.RelistArticlesWithoutModificationResult RelistArticlesWithoutModification(Marketplace.RicardoSell.RelistArticlesWithoutModificationParameter relistArticlesWithoutParameterResultParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/RelistClassifiedsWithoutModification", ReplyAction="http://ricardo.contracts/ISellService/RelistClassifiedsWithoutModificationResponse")]
        Marketplace.RicardoSell.RelistClassifiedsWithoutModificationResult RelistClassifiedsWithoutModification(Marketplace.RicardoSell.RelistClassifiedsWithoutModificationParameter relistClassifiedsWithoutParameterResultParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/RelistClassifieds", ReplyAction="http://ricardo.contracts/ISellService/RelistClassifiedsResponse")]
        Marketplace.RicardoSell.RelistClassifiedsResult RelistClassifieds(Marketplace.RicardoSell.RelistClassifiedsParameter relistClassifiedsParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/RelistArticles", ReplyAction="http://ricardo.contracts/ISellService/RelistArticlesResponse")]
        Marketplace.RicardoSell.RelistArticlesResult RelistArticles(Marketplace.RicardoSell.RelistArticlesParameter relistArticlesParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/AppendArticleDescription", ReplyAction="http://ricardo.contracts/ISellService/AppendArticleDescriptionResponse")]
        Marketplace.RicardoSell.AppendArticleDescriptionResult AppendArticleDescription(Marketplace.RicardoSell.AppendArticleDescriptionParameter appendArticleDescriptionParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdateArticlePictures", ReplyAction="http://ricardo.contracts/ISellService/UpdateArticlePicturesResponse")]
        Marketplace.RicardoSell.UpdateArticlePicturesResult UpdateArticlePictures(Marketplace.RicardoSell.UpdateArticlePicturesParameter updateArticlePicturesParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdatePlannedArticlePictures", ReplyAction="http://ricardo.contracts/ISellService/UpdatePlannedArticlePicturesResponse")]
        Marketplace.RicardoSell.UpdatePlannedArticlePicturesResult UpdatePlannedArticlePictures(Marketplace.RicardoSell.UpdatePlannedArticlePicturesParameter updatePlannedArticlePicturesParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/GetArticleFee", ReplyAction="http://ricardo.contracts/ISellService/GetArticleFeeResponse")]
        Marketplace.RicardoSell.GetArticleFeeResult GetArticleFee(Marketplace.RicardoSell.GetArticleFeeParameter getArticleFeeParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/GetArticlesFee", ReplyAction="http://ricardo.contracts/ISellService/GetArticlesFeeResponse")]
        Marketplace.RicardoSell.GetArticlesFeeResult GetArticlesFee(Marketplace.RicardoSell.GetArticlesFeeParameter getArticlesFeeParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/GetUpdateArticleFee", ReplyAction="http://ricardo.contracts/ISellService/GetUpdateArticleFeeResponse")]
        Marketplace.RicardoSell.GetUpdateArticleFeeResult GetUpdateArticleFee(Marketplace.RicardoSell.GetUpdateArticleFeeParameter getUpdateArticleFeeParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/GetUpdateArticlesFee", ReplyAction="http://ricardo.contracts/ISellService/GetUpdateArticlesFeeResponse")]
        Marketplace.RicardoSell.GetUpdateArticlesFeeResult GetUpdateArticlesFee(Marketplace.RicardoSell.GetUpdateArticlesFeeParameter getUpdateArticlesFeeParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/GetUpdateClassifiedFee", ReplyAction="http://ricardo.contracts/ISellService/GetUpdateClassifiedFeeResponse")]
        Marketplace.RicardoSell.GetUpdateClassifiedFeeResult GetUpdateClassifiedFee(Marketplace.RicardoSell.GetUpdateClassifiedFeeParameter getUpdateClassifiedFeeParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/CloseClassified", ReplyAction="http://ricardo.contracts/ISellService/CloseClassifiedResponse")]
        Marketplace.RicardoSell.CloseClassifiedResult CloseClassified(Marketplace.RicardoSell.CloseClassifiedParameter closeClassifiedParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/CloseClassifieds", ReplyAction="http://ricardo.contracts/ISellService/CloseClassifiedsResponse")]
        Marketplace.RicardoSell.CloseClassifiedsResult CloseClassifieds(Marketplace.RicardoSell.CloseClassifiedsParameter closeClassifiedsParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/InsertClassified", ReplyAction="http://ricardo.contracts/ISellService/InsertClassifiedResponse")]
        Marketplace.RicardoSell.InsertClassifiedResult InsertClassified(Marketplace.RicardoSell.InsertClassifiedParameter insertClassifiedParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/InsertClassifieds", ReplyAction="http://ricardo.contracts/ISellService/InsertClassifiedsResponse")]
        Marketplace.RicardoSell.InsertClassifiedsResult InsertClassifieds(Marketplace.RicardoSell.InsertClassifiedsParameter insertClassifiedsParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdateClassified", ReplyAction="http://ricardo.contracts/ISellService/UpdateClassifiedResponse")]
        Marketplace.RicardoSell.UpdateClassifiedResult UpdateClassified(Marketplace.RicardoSell.UpdateClassifiedParameter updateClassifiedParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/RelistClassified", ReplyAction="http://ricardo.contracts/ISellService/RelistClassifiedResponse")]
        Marketplace.RicardoSell.RelistClassifiedResult RelistClassified(Marketplace.RicardoSell.RelistClassifiedParameter relistClassifiedParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/RelistClassifiedWithoutModification", ReplyAction="http://ricardo.contracts/ISellService/RelistClassifiedWithoutModificationResponse")]
        Marketplace.RicardoSell.RelistClassifiedResult RelistClassifiedWithoutModification(Marketplace.RicardoSell.RelistClassifiedWithoutModificationParameter relistClassifiedParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdateArticleBuyNowQuantity", ReplyAction="http://ricardo.contracts/ISellService/UpdateArticleBuyNowQuantityResponse")]
        Marketplace.RicardoSell.UpdateArticleBuyNowQuantityResult UpdateArticleBuyNowQuantity(Marketplace.RicardoSell.UpdateArticleBuyNowQuantityParameter updateArticleBuyNowQuantityParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdateArticleBuyNowRelistCount", ReplyAction="http://ricardo.contracts/ISellService/UpdateArticleBuyNowRelistCountResponse")]
        Marketplace.RicardoSell.UpdateArticleBuyNowRelistCountResult UpdateArticleBuyNowRelistCount(Marketplace.RicardoSell.UpdateArticleBuyNowRelistCountParameter updateArticleBuyNowRelistCountParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdateArticleBuyNowPrice", ReplyAction="http://ricardo.contracts/ISellService/UpdateArticleBuyNowPriceResponse")]
        Marketplace.RicardoSell.UpdateArticleBuyNowPriceResult UpdateArticleBuyNowPrice(Marketplace.RicardoSell.UpdateArticleBuyNowPriceParameter updateArticleBuyNowPriceParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/UpdateClassifiedPictures", ReplyAction="http://ricardo.contracts/ISellService/UpdateClassifiedPicturesResponse")]
        Marketplace.RicardoSell.UpdateClassifiedPicturesResult UpdateClassifiedPictures(Marketplace.RicardoSell.UpdateClassifiedPicturesParameter updateclassifiedPicturesParameter);

        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.TechnicalFault), Action="BaseFaultAction", Name="TechnicalFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(Marketplace.RicardoSell.BusinessFault), Action="BaseFaultAction", Name="BusinessFault")]
        [System.ServiceModel.OperationContractAttribute(Action="http://ricardo.contracts/ISellService/InsertPreviewConvertedClassified", ReplyAction="http://ricardo.contracts/ISellService/InsertPreviewConvertedClassifiedResponse")]
        Marketplace.RicardoSell.InsertPreviewConvertedClassifiedResult InsertPreviewConvertedClassified(Marketplace.RicardoSell.InsertPreviewConvertedClassifiedParameter insertPreviewConvertedClassifiedParameter);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InternalReferenceType", Namespace="http://ricardo.contracts")]
    public enum InternalReferenceType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SellerSpecific = 1,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LanguageCode", Namespace="http://ricardo.contracts")]
    public enum LanguageCode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandFrAndDe = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandDe = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SwitzerlandFr = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Denmark = 12,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Greece = 14,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Norway = 20,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PictureExtension", Namespace="http://ricardo.contracts")]
    public enum PictureExtension {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        png = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        jpg = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        gif = 3,
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PromotionCode", Namespace="http://ricardo.contracts")]
    [System.FlagsAttribute()]
    public enum PromotionCode {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Subtitle = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        BuyNow = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PremiumHomePage = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ShowCase = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Thumbnail = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MyArticles = 32,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutomaticIncrement = 64,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PremiumCategoryBronze = 128,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PremiumCategorySilver = 256,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PremiumCategoryGold = 512,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture1 = 1024,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture2 = 2048,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture3 = 4096,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture4 = 8192,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture5 = 16384,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture6 = 32768,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture7 = 65536,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture8 = 131072,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture9 = 262144,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Picture10 = 524288,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LoginUser = 1048576,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PersonalHomePage = 2097152,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bold = 4194304,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Highlight = 8388608,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PremiumCategory = 16777216,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PlannedArticle = 33554432,
    }
}
