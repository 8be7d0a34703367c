namespace VideoOS.Platform.SDK.Proxy.Transact {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSTransactFaultState", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
    public enum WSTransactFaultState : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Undefined = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Token = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        CLC = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        BadParameter = 3,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WSTransactSourceState", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
    public enum WSTransactSourceState : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Undefined = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Disabled = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Suspended = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Running = 3,
    }
}
