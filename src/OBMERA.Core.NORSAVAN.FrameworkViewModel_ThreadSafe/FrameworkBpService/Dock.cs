namespace OBMERA.Core.NORSAVAN.FrameworkViewModel_ThreadSafe.FrameworkBpService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Dock", Namespace="http://schemas.datacontract.org/2004/07/System.Windows.Controls")]
    public enum Dock : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Top = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Right = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bottom = 3,
    }
}
