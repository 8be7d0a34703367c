
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public class LicenseServiceClient : System.ServiceModel.ClientBase<ILicenseService>, ILicenseService {
    
    public LicenseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public System.Guid RegisterConcurrentUse(VideoOS.Platform.License.ConcurrentLicenseUsed concurrentLicenseUsed) {
        return base.Channel.RegisterConcurrentUse(concurrentLicenseUsed);
    }
    
    public void ReRegisterConcurrentUse(System.Guid registerId) {
        base.Channel.ReRegisterConcurrentUse(registerId);
    }
    
    public void UnRegisterConcurrentUse(System.Guid registerId) {
        base.Channel.UnRegisterConcurrentUse(registerId);
    }
    
    public VideoOS.Platform.License.ConcurrentLicenseUsed[] GetConcurrentLicenses(System.Guid pluginId, string licenseType) {
        return base.Channel.GetConcurrentLicenses(pluginId, licenseType);
    }
}
