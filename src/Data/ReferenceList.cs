namespace VideoOS.Platform.Data {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ReferenceList", Namespace="urn:velvevo", ItemName="Reference")]
    public class ReferenceList : System.Collections.Generic.List<Reference> {
    }
}
