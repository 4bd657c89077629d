namespace Draderel.Marketplace.SumoScout
{
    [System.ServiceModel.ServiceContractAttribute(
         Namespace = "urn:auctionwsdl",
         ConfigurationName = "SumoScout.auctionwsdlPortType"
         )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute(
         "System.ServiceModel",
         "4.0.0.0"
         )]
    public interface auctionwsdlPortType
    {
        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getItem",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getItem(ref string version, out string result, ref string message, Login login, ref Item item);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#addItem",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void addItem(ref string version, out string result, ref string message, Login login, ref Item item);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#addItems",
              ReplyAction = "*"
              )]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        addItemsResponse addItems(addItemsRequest request);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#updateItem",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void updateItem(ref string version, out string result, ref string message, Login login, ref Item item);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#updateItems",
              ReplyAction = "*"
              )]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        updateItemsResponse updateItems(updateItemsRequest request);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#deleteItem",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void deleteItem(ref string version, out string result, ref string message, Login login, ref Item item);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#deleteItemsBySeller",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void deleteItemsBySeller(ref string version, out string result, ref string message, Login login, ref Item item);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#deleteItemsBySellerType2",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void deleteItemsBySellerType2(ref string version, out string result, ref string message, Login login, ref Item item);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getCategories_noRPC",
              ReplyAction = "*"
              )]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getCategories_noRPCResponse getCategories_noRPC(getCategories_noRPCRequest request);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getCategory",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getCategory(
             ref string version,
             out string result,
             ref string message,
             out Draderel.Marketplace.SumoScout.CategoryData category,
             Login login,
             int categoryId
             );

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getCategoryPath",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getCategoryPath(ref string version, out string result, ref string message, Login login, int categoryId);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getToken",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getToken(ref string version, out string result, ref string message, out Item item, LoginPW login);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getItemsCount",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getItemsCount(ref string version, out string result, ref string message, Login login, int seller);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getExistingItems",
              ReplyAction = "*"
              )]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getExistingItemsResponse getExistingItems(getExistingItemsRequest request);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getTerms",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getTerms(ref string version, out string result, ref string message, out Terms terms, Login login, int sellernum);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#addTerms",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void addTerms(ref string version, out string result, ref string message, Login login, int sellernum, ref Terms terms);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#deleteTerms",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void deleteTerms(ref string version, out string result, ref string message, out Terms terms, Login login, int sellernum);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#addCategory",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void addCategory(
             ref string version,
             out string result,
             ref string message,
             [System.ServiceModel.MessageParameterAttribute(
                  Name = "category"
                  )]  out CategoryData category1,
             Login login,
             Category category,
             Category category2
             );

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#deleteCategory",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void deleteCategory(
             ref string version,
             out string result,
             ref string message,
             [System.ServiceModel.MessageParameterAttribute(
                  Name = "category"
                  )]  out CategoryData category1,
             Login login,
             Category category,
             Category category2
             );

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#changeCategoryName",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void changeCategoryName(
             ref string version,
             out string result,
             ref string message,
             out Draderel.Marketplace.SumoScout.CategoryData category,
             Login login,
             int categoryId,
             string categoryName,
             string categoryPath
             );

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#changeCategoryFrom",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void changeCategoryFrom(
             ref string version,
             out string result,
             ref string message,
             out Draderel.Marketplace.SumoScout.CategoryData category,
             Login login,
             int categoryId,
             int categoryFrom
             );

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#moveItems",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void moveItems(
             ref string version,
             out string result,
             ref string message,
             [System.ServiceModel.MessageParameterAttribute(
                  Name = "category"
                  )]  out CategoryData category1,
             Login login,
             Category category,
             Category category2
             );

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#addExternalCategory",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void addExternalCategory(ref string version, out string result, ref string message, Login login, ExternalCategory category);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#addExternalCategories",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void addExternalCategories(ref string version, out string result, ref string message, Login login, ExternalCategories categories);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#updateExternalCategory",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void updateExternalCategory(ref string version, out string result, ref string message, Login login, ExternalCategory category);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#deleteExternalCategory",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void deleteExternalCategory(ref string version, out string result, ref string message, Login login, ExternalCategory category);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getExternalCategory",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getExternalCategory(ref string version, out string result, ref string message, Login login, ref ExternalCategory category);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getCategoriesList",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getCategoriesList(
             ref string version,
             out string result,
             ref string message,
             out CategoriesListData categories,
             out int count,
             Login login,
             CategoryFilter filter
             );

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getExternalCategoriesList",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getExternalCategoriesList(
             ref string version,
             out string result,
             ref string message,
             out ExternalCategories categories,
             out int count,
             Login login,
             ExternalCategoryFilter filter
             );

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#addSource",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void addSource(ref string version, out string result, ref string message, Login login, Source source);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#updateSource",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void updateSource(ref string version, out string result, ref string message, Login login, Source source);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#deleteSource",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void deleteSource(ref string version, out string result, ref string message, Login login, Source source);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getSource",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getSource(ref string version, out string result, ref string message, Login login, ref Source source);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getSourcesList",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void getSourcesList(ref string version, out string result, ref string message, out ExternalCategories categories, Login login);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#startImportSession",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void startImportSession(ref string version, out string result, ref string message, Login login, int sellernum);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#endImportSession",
              ReplyAction = "*"
              ), System.ServiceModel.XmlSerializerFormatAttribute(
                   Style = System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults = true
                   )]
        void endImportSession(ref string version, out string result, ref string message, Login login, int sellernum);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getOrders",
              ReplyAction = "*"
              )]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getOrdersResponse getOrders(getOrdersRequest request);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#getTransactions",
              ReplyAction = "*"
              )]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getTransactionsResponse getTransactions(getTransactionsRequest request);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#cancelTransaction",
              ReplyAction = "*"
              )]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        cancelTransactionResponse cancelTransaction(cancelTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(
              Action = "urn:auctionwsdl#listItemQuantities",
              ReplyAction = "*"
              )]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        listItemQuantitiesResponse listItemQuantities(listItemQuantitiesRequest request);
    }
}
