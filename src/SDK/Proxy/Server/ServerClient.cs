using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using VideoOS.Platform.SDK.Interface;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using VideoOS.Platform.Login;
using VideoOS.Platform.SDK.Util;

namespace VideoOS.Platform.SDK.Proxy.Server
{
    [SuppressMessage("ReSharper", "All")]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [ExcludeFromCodeCoverage]
    public class GetViewGroupsCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetViewGroupsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ViewGroupInfo[] Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (ViewGroupInfo[])this.results[0];
            }
        }
    }

    [SuppressMessage("ReSharper", "All")]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [ExcludeFromCodeCoverage]
    public class GetViewGroupDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal GetViewGroupDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ViewGroup Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (ViewGroup)this.results[0];
            }
        }
    }

    [SuppressMessage("ReSharper", "All")]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [ExcludeFromCodeCoverage]
    public class SetViewGroupDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal SetViewGroupDataCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SetViewGroupDataResultType Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (SetViewGroupDataResultType)this.results[0];
            }
        }
    }

    [SuppressMessage("ReSharper", "All")]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [ExcludeFromCodeCoverage]
    public class AuthorizeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal AuthorizeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public string Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }
}

namespace VideoOS.Platform.SDK.Proxy
{
    using Server;

    /// <summary>
    ///     Class for client communication with recording server
    /// </summary>
    internal sealed class ServerClient : ProxyClientServiceBase<ServerServiceClient>
    {
        /// <summary>
        ///     Service name as specified as part of the service address.
        /// </summary>
        public override string ServiceName => "ServerService.svc";

        /// <summary>
        ///     Gets the address of the service
        /// </summary>
        public override Uri ServiceAddress => LoginSettings.IsBasicUser ? GetServerAddress() : new Uri("urn:videoos:management:server:serverservice");

        public override ICommunicationObject CommunicationObject => ServiceClient != null ? ServiceClient.ChannelFactory : null;

        internal ServerClient(LoginSettings loginSettings, Binding binding)
            : base(loginSettings, binding)
        {
        }

        public override void Initialize()
        {
            if (ServiceClient != null)
            {
                try
                {
                    ServiceClient.Close();
                }
                catch
                {
                    ServiceClient.Abort();
                }
            }
            ServiceClient = new ServerServiceClient(GetBinding(), GetEndpointAddress());
            ConfigureEndpoint(ServiceClient.Endpoint);
            ConfigureCredentials(ServiceClient.ClientCredentials);
            IsInitialized = true;
        }


        internal string CheckAuthentication()
        {
            try
            {
                ServerTrace.BeforeCall(nameof(ServerClient), nameof(CheckAuthentication), ServiceAddress.ToString());
                return CallWithRetry(() => ServiceClient.CheckAuthentication());
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
            finally
            {
                ServerTrace.AfterCall(nameof(ServerClient), nameof(CheckAuthentication), ServiceAddress.ToString());
            }
        }

        internal ServerInformation GetServerInformation()
        {
            try
            {
                ServerTrace.BeforeCall(nameof(ServerClient), nameof(GetServerInformation), ServiceAddress.ToString());
                return CallWithRetry(() => ServiceClient.GetServerInformation());
            }
            catch (Exception ex)
            {
                throw HandleException(ex);
            }
            finally
            {
                ServerTrace.AfterCall(nameof(ServerClient), nameof(GetServerInformation), ServiceAddress.ToString());
            }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ServerInformation", Namespace = "http://schemas.datacontract.org/2008/06/VideoOS.Management.Objects")]
    public class ServerInformation : IExtensibleDataObject 
    {
        private ExtensionDataObject extensionDataField;

        private string ComputerNameField;

        private string DescriptionField;

        private string IdField;

        private string InstanceIdField;

        private DateTime LastModifiedField;

        private string MasterSiteField;

        private string NameField;

        private int PhysicalMemoryField;

        private string PlatformField;

        private int ProcessorsField;

        private string ServiceAccountField;

        private System.Version VersionField;

        public ExtensionDataObject ExtensionData
        {
            get => extensionDataField;
            set => extensionDataField = value;
        }
        [DataMember()]
        public string ComputerName
        {
            get => ComputerNameField;
            set => ComputerNameField = value;
        }

        [DataMember()]
        public string Description
        {
            get => DescriptionField;
            set => DescriptionField = value;
        }

        [DataMember()]
        public string Id
        {
            get => IdField;
            set => IdField = value;
        }

        [DataMember()]
        public string InstanceId
        {
            get => InstanceIdField;
            set => InstanceIdField = value;
        }

        [DataMember()]
        public DateTime LastModified
        {
            get => LastModifiedField;
            set => LastModifiedField = value;
        }

        [DataMember()]
        public string MasterSite
        {
            get => MasterSiteField;
            set => MasterSiteField = value;
        }

        [DataMember()]
        public string Name
        {
            get => NameField;
            set => NameField = value;
        }

        [DataMember()]
        public int PhysicalMemory
        {
            get => PhysicalMemoryField;
            set => PhysicalMemoryField = value;
        }

        [DataMember()]
        public string Platform
        {
            get => PlatformField;
            set => PlatformField = value;
        }

        [DataMember()]
        public int Processors
        {
            get => ProcessorsField;
            set => ProcessorsField = value;
        }

        [DataMember()]
        public string ServiceAccount
        {
            get => ServiceAccountField;
            set => ServiceAccountField = value;
        }

        [DataMember()]
        public System.Version Version
        {
            get => VersionField;
            set => VersionField = value;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class ServerServiceClient : ClientBase<IServerService>, IServerService 
    {
        public ServerServiceClient()
        {
        }

        public ServerServiceClient(string endpointConfigurationName)
                : base(endpointConfigurationName)
        {
        }

        public ServerServiceClient(string endpointConfigurationName, string remoteAddress)
                : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ServerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
                : base(endpointConfigurationName, remoteAddress)
        {
        }

        public ServerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
                : base(binding, remoteAddress)
        {
        }

        public string CheckAuthentication()
        {
            return Channel.CheckAuthentication();
        }

        public System.Version GetServerVersion()
        {
            return Channel.GetServerVersion();
        }

        public ServerInformation GetServerInformation()
        {
            return Channel.GetServerInformation();
        }
    }

    [SuppressMessage("ReSharper", "All")]
    public sealed partial class ServerVersion : ICloneable, IComparable, IComparable<ServerVersion>, IEquatable<ServerVersion>
    {
        public ServerVersion(string version)
        {
            var v = Parse(version);
            Major = v.Major;
            Revision = v.Revision;
            Minor = v.Minor;
        }

        public ServerVersion()
        {
            Major = 0;
            Minor = 0;
            Revision = 0;
        }

        public ServerVersion(int major, int minor)
        {
            if (major< 0)
                throw new ArgumentOutOfRangeException("major", "Version not valid");
            if (minor< 0)
                throw new ArgumentOutOfRangeException("minor", "Version not valid");

            Major = major;
            Minor = minor;
            Revision = 0;
        }

        public ServerVersion(int major, int minor, int revision) : this(major, minor)
        {
            if (revision< 0)
                throw new ArgumentOutOfRangeException("revision", "Version not valid");

            Revision = revision;
        }

        /// <summary>
        ///     Gets the major.
        /// </summary>
        public int Major { get; set; }

        /// <summary>
        ///     Gets the minor.
        /// </summary>
        public int Minor { get; set; }

        /// <summary>
        ///     Gets the revision.
        /// </summary>
        public int Revision { get; set; }

        public object Clone()
        {
            return new ServerVersion
            {
                Major = Major,
                Minor = Minor,
                Revision = Revision
            };
        }

        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;

            var other = obj as ServerVersion;
            if (other == null)
                throw new ArgumentException("Version not valid");

            if (Major != other.Major)
            {
                if (Major > other.Major)
                    return 1;

                return -1;
            }

            if (Minor != other.Minor)
            {
                if (Minor > other.Minor)
                    return 1;

                return -1;
            }

            if (Revision == other.Revision)
                return 0;

            if (Revision > other.Revision)
                return 1;

            return -1;
        }

        public int CompareTo(ServerVersion other)
        {
            if (other == null)
                return 1;

            if (Major != other.Major)
            {
                if (Major > other.Major)
                    return 1;

                return -1;
            }

            if (Minor != other.Minor)
            {
                if (Minor > other.Minor)
                    return 1;

                return -1;
            }

            if (Revision == other.Revision)
                return 0;

            if (Revision > other.Revision)
                return 1;

            return -1;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ServerVersion;

            if (other == null)
                return false;

            if (Major != other.Major || Minor != other.Minor)
                return false;

            return Revision == other.Revision;
        }

        public bool Equals(ServerVersion other)
        {
            if (other == null)
                return false;

            if (Major != other.Major || Minor != other.Minor)
                return false;

            return Revision == other.Revision;
        }

        public override int GetHashCode()
        {
            int hash = 0;

            hash |= (Major & 0x0F) << 28;
            hash |= (Minor & 0xFF) << 20;
            hash |= Revision & 0xFFF;
            return hash;
        }

        public static bool operator ==(ServerVersion v1, ServerVersion v2)
        {
            if (ReferenceEquals(v1, null))
                return ReferenceEquals(v2, null);

            return v1.Equals(v2);
        }

        public static bool operator !=(ServerVersion v1, ServerVersion v2)
        {
            return !(v1 == v2);
        }

        public static bool operator <(ServerVersion v1, ServerVersion v2)
        {
            if (v1 == null) throw new ArgumentNullException("v1");
            return v1.CompareTo(v2) < 0;
        }

        public static bool operator <=(ServerVersion v1, ServerVersion v2)
        {
            if (v1 == null) throw new ArgumentNullException("v1");
            return v1.CompareTo(v2) <= 0;
        }

        public static bool operator >(ServerVersion v1, ServerVersion v2)
        {
            return v2 < v1;
        }

        public static bool operator >=(ServerVersion v1, ServerVersion v2)
        {
            return v2 <= v1;
        }

        public static explicit operator Version(ServerVersion version)
        {
            return new Version(version.Major, version.Minor, version.Revision, 0);
        }

        public override string ToString()
        {
            return @"" + Major + @"." + Minor + @"." + Revision;
        }
    }
}

namespace VideoOS.Platform.SDK.Proxy.Transact
{
    [GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "WSTransactSource", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.Transact.Webservice")]
    public class WSTransactSource : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;

        private int DaysToKeepTransactionsField;

        private Guid EventGroupIdField;

        private Guid IdField;

        private string NameField;

        public ExtensionDataObject ExtensionData
        {
            get => extensionDataField;
            set => extensionDataField = value;
        }
        [DataMember()]
        public int DaysToKeepTransactions
        {
            get => DaysToKeepTransactionsField;
            set => DaysToKeepTransactionsField = value;
        }

        [DataMember()]
        public Guid EventGroupId
        {
            get => EventGroupIdField;
            set => EventGroupIdField = value;
        }

        [DataMember()]
        public Guid Id
        {
            get => IdField;
            set => IdField = value;
        }

        [DataMember()]
        public string Name
        {
            get => NameField;
            set => NameField = value;
        }
    }
}
