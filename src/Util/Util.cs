/*
 * Declares three contracts. The first is a read-only view of a PCM audio format: channels, bits
 * per sample and sampling rate. The second is a record describing a registered service: its
 * identity Guids, name, URIs, flags and endpoints. The third is a WCF service contract whose
 * operations register and unregister services, list them, and read or write a custom data string
 * addressed by the instance Guid.
 */
namespace VideoOS.Platform.Util
{
	/// <summary>
	/// The format is exposed through getters only, so consumers of this interface can read it but
	/// not change it.
	/// </summary>
	public interface IPcmSourceSettings
	{
		PcmSourceSettings.ChannelsType Channels { get; }
		PcmSourceSettings.BitsPerSampleType BitsPerSample { get; }
		/// <summary>
		/// The rate is a uint, so it can never be negative.
		/// </summary>
		uint SamplingRate { get; }
	}
    
    /// <summary>
    /// Contains service info information
    /// </summary>
    public interface IServiceInfo
    {
        /// <remarks/>
        string description { get; set; }

        /// <remarks/>
        bool enabled { get; set; }

        /// <remarks/>
        System.Guid instance { get; set; }

        /// <remarks/>
        string name { get; set; }

        /// <remarks/>
        bool trusted { get; set; }

        /// <remarks/>
        System.Guid type { get; set; }
        
        /// <remarks/>
        string[] uri { get; set; }

        /// <remarks/>
        string endpointdefinition { get; set; }

        /// <remarks/>
        System.Collections.Generic.List<global::VideoOS.Platform.Configuration.RegistrationServiceEndpoint> ServiceEndpoints { get; }
    }
}


namespace VideoOS.Platform.Util
{
    #region IServiceRegistration interfaces
    /// <summary>
    /// Deriving from IDisposable lets a client or channel that implements this contract be released
    /// in a using block once its calls are done.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://videoos.net/2/XProtectCSServiceRegistration")]
    public interface IServiceRegistration : System.IDisposable
    {
    	
    	/// <summary>
    	/// Each Action URI has to match the one the service expects, because WCF dispatches an
    	/// incoming SOAP message to an operation by its Action.
    	/// </summary>
    	[System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServiceRegistration/RegisterService")]
        bool RegisterService(System.Guid type, System.Guid instance, ArrayOfString uri, string name, string description, string customData);
    	
    	[System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServiceRegistration/UnregisterService")]
        void UnregisterService(System.Guid instance);

        [System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServiceRegistration/GetServices")]
        ServiceInfo[] GetServices();

    	[System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServiceRegistration/SetServiceData")]
        bool SetServiceData(System.Guid instance, string customData);

    	[System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServiceRegistration/GetServiceData")]
        string GetServiceData(System.Guid instance);
    	
    	/// <summary>
    	/// Takes the same arguments as RegisterService plus an endpointDefinitions string.
    	/// </summary>
    	[System.ServiceModel.OperationContractAttribute(Action="http://videoos.net/2/XProtectCSServiceRegistration/RegisterServiceWithEndpoints")]
        bool RegisterServiceWithEndpoints(System.Guid type, System.Guid instance, ArrayOfString uri, string name, string description, string customData, string endpointDefinitions);
    }
	#endregion
}
