namespace VideoOS.Common.Proxy.Server.WCF
{
    using System.Runtime.Serialization;
    using System;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    [DataContractAttribute(Name="RecorderInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RecorderInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IRecorderInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private VideoOS.Common.Proxy.Server.WCF.CameraInfo[] CamerasField;
        
        private int DefaultRecordingTimeSecondsField;
        
        private string DescriptionField;
        
        private VideoOS.Common.Proxy.Server.WCF.HardwareInfo[] HardwareField;
        
        private string HostNameField;
        
        private VideoOS.Common.Proxy.Server.WCF.InputInfo[] InputsField;
        
        private System.DateTime LastModifiedField;
        
        private VideoOS.Common.Proxy.Server.WCF.MetadataDeviceInfo[] MetadataDevicesField;
        
        private VideoOS.Common.Proxy.Server.WCF.MicrophoneInfo[] MicrophonesField;
        
        private string NameField;
        
        private VideoOS.Common.Proxy.Server.WCF.OutputInfo[] OutputsField;
        
        private System.Guid RecorderIdField;
        
        private System.Guid ServiceIdField;
        
        private VideoOS.Common.Proxy.Server.WCF.SpeakerInfo[] SpeakersField;
        
        private string TimeZoneNameField;
        
        private string WebServerUriField;
        
        private string XmlEncodingField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.CameraInfo[] Cameras
        {
            get
            {
                return this.CamerasField;
            }
            set
            {
                this.CamerasField = value;
            }
        }
        
        [DataMemberAttribute()]
        public int DefaultRecordingTimeSeconds
        {
            get
            {
                return this.DefaultRecordingTimeSecondsField;
            }
            set
            {
                this.DefaultRecordingTimeSecondsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.HardwareInfo[] Hardware
        {
            get
            {
                return this.HardwareField;
            }
            set
            {
                this.HardwareField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string HostName
        {
            get
            {
                return this.HostNameField;
            }
            set
            {
                this.HostNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.InputInfo[] Inputs
        {
            get
            {
                return this.InputsField;
            }
            set
            {
                this.InputsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime LastModified
        {
            get
            {
                return this.LastModifiedField;
            }
            set
            {
                this.LastModifiedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.MetadataDeviceInfo[] MetadataDevices
        {
            get
            {
                return this.MetadataDevicesField;
            }
            set
            {
                this.MetadataDevicesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.MicrophoneInfo[] Microphones
        {
            get
            {
                return this.MicrophonesField;
            }
            set
            {
                this.MicrophonesField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.OutputInfo[] Outputs
        {
            get
            {
                return this.OutputsField;
            }
            set
            {
                this.OutputsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid RecorderId
        {
            get
            {
                return this.RecorderIdField;
            }
            set
            {
                this.RecorderIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Guid ServiceId
        {
            get
            {
                return this.ServiceIdField;
            }
            set
            {
                this.ServiceIdField = value;
            }
        }
        
        [DataMemberAttribute()]
        public VideoOS.Common.Proxy.Server.WCF.SpeakerInfo[] Speakers
        {
            get
            {
                return this.SpeakersField;
            }
            set
            {
                this.SpeakersField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string TimeZoneName
        {
            get
            {
                return this.TimeZoneNameField;
            }
            set
            {
                this.TimeZoneNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string WebServerUri
        {
            get
            {
                return this.WebServerUriField;
            }
            set
            {
                this.WebServerUriField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string XmlEncoding
        {
            get
            {
                return this.XmlEncodingField;
            }
            set
            {
                this.XmlEncodingField = value;
            }
        }
        VideoOS.Platform.SDK.Interface.ICameraInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Cameras 
        { 
            get => Cameras; 
            set => Cameras = (VideoOS.Common.Proxy.Server.WCF.CameraInfo[])value; 
        }
        VideoOS.Platform.SDK.Interface.IInputInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Inputs 
        { 
            get => Inputs; 
            set => Inputs = (VideoOS.Common.Proxy.Server.WCF.InputInfo[])value; 
        }
        VideoOS.Platform.SDK.Interface.IOutputInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Outputs 
        { 
            get => Outputs; 
            set => Outputs = (VideoOS.Common.Proxy.Server.WCF.OutputInfo[])value; 
        }
        VideoOS.Platform.SDK.Interface.IMicrophoneInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Microphones 
        { 
            get => Microphones; 
            set => Microphones = (VideoOS.Common.Proxy.Server.WCF.MicrophoneInfo[])value; 
        }
        VideoOS.Platform.SDK.Interface.ISpeakerInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Speakers 
        { 
            get => Speakers; 
            set => Speakers = (VideoOS.Common.Proxy.Server.WCF.SpeakerInfo[])value; 
        }
        VideoOS.Platform.SDK.Interface.IMetadataDeviceInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.MetadataDevices 
        { 
            get => MetadataDevices; 
            set => MetadataDevices = (VideoOS.Common.Proxy.Server.WCF.MetadataDeviceInfo[])value; 
        }
        VideoOS.Platform.SDK.Interface.IHardwareInfo[] VideoOS.Platform.SDK.Interface.IRecorderInfo.Hardware 
        { 
            get => Hardware; 
            set => Hardware = (VideoOS.Common.Proxy.Server.WCF.HardwareInfo[])value; 
        }
        
        public void RemoveCamera(System.Guid deviceId)
        {
            CameraInfo[] tempDevices = Cameras;
            
            Cameras = new CameraInfo[tempDevices.Length - 1];

            int j = 0;
            for (int i = 0; (i < tempDevices.Length) && (j < tempDevices.Length - 1); i++)
            {
                if (!tempDevices[i].DeviceId.Equals(deviceId))
                {
                    Cameras[j] = tempDevices[i];
                    j++;
                }
            }
        }

        public void RemoveMicrophone(System.Guid deviceId)
        {
            MicrophoneInfo[] tempDevices = Microphones;
            
            Microphones = new MicrophoneInfo[tempDevices.Length - 1];

            int j = 0;
            for (int i = 0; (i < tempDevices.Length) && (j < tempDevices.Length - 1); i++)
            {
                if (!tempDevices[i].DeviceId.Equals(deviceId))
                {
                    Microphones[j] = tempDevices[i];
                    j++;
                }
            }
        }

        public void RemoveSpeaker(System.Guid deviceId)
        {
            SpeakerInfo[] tempDevices = Speakers;
            
            Speakers = new SpeakerInfo[tempDevices.Length - 1];

            int j = 0;
            for (int i = 0; (i < tempDevices.Length) && (j < tempDevices.Length - 1); i++)
            {
                if (!tempDevices[i].DeviceId.Equals(deviceId))
                {
                    Speakers[j] = tempDevices[i];
                    j++;
                }
            }
        }
    }
}
