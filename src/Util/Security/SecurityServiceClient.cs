/*
 * Defines the data contracts and the WCF client proxy for a security service that handles roles,
 * identities, security namespaces, object classes and access control lists. Each contract class is
 * a plain property bag. Its DataContract attribute fixes its wire name and namespace, and its
 * ExtensionData keeps unknown members so they survive a read-modify-write round trip.
 * SecurityServiceClient forwards every call unchanged to the channel from ClientBase. The
 * contracts travel as arguments and results, and any transport or service fault surfaces as a WCF
 * exception where the call was made.
 */
using System;
using System.ServiceModel;

namespace VideoOS.Platform.Util.Security {
	/// <summary>
	/// The serializer matches on the contract name and namespace in the attribute, not on the class
	/// name. Renaming the class is harmless, but editing the attribute breaks exchange with the
	/// service. DebuggerStepThrough makes the debugger step over these accessors.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="Identity", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Common")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class Identity : object, global::System.Runtime.Serialization.IExtensibleDataObject {
		
		/// <summary>
		/// DataContractSerializer fills this with any incoming members the class does not declare,
		/// and writes them back out when the object is serialized again.
		/// </summary>
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private string AccountNameField;
		
		private bool DeletedField;
		
		private string DescriptionField;
		
		private string DisplayNameField;
		
		private string DistinguishedNameField;
		
		private string DomainField;
		
		private string[] MemberOfField;
		
		private string[] MembersField;
		
		private string SidField;
		
		private VideoOS.Platform.Util.Security.IdentityType TypeField;
		
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		/// <summary>
		/// A DataMember without a Name uses the property name as the wire element name, so renaming
		/// any of these properties changes the contract. Members without an Order are serialized in
		/// alphabetical order.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string AccountName {
			get {
				return this.AccountNameField;
			}
			set {
				this.AccountNameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Deleted {
			get {
				return this.DeletedField;
			}
			set {
				this.DeletedField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Description {
			get {
				return this.DescriptionField;
			}
			set {
				this.DescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DisplayName {
			get {
				return this.DisplayNameField;
			}
			set {
				this.DisplayNameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DistinguishedName {
			get {
				return this.DistinguishedNameField;
			}
			set {
				this.DistinguishedNameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Domain {
			get {
				return this.DomainField;
			}
			set {
				this.DomainField = value;
			}
		}
		
		/// <summary>
		/// The array is stored and returned by reference with no copy on get or set. It stays null
		/// when the element is absent from the message.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string[] MemberOf {
			get {
				return this.MemberOfField;
			}
			set {
				this.MemberOfField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string[] Members {
			get {
				return this.MembersField;
			}
			set {
				this.MembersField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Sid {
			get {
				return this.SidField;
			}
			set {
				this.SidField = value;
			}
		}
		
		/// <summary>
		/// Both sides must share the enum's data contract values, because an enum value the
		/// serializer does not recognise makes deserialization fail.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public VideoOS.Platform.Util.Security.IdentityType Type {
			get {
				return this.TypeField;
			}
			set {
				this.TypeField = value;
			}
		}
	}

	/// <summary>
	/// Follows the same pattern as Identity but under a different contract namespace, which must
	/// stay as given for role data to be matched.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="RoleInfo", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Server")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class RoleInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject {
		
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private string DescriptionField;
		
		private string IdField;
		
		/// <summary>
		/// DateTime is a struct, so an absent element leaves this at DateTime.MinValue rather than
		/// null.
		/// </summary>
		private System.DateTime LastModifiedField;
		
		private string NameField;
		
		private VideoOS.Platform.Util.Security.RoleType TypeField;
		
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Description {
			get {
				return this.DescriptionField;
			}
			set {
				this.DescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Id {
			get {
				return this.IdField;
			}
			set {
				this.IdField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime LastModified {
			get {
				return this.LastModifiedField;
			}
			set {
				this.LastModifiedField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public VideoOS.Platform.Util.Security.RoleType Type {
			get {
				return this.TypeField;
			}
			set {
				this.TypeField = value;
			}
		}
	}

	/// <summary>
	/// Describes one security namespace together with the action definitions it contains.
	/// UpdateSecurityNamespace on the client sends an instance of this back to the service.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="SecurityNamespaceInfo", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.Management.Server")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class SecurityNamespaceInfo : object, global::System.Runtime.Serialization.IExtensibleDataObject {
		
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// Holds ActionDefinition objects, and each of them carries its own NamespaceId as well.
		/// </summary>
		private VideoOS.Platform.Util.Security.ActionDefinition[] ActionsField;
		
		private string DisplayNameField;
		
		private string NameField;
		
		private string NamespaceIdField;
		
		/// <summary>
		/// DataContractSerializer writes a char as its numeric code rather than as text, so the
		/// value on the wire is an integer.
		/// </summary>
		private char SeparatorField;
		
		private int StructureField;
		
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public VideoOS.Platform.Util.Security.ActionDefinition[] Actions {
			get {
				return this.ActionsField;
			}
			set {
				this.ActionsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DisplayName {
			get {
				return this.DisplayNameField;
			}
			set {
				this.DisplayNameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string NamespaceId {
			get {
				return this.NamespaceIdField;
			}
			set {
				this.NamespaceIdField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public char Separator {
			get {
				return this.SeparatorField;
			}
			set {
				this.SeparatorField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int Structure {
			get {
				return this.StructureField;
			}
			set {
				this.StructureField = value;
			}
		}
	}

	/// <summary>
	/// One action within a security namespace. This code only carries its members and never
	/// evaluates them.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ActionDefinition", Namespace="http://schemas.datacontract.org/2008/06/VideoOS.Management.Objects")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class ActionDefinition : object, global::System.Runtime.Serialization.IExtensibleDataObject {
		
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private string DisplayNameField;
		
		private string NameField;
		
		private string NamespaceIdField;
		
		private bool VisibleField;
		
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DisplayName {
			get {
				return this.DisplayNameField;
			}
			set {
				this.DisplayNameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string NamespaceId {
			get {
				return this.NamespaceIdField;
			}
			set {
				this.NamespaceIdField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool Visible {
			get {
				return this.VisibleField;
			}
			set {
				this.VisibleField = value;
			}
		}
	}

	/// <summary>
	/// Pairs an action id with a display name. QueryObjectClassActions returns arrays of these.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="SecurityAction", Namespace="http://schemas.datacontract.org/2008/06/VideoOS.Management.Objects")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class SecurityAction : object, global::System.Runtime.Serialization.IExtensibleDataObject {
		
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private string ActionIdField;
		
		private string DisplayNameField;
		
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ActionId {
			get {
				return this.ActionIdField;
			}
			set {
				this.ActionIdField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string DisplayName {
			get {
				return this.DisplayNameField;
			}
			set {
				this.DisplayNameField = value;
			}
		}
	}

	/// <summary>
	/// One access control entry that links a Sid to an ActionId. The client uses the same shape to
	/// query, add, remove and replace entries on an object.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="AccessControlEntry", Namespace="http://schemas.datacontract.org/2008/06/VideoOS.Management.Objects")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class AccessControlEntry : object, global::System.Runtime.Serialization.IExtensibleDataObject {
		
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// Defaults to false when the element is missing from the message.
		/// </summary>
		private bool AccessDenyField;
		
		private string ActionIdField;
		
		private string SidField;
		
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool AccessDeny {
			get {
				return this.AccessDenyField;
			}
			set {
				this.AccessDenyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ActionId {
			get {
				return this.ActionIdField;
			}
			set {
				this.ActionIdField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Sid {
			get {
				return this.SidField;
			}
			set {
				this.SidField = value;
			}
		}
	}

	/// <summary>
	/// Adds a time profile id and a default flag to the Sid and ActionId pairing that
	/// AccessControlEntry uses.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(Name="AccessControlTimeProfileEntry", Namespace="http://schemas.datacontract.org/2008/06/VideoOS.Management.Objects")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class AccessControlTimeProfileEntry : object, global::System.Runtime.Serialization.IExtensibleDataObject {
		
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		private string ActionIdField;
		
		private bool IsDefaultTimeProfileField;
		
		private string SidField;
		
		private string TimeProfileIdField;
		
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ActionId {
			get {
				return this.ActionIdField;
			}
			set {
				this.ActionIdField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsDefaultTimeProfile {
			get {
				return this.IsDefaultTimeProfileField;
			}
			set {
				this.IsDefaultTimeProfileField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Sid {
			get {
				return this.SidField;
			}
			set {
				this.SidField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string TimeProfileId {
			get {
				return this.TimeProfileIdField;
			}
			set {
				this.TimeProfileIdField = value;
			}
		}
	}
	
	/// <summary>
	/// Implements ISecurityService by passing each call to base.Channel, which ClientBase creates
	/// on first use from the endpoint chosen in the constructor. The client adds no validation,
	/// caching or retries. Once the channel faults, further calls fail and a new client must be
	/// created. Close or Abort releases the channel.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class SecurityServiceClient : System.ServiceModel.ClientBase<VideoOS.Platform.Util.Security.ISecurityService>, VideoOS.Platform.Util.Security.ISecurityService {
		
		/// <summary>
		/// Uses the single endpoint configured for ISecurityService in the application
		/// configuration. Creating the client fails if there is none or more than one.
		/// </summary>
		public SecurityServiceClient() {}
		
		/// <summary>
		/// Takes both binding and address from the named endpoint element in configuration.
		/// </summary>
		public SecurityServiceClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {}
		
		/// <summary>
		/// Takes the binding settings from the named configuration endpoint but replaces its
		/// address with the given one.
		/// </summary>
		public SecurityServiceClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {}
		
		public SecurityServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {}
		
		/// <summary>
		/// Needs no configuration file, because the binding and address come entirely from the
		/// arguments.
		/// </summary>
		public SecurityServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {}
		
		/// <summary>
		/// Each forwarding method returns the service result as received. A service-side error
		/// arrives as a FaultException, and a transport problem as a CommunicationException or
		/// TimeoutException.
		/// </summary>
		public VideoOS.Platform.Util.Security.RoleInfo[] QueryRoles() {
			return base.Channel.QueryRoles();
		}
		
		/// <summary>
		/// The namespaceId string is passed on unchanged, and the client applies no filtering of
		/// its own to the returned array.
		/// </summary>
		public VideoOS.Platform.Util.Security.SecurityNamespaceInfo[] QuerySecurityNamespaces(string namespaceId) {
			return base.Channel.QuerySecurityNamespaces(namespaceId);
		}
		
		/// <summary>
		/// Sends the whole SecurityNamespaceInfo, including any ExtensionData captured when it was
		/// read. Members unknown to this client are therefore returned to the service as received.
		/// </summary>
		public void UpdateSecurityNamespace(VideoOS.Platform.Util.Security.SecurityNamespaceInfo description) {
			base.Channel.UpdateSecurityNamespace(description);
		}
		
		/// <summary>
		/// Here factorValue is an array, while ReadIdentityFromSource takes a single string. Both
		/// methods pass the SearchFactor through untouched.
		/// </summary>
		public VideoOS.Platform.Util.Security.Identity[] ReadIdentities(VideoOS.Platform.Util.Security.SearchFactor factor, string[] factorValue, VideoOS.Platform.Util.Security.QueryMembership queryMembership) {
			return base.Channel.ReadIdentities(factor, factorValue, queryMembership);
		}
		
		public VideoOS.Platform.Util.Security.Identity ReadIdentityFromSource(VideoOS.Platform.Util.Security.SearchFactor factor, string factorValue) {
			return base.Channel.ReadIdentityFromSource(factor, factorValue);
		}
		
		public string[] QueryObjectClasses() {
			return base.Channel.QueryObjectClasses();
		}
		
		public string QueryObjectClass(string objectId) {
			return base.Channel.QueryObjectClass(objectId);
		}
		
		public VideoOS.Platform.Util.Security.SecurityAction[] QueryObjectClassActions(string classId) {
			return base.Channel.QueryObjectClassActions(classId);
		}
		
		/// <summary>
		/// classActions is forwarded as given, and the client does not reject an empty or null
		/// array.
		/// </summary>
		public void CreateObjectClass(string objectClassId, string[] classActions) {
			base.Channel.CreateObjectClass(objectClassId, classActions);
		}
		
		/// <summary>
		/// Returns the entries the service reports for objectId. QueryAccessControlListByIdentity
		/// sends an identity string as well.
		/// </summary>
		public VideoOS.Platform.Util.Security.AccessControlEntry[] QueryAccessControlList(string objectId) {
			return base.Channel.QueryAccessControlList(objectId);
		}
		
		public VideoOS.Platform.Util.Security.AccessControlEntry[] QueryAccessControlListByIdentity(string identity, string objectId) {
			return base.Channel.QueryAccessControlListByIdentity(identity, objectId);
		}
		
		/// <summary>
		/// All three ids are sent as given, and the client does not check that objectClassId was
		/// created beforehand.
		/// </summary>
		public void RegisterSecurityObject(string objectId, string objectClassId, string parentObjectId) {
			base.Channel.RegisterSecurityObject(objectId, objectClassId, parentObjectId);
		}
		
		public void UnregisterSecurityObject(string objectId) {
			base.Channel.UnregisterSecurityObject(objectId);
		}
		
		/// <summary>
		/// Add, Remove and Replace all take the target objectId plus an array of AccessControlEntry
		/// and return nothing, so success shows only as the absence of an exception.
		/// </summary>
		public void AddAccessControlEntries(string objectId, VideoOS.Platform.Util.Security.AccessControlEntry[] entries) {
			base.Channel.AddAccessControlEntries(objectId, entries);
		}
		
		public void RemoveAccessControlEntries(string objectId, VideoOS.Platform.Util.Security.AccessControlEntry[] entries) {
			base.Channel.RemoveAccessControlEntries(objectId, entries);
		}
		
		public void ReplaceAccessControlEntries(string objectId, VideoOS.Platform.Util.Security.AccessControlEntry[] entries) {
			base.Channel.ReplaceAccessControlEntries(objectId, entries);
		}
		
		public void SetInheritance(string objectId, string parentObjectId) {
			base.Channel.SetInheritance(objectId, parentObjectId);
		}
		
		/// <summary>
		/// Returns nothing, so the only outcome the caller can see is whether the call throws.
		/// </summary>
		public void CheckPermission(string objectId, string actionId) {
			base.Channel.CheckPermission(objectId, actionId);
		}
		
		/// <summary>
		/// Returns the service's answer for the pair of SIDs unchanged.
		/// </summary>
		public bool IsMember(string identitySid, string groupSid) {
			return base.Channel.IsMember(identitySid, groupSid);
		}
		
		/// <summary>
		/// The three IsPermitted methods differ only in which argument is a list. The bool array
		/// comes back as received, and its length is not checked against that list here.
		/// </summary>
		public bool[] IsPermittedByIdentityList(string[] identityList, string actionId, string objectId) {
			return base.Channel.IsPermittedByIdentityList(identityList, actionId, objectId);
		}
		
		public bool[] IsPermittedByActionList(string identity, string[] actionIdList, string objectId) {
			return base.Channel.IsPermittedByActionList(identity, actionIdList, objectId);
		}
		
		public bool[] IsPermittedByObjectList(string identity, string actionId, string[] objectIdList) {
			return base.Channel.IsPermittedByObjectList(identity, actionId, objectIdList);
		}
		
		/// <summary>
		/// Unlike the IsPermitted methods, these take a namespaceId first. The CurrentUser variant
		/// sends no identity argument at all.
		/// </summary>
		public bool[] HasPermissionByActionListCurrentUser(string namespaceId, string[] actionList, string objectId) {
			return base.Channel.HasPermissionByActionListCurrentUser(namespaceId, actionList, objectId);
		}
		
		public bool[] HasPermissionByObjectList(string namespaceId, string identity, string actionId, string[] objectList) {
			return base.Channel.HasPermissionByObjectList(namespaceId, identity, actionId, objectList);
		}
	}
}
