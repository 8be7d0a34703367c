namespace VideoOS.Platform.Proxy.Alarm {

    /// <summary>
    /// Reason code of an AlarmServiceFault.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmFaultType", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Platform.Proxy.Alarm")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AlarmFaultType : int {

        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 0,
    }
}
