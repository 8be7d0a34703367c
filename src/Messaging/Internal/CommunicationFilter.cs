using System;
using System.Runtime.Serialization;

namespace VideoOS.Platform.Messaging.Internal
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DataContract(Name = "CommunicationFilter", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Platform.Messaging.Internal")]
    public class CommunicationFilter : IExtensibleDataObject
    {
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal CommunicationIdFilter CommunicationIdFilter { get; set; }
        [DataMember(EmitDefaultValue = false, Order = 2)]
        internal FQID EndPoint;
        [DataMember(EmitDefaultValue = false, Order = 3)]
        internal EndPointType EndPointType = EndPointType.Any;
        [DataMember(EmitDefaultValue = false, Order = 4)]
        internal Guid Id;
        [DataMember(Name = "RequestedEndPoint", EmitDefaultValue = false, Order = 5)]
        internal FQID RequesterEndPoint;

        public ExtensionDataObject ExtensionData { get; set; }
    }
}
