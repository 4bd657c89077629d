/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
public enum cancelReason {
    
    /// <remarks/>
    no_longer_available,
    
    /// <remarks/>
    not_published,
    
    /// <remarks/>
    other,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
public enum delayInfo {
    
    /// <remarks/>
    d1,
    
    /// <remarks/>
    d2,
    
    /// <remarks/>
    d3,
    
    /// <remarks/>
    d4,
    
    /// <remarks/>
    d5,
    
    /// <remarks/>
    d6,
    
    /// <remarks/>
    d7,
    
    /// <remarks/>
    d8,
    
    /// <remarks/>
    d9,
    
    /// <remarks/>
    d10,
    
    /// <remarks/>
    d11,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
public enum deliveryStatus {
    
    /// <remarks/>
    NOT_SHIPPED,
    
    /// <remarks/>
    SHIPPED,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
public enum orderStatus {
    
    /// <remarks/>
    OPEN,
    
    /// <remarks/>
    IN_PROGRESS,
    
    /// <remarks/>
    COMPLETED,
    
    /// <remarks/>
    DELAYED,
    
    /// <remarks/>
    CANCELLED,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
public enum paymentStatus {
    
    /// <remarks/>
    NOT_PAID,
    
    /// <remarks/>
    PAID,
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
public enum orderType {
    
    /// <remarks/>
    MERCHANT_ORDER,
    
    /// <remarks/>
    CUSTOMER_RETURN_ORDER,
    
    /// <remarks/>
    CANCEL_ORDER,
}
