namespace NORSAVAN.PropCodeValueViewModel.ServiceProxy {
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Message type used by AB_Message
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AB_MessageType", Namespace="http://schemas.datacontract.org/2004/07/OBMERA.Core.NORSAVAN.DataController")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AB_MessageType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Validation = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Informational = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 2,
    }
}
