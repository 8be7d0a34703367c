using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using VideoOS.Platform.SDK.Interface;
using VideoOS.Common.Proxy.Server.WCF;
using VideoOS.Platform.SDK.Proxy.Status;

namespace VideoOS.Common.Proxy.Server.WCF
{
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MetadataTypeInfo", Namespace = "http://videoos.net/2/XProtectCSServerCommand")]
    public class MetadataTypeInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IMetadataTypeInfo
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid DisplayIdField;

        private string DisplayNameField;

        private System.Guid IdField;

        private string NameField;

        private int ValidTimeField;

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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DisplayId
        {
            get
            {
                return this.DisplayIdField;
            }
            set
            {
                this.DisplayIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName
        {
            get
            {
                return this.DisplayNameField;
            }
            set
            {
                this.DisplayNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ValidTime
        {
            get
            {
                return this.ValidTimeField;
            }
            set
            {
                this.ValidTimeField = value;
            }
        }

        #region IMetadataTypeInfo

        Guid IMetadataTypeInfo.Id { get => Id; set => Id = value; }

        string IMetadataTypeInfo.Name { get => Name; set => Name = value; }
        Guid IMetadataTypeInfo.DisplayId { get => DisplayId; set => DisplayId = value; }
        string IMetadataTypeInfo.DisplayName { get => DisplayName; set => DisplayName = value; }
        int IMetadataTypeInfo.ValidTime { get => ValidTime; set => ValidTime = value; }

        #endregion
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MicrophoneSecurityInfo", Namespace = "http://videoos.net/2/XProtectCSServerCommand")]
    public class MicrophoneSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IMicrophoneSecurityInfo, VideoOS.Platform.SDK.Interface.IDeviceSecurityInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool BookmarkAddField;
        
        private bool BookmarkDeleteField;
        
        private bool BookmarkEditField;
        
        private bool BookmarkViewField;
        
        private bool BrowseField;
        
        private bool ExportDatabaseField;
        
        private bool GetSequencesField;
        
        private bool LiveField;
        
        private bool RetentionCreateField;
        
        private bool RetentionRemoveField;
        
        private bool RetentionViewField;
        
        private bool RetrieveEdgeRecordingsField;
        
        private bool StartRecordingField;

        private bool StopRecordingField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get => extensionDataField;
            set => extensionDataField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkAdd
        {
            get => BookmarkAddField;
            set => BookmarkAddField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkDelete
        {
            get => BookmarkDeleteField;
            set => BookmarkDeleteField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkEdit
        {
            get => BookmarkEditField;
            set => BookmarkEditField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkView
        {
            get => BookmarkViewField;
            set => BookmarkViewField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Browse
        {
            get => BrowseField;
            set => BrowseField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportDatabase
        {
            get => ExportDatabaseField;
            set => ExportDatabaseField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetSequences
        {
            get => GetSequencesField;
            set => GetSequencesField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Live
        {
            get => LiveField;
            set => LiveField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionCreate
        {
            get => RetentionCreateField;
            set => RetentionCreateField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionRemove
        {
            get => RetentionRemoveField;
            set => RetentionRemoveField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionView
        {
            get => RetentionViewField;
            set => RetentionViewField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveEdgeRecordings
        {
            get => RetrieveEdgeRecordingsField;
            set => RetrieveEdgeRecordingsField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartRecording
        {
            get => StartRecordingField;
            set => StartRecordingField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopRecording
        {
            get => StopRecordingField;
            set => StopRecordingField = value;
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OutputSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class OutputSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IOutputSecurityInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool ActivateField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Activate
        {
            get
            {
                return this.ActivateField;
            }
            set
            {
                this.ActivateField = value;
            }
        }
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SpeakerSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class SpeakerSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ISpeakerSecurityInfo, VideoOS.Platform.SDK.Interface.IDeviceSecurityInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool BookmarkAddField;
        
        private bool BookmarkDeleteField;
        
        private bool BookmarkEditField;
        
        private bool BookmarkViewField;
        
        private bool BrowseField;
        
        private bool ExportDatabaseField;
        
        private bool GetSequencesField;
        
        private bool LiveField;
        
        private bool RetentionCreateField;
        
        private bool RetentionRemoveField;
        
        private bool RetentionViewField;
        
        private bool RetrieveEdgeRecordingsField;
        
        private bool SpeakField;
        
        private bool StartRecordingField;
        
        private bool StopRecordingField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get => extensionDataField;
            set => extensionDataField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkAdd
        {
            get => BookmarkAddField;
            set => BookmarkAddField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkDelete
        {
            get => BookmarkDeleteField;
            set => BookmarkDeleteField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkEdit
        {
            get => BookmarkEditField;
            set => BookmarkEditField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BookmarkView
        {
            get => BookmarkViewField;
            set => BookmarkViewField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Browse
        {
            get => BrowseField;
            set => BrowseField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExportDatabase
        {
            get => ExportDatabaseField;
            set => ExportDatabaseField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetSequences
        {
            get => GetSequencesField;
            set => GetSequencesField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Live
        {
            get => LiveField;
            set => LiveField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionCreate
        {
            get => RetentionCreateField;
            set => RetentionCreateField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionRemove
        {
            get => RetentionRemoveField;
            set => RetentionRemoveField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetentionView
        {
            get => RetentionViewField;
            set => RetentionViewField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveEdgeRecordings
        {
            get => RetrieveEdgeRecordingsField;
            set => RetrieveEdgeRecordingsField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Speak
        {
            get => SpeakField;
            set => SpeakField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartRecording
        {
            get => StartRecordingField;
            set => StartRecordingField = value;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopRecording
        {
            get => StopRecordingField;
            set => StopRecordingField = value;
        }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PtzSecurityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class PtzSecurityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IPtzSecurityInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool ManualControlField;
        
        private bool PresetControlField;
        
        private bool ReserveControlField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManualControl
        {
            get
            {
                return this.ManualControlField;
            }
            set
            {
                this.ManualControlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PresetControl
        {
            get
            {
                return this.PresetControlField;
            }
            set
            {
                this.PresetControlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReserveControl
        {
            get
            {
                return this.ReserveControlField;
            }
            set
            {
                this.ReserveControlField = value;
            }
        }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HemisphereInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class HemisphereInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IHemisphereInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double CenterXField;
        
        private double CenterYField;
        
        private double RadiusXField;
        
        private double RadiusYField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get => extensionDataField;
            set => extensionDataField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CenterX
        {
            get => CenterXField;
            set => CenterXField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CenterY
        {
            get => CenterYField;
            set => CenterYField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RadiusX
        {
            get => RadiusXField;
            set => RadiusXField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RadiusY
        {
            get => RadiusYField;
            set => RadiusYField = value;
        }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PositionInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class PositionInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IPositionInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double PanField;
        
        private double TiltField;
        
        private double ZoomField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get => extensionDataField;
            set => extensionDataField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Pan
        {
            get => PanField;
            set => PanField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Tilt
        {
            get => TiltField;
            set => TiltField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Zoom
        {
            get => ZoomField;
            set => ZoomField = value;
        }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImmerVisionInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ImmerVisionInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IImmerVisionInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string LensProfileDataField;
        
        private string LensProfileNameField;
        
        private string LensProfileRplField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get => extensionDataField;
            set => extensionDataField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LensProfileData
        {
            get => LensProfileDataField;
            set => LensProfileDataField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LensProfileName
        {
            get => LensProfileNameField;
            set => LensProfileNameField = value;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LensProfileRpl
        {
            get => LensProfileRplField;
            set => LensProfileRplField = value;
        }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CapabilityInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CapabilityInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ICapabilityInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool AbsoluteField;
        
        private bool AutomaticField;
        
        private System.Guid CapabilityIdField;
        
        private string NameField;
        
        private bool RelativeField;
        
        private bool SpeedField;
        
        private bool StartField;
        
        private bool StopField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Absolute
        {
            get
            {
                return this.AbsoluteField;
            }
            set
            {
                this.AbsoluteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Automatic
        {
            get
            {
                return this.AutomaticField;
            }
            set
            {
                this.AutomaticField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid CapabilityId
        {
            get
            {
                return this.CapabilityIdField;
            }
            set
            {
                this.CapabilityIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Relative
        {
            get
            {
                return this.RelativeField;
            }
            set
            {
                this.RelativeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Speed
        {
            get
            {
                return this.SpeedField;
            }
            set
            {
                this.SpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Start
        {
            get
            {
                return this.StartField;
            }
            set
            {
                this.StartField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Stop
        {
            get
            {
                return this.StopField;
            }
            set
            {
                this.StopField = value;
            }
        }
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PresetInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class PresetInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IPresetInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid IdField;
        
        private bool LockedField;
        
        private string NameField;
        
        private PositionInfo PositionField;
        
        private string ShortcutField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Locked
        {
            get
            {
                return this.LockedField;
            }
            set
            {
                this.LockedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PositionInfo Position
        {
            get
            {
                return this.PositionField;
            }
            set
            {
                this.PositionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Shortcut
        {
            get
            {
                return this.ShortcutField;
            }
            set
            {
                this.ShortcutField = value;
            }
        }

        #region IPresetInfo
        IPositionInfo IPresetInfo.Position { get => Position; set => Position = (PositionInfo)value; }
        #endregion
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetentionOption", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class RetentionOption : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IRetentionOption
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private RetentionOptionType RetentionOptionTypeField;
        
        private int RetentionUnitsField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RetentionOptionType RetentionOptionType
        {
            get
            {
                return this.RetentionOptionTypeField;
            }
            set
            {
                this.RetentionOptionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RetentionUnits
        {
            get
            {
                return this.RetentionUnitsField;
            }
            set
            {
                this.RetentionUnitsField = value;
            }
        }

        #region IRetentionOption
        VideoOS.Platform.SDK.Interface.RetentionOptionType IRetentionOption.RetentionOptionType { get {
                switch (RetentionOptionType) {
                    case VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Unused:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Unused;
                    case VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Days:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Days;
                    case VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Weeks:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Weeks;
                    case VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Months:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Months;
                    case VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Years:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Years;
                    case VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.UserDefined:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.UserDefined;
                    case VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Indefinite:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Indefinite;
                    default:
                        return VideoOS.Platform.SDK.Interface.RetentionOptionType.Unused;
                    
                }
            }
            set {
                switch (value) {
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Unused:
                        this.RetentionOptionType = VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Unused;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Days:
                        this.RetentionOptionType = VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Days;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Weeks:
                        this.RetentionOptionType = VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Weeks;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Months:
                        this.RetentionOptionType = VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Months;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Years:
                        this.RetentionOptionType = VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Years;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.UserDefined:
                        this.RetentionOptionType = VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.UserDefined;
                        break;
                    case VideoOS.Platform.SDK.Interface.RetentionOptionType.Indefinite:
                        this.RetentionOptionType = VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Indefinite;
                        break;
                    default:
                        this.RetentionOptionType = VideoOS.Common.Proxy.Server.WCF.RetentionOptionType.Unused;
                        break;
                }
            }
        }
        #endregion
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceDisabledInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class DeviceDisabledInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IDeviceDisabledInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid DeviceIdField;
        
        private string DeviceNameField;
        
        private string DeviceTypeField;
        
        private System.Guid HardwareIdField;
        
        private System.Guid RecorderIdField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DeviceId
        {
            get
            {
                return this.DeviceIdField;
            }
            set
            {
                this.DeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceName
        {
            get
            {
                return this.DeviceNameField;
            }
            set
            {
                this.DeviceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceType
        {
            get
            {
                return this.DeviceTypeField;
            }
            set
            {
                this.DeviceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid HardwareId
        {
            get
            {
                return this.HardwareIdField;
            }
            set
            {
                this.HardwareIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    }
    
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ViewGroupInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class ViewGroupInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.IViewGroupInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid IdField;
        
        private System.DateTime LastModifiedTimeField;
        
        private string LastModifiedUserField;
        
        private string NameField;
        
        private bool ReadOnlyField;
        
        private ViewGroupType ViewGroupTypeField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastModifiedTime
        {
            get
            {
                return this.LastModifiedTimeField;
            }
            set
            {
                this.LastModifiedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastModifiedUser
        {
            get
            {
                return this.LastModifiedUserField;
            }
            set
            {
                this.LastModifiedUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReadOnly
        {
            get
            {
                return this.ReadOnlyField;
            }
            set
            {
                this.ReadOnlyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ViewGroupType ViewGroupType
        {
            get
            {
                return this.ViewGroupTypeField;
            }
            set
            {
                this.ViewGroupTypeField = value;
            }
        }

        #region IViewGroupInfo
        VideoOS.Platform.SDK.Interface.ViewGroupType IViewGroupInfo.ViewGroupType { get {
                ViewGroupType type = ViewGroupType;
                switch (type) {
                    case WCF.ViewGroupType.Normal:
                        return VideoOS.Platform.SDK.Interface.ViewGroupType.Normal;
                    default:
                        return VideoOS.Platform.SDK.Interface.ViewGroupType.Normal;
                }
            }
            set {
                VideoOS.Platform.SDK.Interface.ViewGroupType type = value;
                switch (type) {
                    case VideoOS.Platform.SDK.Interface.ViewGroupType.Normal:
                        ViewGroupType = WCF.ViewGroupType.Normal;
                        break;
                    default:
                        ViewGroupType = WCF.ViewGroupType.Normal;
                        break;
                }
            }
        }
        #endregion
    }

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomSettingInfo", Namespace="http://videoos.net/2/XProtectCSServerCommand")]
    public class CustomSettingInfo : object, System.Runtime.Serialization.IExtensibleDataObject, VideoOS.Platform.SDK.Interface.ICustomSettingInfo
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid IdField;
        
        private System.DateTime LastModifiedTimeField;
        
        private string LastModifiedUserField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id
        {
            get
            {
                return this.IdField;
            }
            set
            {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastModifiedTime
        {
            get
            {
                return this.LastModifiedTimeField;
            }
            set
            {
                this.LastModifiedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastModifiedUser
        {
            get
            {
                return this.LastModifiedUserField;
            }
            set
            {
                this.LastModifiedUserField = value;
            }
        }
    }
}
