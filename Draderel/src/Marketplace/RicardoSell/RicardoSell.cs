/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType {

    /// <remarks/>
    absoluteDiscount,

    /// <remarks/>
    originalPrice,

    /// <remarks/>
    relativeDiscount,

    /// <remarks/>
    value,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
public enum ItemsChoiceType1 {

    /// <remarks/>
    attributes,

    /// <remarks/>
    bundlingId,

    /// <remarks/>
    categories,

    /// <remarks/>
    deliveryCosts,

    /// <remarks/>
    description,

    /// <remarks/>
    name,

    /// <remarks/>
    options,

    /// <remarks/>
    price,

    /// <remarks/>
    refGroup,

    /// <remarks/>
    refNumber,

    /// <remarks/>
    simpleFeatures,

    /// <remarks/>
    stock,

    /// <remarks/>
    summary,

    /// <remarks/>
    taxes,
}

namespace Marketplace.RicardoSell {
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="ArticleCondition", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ArticleCondition {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        New = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewInOriginalPackage = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AsNew = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Used = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Collector = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Damaged = 5,
    }
}
