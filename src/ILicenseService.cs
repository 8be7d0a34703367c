    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ILicenseService")]
    public interface ILicenseService {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/RegisterConcurrentUse", ReplyAction="http://tempuri.org/ILicenseService/RegisterConcurrentUseResponse")]
        System.Guid RegisterConcurrentUse(VideoOS.Platform.License.ConcurrentLicenseUsed concurrentLicenseUsed);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/ReRegisterConcurrentUse", ReplyAction="http://tempuri.org/ILicenseService/ReRegisterConcurrentUseResponse")]
        void ReRegisterConcurrentUse(System.Guid registerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/UnRegisterConcurrentUse", ReplyAction="http://tempuri.org/ILicenseService/UnRegisterConcurrentUseResponse")]
        void UnRegisterConcurrentUse(System.Guid registerId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetConcurrentLicenses", ReplyAction="http://tempuri.org/ILicenseService/GetConcurrentLicensesResponse")]
        VideoOS.Platform.License.ConcurrentLicenseUsed[] GetConcurrentLicenses(System.Guid pluginId, string licenseType);
    }
