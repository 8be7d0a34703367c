namespace VideoOS.Platform.Util.Security
{
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.videoos/SecurityService/2008/05/Vmo/01", ConfigurationName="VideoOS.Platform.Util.Security.ISecurityService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISecurityService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryRoles", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryRolesRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryRolesVMO" +
            "ExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        RoleInfo[] QueryRoles();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QuerySecurity" +
            "Namespaces", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QuerySecurityNam" +
            "espacesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QuerySecurity" +
            "NamespacesVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        SecurityNamespaceInfo[] QuerySecurityNamespaces(string namespaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/UpdateSecur" +
            "ityNamespace", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/UpdateSecurityNa" +
            "mespaceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/UpdateSecur" +
            "ityNamespaceVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void UpdateSecurityNamespace(SecurityNamespaceInfo description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReadIdentitie" +
            "s", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReadIdentitiesRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReadIdentitie" +
            "sVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        Identity[] ReadIdentities(SearchFactor factor, string[] factorValue, QueryMembership queryMembership);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReadIdentity" +
            "FromSource", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReadIdentityFromS" +
            "ourceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReadIdentity" +
            "FromSourceVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        Identity ReadIdentityFromSource(SearchFactor factor, string factorValue);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectCl" +
            "asses", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectClasses" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectCl" +
            "assesVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        string[] QueryObjectClasses();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectCl" +
            "ass", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectClassRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectCl" +
            "assVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        string QueryObjectClass(string objectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectCl" +
            "assActions", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectClass" +
            "ActionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryObjectCl" +
            "assActionsVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        SecurityAction[] QueryObjectClassActions(string classId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/CreateObject" +
            "Class", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/CreateObjectClass" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/CreateObject" +
            "ClassVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void CreateObjectClass(string objectClassId, string[] classActions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryAccessC" +
            "ontrolList", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryAccessCon" +
            "trolListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryAccessC" +
            "ontrolListVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        AccessControlEntry[] QueryAccessControlList(string objectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryAccessC" +
            "ontrolListByIdentity", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryAccessCon" +
            "trolListByIdentityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/QueryAccessC" +
            "ontrolListByIdentityVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        AccessControlEntry[] QueryAccessControlListByIdentity(string identity, string objectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/RegisterSecur" +
            "ityObject", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/RegisterSecurity" +
            "ObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/RegisterSecur" +
            "ityObjectVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void RegisterSecurityObject(string objectId, string objectClassId, string parentObjectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/Unregister" +
            "SecurityObject", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/Unregist" +
            "erSecurityObjectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/Unregister" +
            "SecurityObjectVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void UnregisterSecurityObject(string objectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/AddAccessCo" +
            "ntrolEntries", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/AddAccessContr" +
            "olEntriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/AddAccessCo" +
            "ntrolEntriesVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void AddAccessControlEntries(string objectId, AccessControlEntry[] entries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/RemoveAcces" +
            "sControlEntries", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/RemoveAccess" +
            "ControlEntriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/RemoveAcces" +
            "sControlEntriesVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void RemoveAccessControlEntries(string objectId, AccessControlEntry[] entries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReplaceAcces" +
            "sControlEntries", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReplaceAccess" +
            "ControlEntriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/ReplaceAcces" +
            "sControlEntriesVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void ReplaceAccessControlEntries(string objectId, AccessControlEntry[] entries);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/SetInherita" +
            "nce", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/SetInheritanceRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/SetInherita" +
            "nceVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void SetInheritance(string objectId, string parentObjectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/CheckPermis" +
            "sion", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/CheckPermission" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/CheckPermis" +
            "sionVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        void CheckPermission(string objectId, string actionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsMember", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsMemberRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsMember" +
            "VMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        bool IsMember(string identitySid, string groupSid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermitted" +
            "ByIdentityList", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermittedB" +
            "yIdentityListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermitted" +
            "ByIdentityListVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        bool[] IsPermittedByIdentityList(string[] identityList, string actionId, string objectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermitted" +
            "ByActionList", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermittedBy" +
            "ActionListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermitted" +
            "ByActionListVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        bool[] IsPermittedByActionList(string identity, string[] actionIdList, string objectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermitted" +
            "ByObjectList", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermittedBy" +
            "ObjectListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/IsPermitted" +
            "ByObjectListVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        bool[] IsPermittedByObjectList(string identity, string actionId, string[] objectIdList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/HasPermissio" +
            "nByActionListCurrentUser", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/HasPermission" +
            "ByActionListCurrentUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/HasPermissio" +
            "nByActionListCurrentUserVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        bool[] HasPermissionByActionListCurrentUser(string namespaceId, string[] actionList, string objectId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/HasPermissio" +
            "nByObjectList", ReplyAction="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/HasPermission" +
            "ByObjectListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VMOExceptionDetail), Action="http://schemas.videoos/SecurityService/2008/05/Vmo/01/ISecurityService/HasPermissio" +
            "nByObjectListVMOExceptionDetailFault", Name="VMOExceptionDetail", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
        bool[] HasPermissionByObjectList(string namespaceId, string identity, string actionId, string[] objectList);
    }

    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="IdentityType", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum IdentityType : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        InvalidIdentity = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        UnknownIdentityType = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        WindowsUser = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        WindowsGroup = 3,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Role = 4,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        BasicUser = 5,
    }
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryMembership", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum QueryMembership : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        None = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Direct = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Expanded = 2,
    }
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Flags()]
    public enum RoleType : int {
        
        /// <remarks/>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Adminstrative")]
        [System.Runtime.Serialization.EnumMember()]
        Adminstrative = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        UserDefined = 2,
    }
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="SearchFactor", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum SearchFactor : int {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        Sid = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        AccountName = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMember()]
        DistinguishedName = 2,
    }
}
