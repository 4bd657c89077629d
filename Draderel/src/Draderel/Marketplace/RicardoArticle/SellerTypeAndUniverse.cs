namespace Draderel.Marketplace.RicardoArticle {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SellerType", Namespace="http://ricardo.contracts")]
    public enum SellerType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NormalSeller = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TopSeller = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CarDealer = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_A = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_B = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_C = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_D = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_E = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_F = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_G = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_H = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_I = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_J = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_K = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_L = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_M = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_N = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_O = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_P = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_Q = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_R = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_S = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_T = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_U = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_V = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_W = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_X = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_Y = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Group_Z = 30,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="Universe", Namespace="http://ricardo.contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum Universe : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cars = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bikes = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Utilities = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Accessories = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Others = 5,
    }
}
