namespace VideoOS.ConfigurationApi.ClientService
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://VideoOS.Net/ConfigurationService", ConfigurationName="VideoOS.ConfigurationApi.ClientService.IConfigurationService")]
    public interface IConfigurationService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItem", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemArgumentExceptionFaul" +
            "tFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemArgumentNullE" +
            "xceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemLicenseExcepti" +
            "onFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemNotSupported" +
            "ExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemPathNotFou" +
            "ndExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemServerExcepti" +
            "onFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemUnauthorized" +
            "AccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ConfigurationItem GetItem(string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItems", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemsArgumentNull" +
            "ExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemsArgumentExce" +
            "ptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemsLicenseExcep" +
            "tionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemsNotSuppor" +
            "tedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemsPathNotFo" +
            "undExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemsUnauthori" +
            "zedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetItemsServerExcep" +
            "tionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] GetItems(string itemType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItem", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItemPathNotFou" +
            "ndExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItemLicenseExcep" +
            "tionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItemArgumentNull" +
            "ExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItemNotSupported" +
            "ExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItemArgumentExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItemUnauthorized" +
            "AccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/SetItemServerExcepti" +
            "onFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ValidateResult SetItem(VideoOS.ConfigurationApi.ClientService.ConfigurationItem item);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItems", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItemsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItemsLicense" +
            "ExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItemsPath" +
            "NotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItemsServer" +
            "ExceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItemsArgumentNullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItemsUnautho" +
            "rizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItemsArgumentExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/HasChildItemsNotSupp" +
            "ortedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        bool HasChildItems(string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItems", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItemsRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItemsLicens" +
            "eExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItemsPath" +
            "NotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItemsNotSuppo" +
            "rtedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItemsUnauthor" +
            "izedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItemsServerExce" +
            "ptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItemsArgument" +
            "NullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetChildItemsArgument" +
            "ExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] GetChildItems(string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItem", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItemServerE" +
            "xceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItemUnaut" +
            "horizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItemArgumen" +
            "tExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItemArgument" +
            "NullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItemLicense" +
            "ExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItemNotSuppo" +
            "rtedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructItemPathNo" +
            "tFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ConfigurationItem ConstructItem(string itemType, VideoOS.ConfigurationApi.ClientService.Property[] properties);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItem", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItemResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItemUna" +
            "uthorizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItemPat" +
            "hNotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItemArg" +
            "umentExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItemSer" +
            "verExceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItemArg" +
            "umentNullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItemLic" +
            "enseExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ConstructChildItemNot" +
            "SupportedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ConfigurationItem ConstructChildItem(string itemType, string parentPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItem", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItemRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItemArgume" +
            "ntExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItemUnauth" +
            "orizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItemLicens" +
            "eExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItemNotS" +
            "upportedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItemPath" +
            "NotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItemServer" +
            "ExceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/ValidateItemArgume" +
            "ntNullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ValidateResult ValidateItem(VideoOS.ConfigurationApi.ClientService.ConfigurationItem item);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItem", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItemNotSup" +
            "portedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItemServerEx" +
            "ceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItemLicens" +
            "eExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItemArgume" +
            "ntExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItemUnaut" +
            "horizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItemPathNo" +
            "tFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/DeleteItemArgume" +
            "ntNullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        void DeleteItem(string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantItems", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantItem" +
            "sResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantIte" +
            "msNotSupportedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantIte" +
            "msServerExceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantIte" +
            "msArgumentExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantIte" +
            "msPathNotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantIte" +
            "msLicenseExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantIte" +
            "msUnauthorizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetDependantIte" +
            "msArgumentNullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ConfigurationItem[] GetDependantItems(string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfos", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfosResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfosArg" +
            "umentExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfosNot" +
            "SupportedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfosPat" +
            "hNotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfosUnaut" +
            "horizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfosServ" +
            "erExceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfosArgu" +
            "mentNullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfosLice" +
            "nseExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.MethodInfo[] GetMethodInfos();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfo", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfoRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfoServer" +
            "ExceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfoPath" +
            "NotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfoLicense" +
            "ExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfoUnauthori" +
            "zedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfoArgumentExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfoArgument" +
            "NullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetMethodInfoNotSupport" +
            "edExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.MethodInfo GetMethodInfo(string methodId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethod", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethodRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethodArgum" +
            "entNullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethodArgume" +
            "ntExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethodPat" +
            "hNotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethodUnaut" +
            "horizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethodServe" +
            "rExceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethodNotSupp" +
            "ortedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/InvokeMethodLicens" +
            "eExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        VideoOS.ConfigurationApi.ClientService.ConfigurationItem InvokeMethod(VideoOS.ConfigurationApi.ClientService.ConfigurationItem item, string method);

        [System.ServiceModel.OperationContractAttribute(Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTranslations", ReplyAction="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTranslationsRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.NotSupportedExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTransla" +
            "tionsNotSupportedExceptionFaultFault", Name="NotSupportedExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ServerExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTransla" +
            "tionsServerExceptionFaultFault", Name="ServerExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.PathNotFoundExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTransla" +
            "tionsPathNotFoundExceptionFaultFault", Name="PathNotFoundExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.UnauthorizedAccessFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTransla" +
            "tionsUnauthorizedAccessFaultFault", Name="UnauthorizedAccessFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTransla" +
            "tionsArgumentExceptionFaultFault", Name="ArgumentExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.ArgumentNullExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTransla" +
            "tionsArgumentNullExceptionFaultFault", Name="ArgumentNullExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(VideoOS.ConfigurationAPI.ConfigurationFaultException.LicenseExceptionFault), Action="http://VideoOS.Net/ConfigurationService/IConfigurationService/GetTransla" +
            "tionsLicenseExceptionFaultFault", Name="LicenseExceptionFault", Namespace="http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI.Configurat" +
            "ionFaultException")]
        System.Collections.Generic.Dictionary<string, string> GetTranslations(string languageId);

    }
}
