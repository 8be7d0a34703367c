using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.ServiceModel;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml;

namespace VideoOS.Platform.Client {
    public abstract class ViewItemToolbarPluginInstance {
        public static readonly string PropertyNameTitle = "Title";
        public static readonly string PropertyNameTooltip = "Tooltip";
        public static readonly string PropertyNameIcon = "Icon";
        public static readonly string PropertyNameVisible = "Visible";
        public static readonly string PropertyNameEnabled = "Enabled";

        private string _title = string.Empty;
        private string _tooltip = string.Empty;
        private System.Drawing.Image _icon;
        private bool _visible = true;
        private bool _enabled = true;

        protected ViewItemToolbarPluginInstance() { }

        public abstract void Init(Item viewItemInstance, Item window);
        public abstract void Activate();
        public abstract void Close();

        public event System.ComponentModel.PropertyChangedEventHandler ToolbarPropertyChanged;
        public string Title {
            get { return _title; }
            protected set {
                if (_title != value) {
                    _title = value;
                    FireToolbarPropertyChanged(PropertyNameTitle);
                }
            }
        }
        public string Tooltip {
            get { return _tooltip; }
            protected set {
                if (_tooltip != value) {
                    _tooltip = value;
                    FireToolbarPropertyChanged(PropertyNameTooltip);
                }
            }
        }
        public System.Drawing.Image Icon {
            get { return _icon; }
            protected set {
                if (!ReferenceEquals(_icon, value)) {
                    _icon = value;
                    FireToolbarPropertyChanged(PropertyNameIcon);
                }
            }
        }
        public bool Visible {
            get { return _visible; }
            protected set {
                if (_visible != value) {
                    _visible = value;
                    FireToolbarPropertyChanged(PropertyNameVisible);
                }
            }
        }
        public bool Enabled {
            get { return _enabled; }
            protected set {
                if (_enabled != value) {
                    _enabled = value;
                    FireToolbarPropertyChanged(PropertyNameEnabled);
                }
            }
        }

        private void FireToolbarPropertyChanged(string propertyName) {
            var handler = ToolbarPropertyChanged;
            if (handler != null) {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    public abstract class ViewItemToolbarPlugin : PropertyClass {
        private ViewItemToolbarPlaceDefinition _viewItemToolbarPlaceDefinition = new ViewItemToolbarPlaceDefinition();

        protected ViewItemToolbarPlugin() { }

        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract void Init();
        public abstract void Close();
        public abstract ViewItemToolbarPluginInstance GenerateViewItemToolbarPluginInstance();

        public ViewItemToolbarPlaceDefinition ViewItemToolbarPlaceDefinition {
            get { return _viewItemToolbarPlaceDefinition; }
        }
        public virtual ToolbarPluginOverflowMode ToolbarPluginOverflowMode {
            get { return VideoOS.Platform.Client.ToolbarPluginOverflowMode.AsNeeded; }
        }

        public bool LoadProperties(bool userPrivate) {
            XmlNode node = Configuration.Instance.GetOptionsConfiguration(Id, userPrivate);
            if (node != null) {
                Deserialize(node);
                return true;
            }
            return false;
        }

        public bool SaveProperties(bool userPrivate) {
            Configuration.Instance.SaveOptionsConfiguration(Id, userPrivate, SerializeToXmlNode());
            return true;
        }
    }
    public class Theme {
        public Theme() {
            BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            GradientStartColor = System.Drawing.Color.FromArgb(220, 220, 220);
            GradientStopColor = System.Drawing.Color.FromArgb(255, 255, 255);
            BackgroundColor = System.Drawing.Color.FromArgb(229, 229, 229);
            TitleBarGradientStartColor = System.Drawing.Color.FromArgb(255, 255, 255);
            TitleBarGradientStopColor = System.Drawing.Color.FromArgb(215, 215, 215);
            TitleBarTextColor = System.Drawing.Color.FromArgb(49, 49, 49);
            TextColor = System.Drawing.Color.FromArgb(49, 49, 49);
            ViewItemHeaderColor = System.Drawing.Color.FromArgb(252, 252, 252);
            ViewItemSelectedHeaderColor = System.Drawing.Color.FromArgb(53, 53, 53);
            ViewItemHeaderTextColor = System.Drawing.Color.FromArgb(49, 49, 49);
            ViewItemSelectedHeaderTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            SeparatorLinesColor = System.Drawing.Color.FromArgb(192, 192, 192);
        }
        public virtual ThemeType ThemeType {
            get { return VideoOS.Platform.Client.ThemeType.Light; }
            set { }
        }
        public virtual System.Drawing.Color BorderColor { get; private set; }
        public virtual System.Drawing.Color BackgroundColor { get; private set; }
        public virtual System.Drawing.Color GradientStartColor { get; private set; }
        public virtual System.Drawing.Color GradientStopColor { get; private set; }
        public virtual System.Drawing.Color TitleBarGradientStartColor { get; private set; }
        public virtual System.Drawing.Color TitleBarGradientStopColor { get; private set; }
        public virtual System.Drawing.Color TitleBarTextColor { get; private set; }
        public virtual System.Drawing.Color TextColor { get; private set; }
        public virtual System.Drawing.Color ViewItemHeaderColor { get; private set; }
        public virtual System.Drawing.Color ViewItemSelectedHeaderColor { get; private set; }
        public virtual System.Drawing.Color ViewItemHeaderTextColor { get; private set; }
        public virtual System.Drawing.Color ViewItemSelectedHeaderTextColor { get; private set; }
        public virtual System.Drawing.Color SeparatorLinesColor { get; private set; }
    }
    public class WorkSpaceNotification {
        #region Constructor
        public WorkSpaceNotification(int severity, int count, string text) {
            Severity = severity;
            Count = count;
            Text = text;
        }
        public static readonly int SEVERITY_LOW = 0;
        public static readonly int SEVERITY_MEDIUM = 1;
        public static readonly int SEVERITY_HIGH = 2;
        #endregion
        #region Properties
        public int Severity { get; private set; }
        public int Count { get; private set; }
        public string Text { get; private set; }
        #endregion
    }
    public abstract class WorkSpacePlugin : PropertyClass {
        private ViewAndLayoutItem _viewAndLayoutItem;
        private WorkSpaceNotification _workSpaceNotification;

        public WorkSpacePlugin() {
            _viewAndLayoutItem = VideoOS.Platform.Util.InternalCommandService.Instance.CreateWorkSpaceViewAndLayoutItem(Id);
            _viewAndLayoutItem.Layout = new System.Drawing.Rectangle[] { new System.Drawing.Rectangle(0, 0, 999, 999) };
        }

        public abstract Guid Id { get; }
        public abstract string Name { get; }
        public abstract void Init();
        public abstract void Close();

        public event EventHandler NotificationChangedEvent;
        public virtual System.Drawing.Image Icon {
            get { return VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.PluginIx]; }
        }
        public virtual bool IsSetupStateSupported {
            get { return false; }
        }
        public ViewAndLayoutItem ViewAndLayoutItem {
            get { return _viewAndLayoutItem; }
        }
        public virtual void ViewItemConfigurationModified(int index) { }
        public WorkSpaceNotification Notification {
            get { return _workSpaceNotification; }
            set {
                _workSpaceNotification = value;
                var handler = NotificationChangedEvent;
                if (handler != null) {
                    handler(this, new EventArgs());
                }
            }
        }

        public bool LoadProperties(bool userPrivate) {
            XmlNode node = Configuration.Instance.GetOptionsConfiguration(Id, userPrivate);
            if (node != null) {
                Deserialize(node);
                return true;
            }
            return false;
        }

        public bool SaveProperties(bool userPrivate) {
            Configuration.Instance.SaveOptionsConfiguration(Id, userPrivate, SerializeToXmlNode());
            return true;
        }
    }

    public abstract class ExportManager {
        protected ExportManager(ExportParameters exportParameters) { }

        public abstract void ExportStarting();
        public abstract void ExportFailed();
        public abstract void ExportCancelled();
        public abstract void ExportComplete();
        public abstract int Progress { get; }
        public abstract string LastErrorMessage { get; }

        public virtual void ExportComplete(int result) {
            ExportComplete();
        }
        public virtual bool IncludePluginFilesInExport {
            get { return true; }
        }
        public virtual ulong? EstimateSizeOfExport() {
            return null;
        }
        public virtual void EstimationCancelled() { }
        public virtual bool ExportPerformed {
            get { return false; }
        }
    }

    public class ExportParameters {
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }
        public List<Item> ViewItems { get; set; }
        public string DestinationDirectory { get; set; }
        public IDictionary<string, object> Parameters { get; set; }
        public List<Item> CameraItems { get; set; }
        public List<Item> AudioItems { get; set; }
        public Collection<Item> MetadataItems { get; set; }
        public bool ExportingDatabase { get; set; }
        public bool ExportingVideoClip { get; set; }
        public bool ExportingStillImages { get; set; }
    }

    public class ViewGroup {
        public ViewGroupData ViewGroupData {get;set;}
        
        public ViewGroupInfo ViewGroupInfo {get;set;}
    }

    public class ViewGroupInfo {
        public Guid Id {get;set;}
        public DateTime LastModifiedTime {get;set;}
        public string LastModifiedUser {get;set;}
        public string Name {get;set;}
        public bool ReadOnly {get;set;}
        public ViewGroupType ViewGroupType {get;set;}
    }
    public class ViewGroupData {
        public int XmlVersion {get;set;}
        public int DataVersion {get;set;}
        public XmlNode ViewGroupDataXml {get;set;}
    }
}

namespace VideoOS.Platform {
    public abstract class CroppingInfo {
        protected CroppingInfo() { }

        public bool CroppingDefined {get;set;}
        public double CropX {get;set;}
        public double CropY {get;set;}
        public double CropWidth {get;set;}
        public double CropHeight {get;set;}
    }
}

namespace VideoOS.Platform.Data {
    [DataContractAttribute(Name="BaseEvent", Namespace="urn:calbevia-systems", IsReference=false)]
    [KnownTypeAttribute(typeof(AccessControlEvent))]
    [KnownTypeAttribute(typeof(EventData))]
    [KnownTypeAttribute(typeof(AnalyticsEvent))]
    public class BaseEvent : System.Runtime.Serialization.IExtensibleDataObject {
        
        [DataMemberAttribute(IsRequired=true, Order=0)]
        public EventHeader EventHeader { get; set; }
        
        #pragma warning disable 1591
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }
        #pragma warning restore 1591

        public BaseEvent() {
            VideoOS.Platform.Util.Migration.Initialize();
        }
    }

    [DataContractAttribute(Name="AccessControlEvent", Namespace="urn:calbevia-systems", IsReference=false)]
    public class AccessControlEvent : BaseEvent {
        
        [DataMemberAttribute(IsRequired=false, Order=1, EmitDefaultValue=true)]
        public string AccessControlSystemEventId { get; set; }
        
        [DataMemberAttribute(IsRequired=false, Order=2, EmitDefaultValue=true)]
        public System.Guid AccessControlSystemId { get; set; }
        
        [DataMemberAttribute(IsRequired=false, Order=3, EmitDefaultValue=true)]
        public System.Guid AccessControlEventTypeId { get; set; }
        
        [DataMemberAttribute(IsRequired=false, Order=4, EmitDefaultValue=true)]
        public System.Guid AccessControlEventSourceTypeId { get; set; }
        
        [DataMemberAttribute(IsRequired=false, Order=5, EmitDefaultValue=true)]
        public System.Guid AccessControlEventSourceId { get; set; }
        
        [DataMemberAttribute(IsRequired=false, Order=6, EmitDefaultValue=true)]
        public string[] RelatedAccessControlCredentialHolderIds { get; set; }
        
        [DataMemberAttribute(IsRequired=false, Order=7, EmitDefaultValue=true)]
        public System.Guid[] RelatedAccessControlElementIds { get; set; }
        
        [DataMemberAttribute(IsRequired=false, Order=8, EmitDefaultValue=true)]
        public System.Guid[] EventCategories { get; set; }
        
        [DataMemberAttribute(IsRequired=false, Order=9, EmitDefaultValue=true)]
        public FQID[] RelatedSurveillanceItems { get; set; }
        
        [DataMemberAttribute(EmitDefaultValue=true, IsRequired=false, Order=10)]
        public Property[] Properties { get; set; }
        
        [DataMemberAttribute(EmitDefaultValue=true, IsRequired=false, Order=11)]
        public string Reason { get; set; }
    }
}

namespace VideoOS.Platform.Data {

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="EventHeader", Namespace="urn:calbevia-systems", IsReference=false)]
    public class EventHeader : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid IDField;
        
        private System.DateTime TimestampField;
        
        private string ClassField;
        
        private string TypeField;

        private string VersionField = "1.0";
        
        private ushort PriorityField;

        private string PriorityNameField;

        private string NameField;

        private string MessageField;

        private string CustomTagField;

        private EventSource SourceField;

        private System.DateTime ExpireTimestampField = DateTime.MinValue;

        private System.Guid MessageIdField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true)]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=true)]
        public System.DateTime Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                if (value.Kind == DateTimeKind.Unspecified) {
                    value = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                }
                this.TimestampField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=2)]
        public string Class {
            get {
                return this.ClassField;
            }
            set {
                this.ClassField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=3)]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=4)]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=5)]
        public ushort Priority {
            get {
                return this.PriorityField;
            }
            set {
                this.PriorityField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=6)]
        public string PriorityName {
            get {
                return this.PriorityNameField;
            }
            set {
                this.PriorityNameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=7)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=8)]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false, IsRequired = false, Order = 9)]
        public string CustomTag {
            get {
                return this.CustomTagField;
            }
            set {
                this.CustomTagField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false, IsRequired = false, Order = 10)]
        public EventSource Source {
            get {
                return this.SourceField;
            }
            set {
                this.SourceField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false, IsRequired = false, Order = 11)]
        public System.DateTime ExpireTimestamp {
            get {
                return this.ExpireTimestampField;
            }
            set {
                if (value.Kind == DateTimeKind.Unspecified)
                {
                    value = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                }
                this.ExpireTimestampField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue = false, IsRequired = false, Order = 12)]
        public System.Guid MessageId {
            get {
                return this.MessageIdField;
            }
            set {
                this.MessageIdField = value;
            }
        }
    }
}

namespace VideoOS.Platform.Data {

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="EventSource", Namespace="urn:calbevia-systems", IsReference=false)]
    public class EventSource : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string NameField;
        
        private string DescriptionField;
        
        private FQID FQIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=1)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=2)]
        public FQID FQID {
            get {
                return this.FQIDField;
            }
            set {
                this.FQIDField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContractAttribute(Name="RuleList", Namespace="urn:calbevia-systems", ItemName="Rule")]
    public class RuleList : System.Collections.Generic.List<Rule> {
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Rule", Namespace="urn:calbevia-systems", IsReference=false)]
    public class Rule : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Guid IDField;
        
        private string NameField;
        
        private string TypeField;
        
        private PolygonList PolygonListField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public System.Guid ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=3)]
        public PolygonList PolygonList {
            get {
                return this.PolygonListField;
            }
            set {
                this.PolygonListField = value;
            }
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContractAttribute(Name="PolygonList", Namespace="urn:calbevia-systems", ItemName="Polygon")]
    public class PolygonList : System.Collections.Generic.List<TPolygon> {
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="TPolygon", Namespace="urn:calbevia-systems", IsReference=false)]
    public class TPolygon : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool ClosedField;
        
        private TColor ColorField;
        
        private TColor FillColorField;
        
        private PointList PointListField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public bool Closed {
            get {
                return this.ClosedField;
            }
            set {
                this.ClosedField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public TColor Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public TColor FillColor {
            get {
                return this.FillColorField;
            }
            set {
                this.FillColorField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public PointList PointList {
            get {
                return this.PointListField;
            }
            set {
                this.PointListField = value;
            }
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="TColor", Namespace="urn:calbevia-systems", IsReference=false)]
    public class TColor : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private byte AField;
        
        private byte RField;
        
        private byte GField;
        
        private byte BField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public byte A {
            get {
                return this.AField;
            }
            set {
                this.AField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public byte R {
            get {
                return this.RField;
            }
            set {
                this.RField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true, Order=2)]
        public byte G {
            get {
                return this.GField;
            }
            set {
                this.GField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true, Order=3)]
        public byte B {
            get {
                return this.BField;
            }
            set {
                this.BField = value;
            }
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContractAttribute(Name="PointList", Namespace="urn:calbevia-systems", ItemName="Point")]
    public class PointList : System.Collections.Generic.List<TPoint> {
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="TPoint", Namespace="urn:calbevia-systems", IsReference=false)]
    public class TPoint : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private double XField;
        
        private double YField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public double X {
            get {
                return this.XField;
            }
            set {
                this.XField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public double Y {
            get {
                return this.YField;
            }
            set {
                this.YField = value;
            }
        }
    }
    
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContractAttribute(Name="SnapshotList", Namespace="urn:calbevia-systems", ItemName="Snapshot")]
    public class SnapshotList : System.Collections.Generic.List<Snapshot> {
    }

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="Snapshot", Namespace="urn:calbevia-systems", IsReference=false)]
    public class Snapshot : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int TimeOffsetField;
        
        private uint WidthField;
        
        private uint HeightField;
        
        private bool HasOverlayField;
        
        private uint SizeInBytesField;
        
        private byte[] ImageField;
        
        private string PathField;
        
        private FQID FQIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [DataMemberAttribute(IsRequired=true)]
        public int TimeOffset {
            get {
                return this.TimeOffsetField;
            }
            set {
                this.TimeOffsetField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false)]
        public uint Width {
            get {
                return this.WidthField;
            }
            set {
                this.WidthField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=2)]
        public uint Height {
            get {
                return this.HeightField;
            }
            set {
                this.HeightField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=3)]
        public bool HasOverlay {
            get {
                return this.HasOverlayField;
            }
            set {
                this.HasOverlayField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=4)]
        public uint SizeInBytes {
            get {
                return this.SizeInBytesField;
            }
            set {
                this.SizeInBytesField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=5)]
        public byte[] Image {
            get {
                return this.ImageField;
            }
            set {
                this.ImageField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=6)]
        public string Path {
            get {
                return this.PathField;
            }
            set {
                this.PathField = value;
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, IsRequired=false, Order=7)]
        public FQID FQID {
            get {
                return this.FQIDField;
            }
            set {
                this.FQIDField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContractAttribute(Name="AnalyticsObjectList", Namespace="urn:calbevia-systems", ItemName="Object")]
    public class AnalyticsObjectList : System.Collections.Generic.List<AnalyticsObject> {
    }
}
