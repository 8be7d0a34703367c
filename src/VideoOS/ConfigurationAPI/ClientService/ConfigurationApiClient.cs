namespace VideoOS.ConfigurationApi.ClientService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>
    /// The ConfigurationItem has a Path that can be used to uniquely identify it. The ConfigurationApi is a hierarchical structure. The structure of names in the Path is delimited by /.
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ConfigurationItem", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI")]
    public class ConfigurationItem : object, IExtensibleDataObject
    {

        private ExtensionDataObject extensionDataField;

        private ConfigurationItem[] ChildrenField;

        private bool ChildrenFilledField;

        private string DisplayNameField;

        private EnablePropertyInfo EnablePropertyField;

        private string ItemCategoryField;

        private string ItemTypeField;

        private string[] MethodIdsField;

        private string ParentPathField;

        private string PathField;

        private Property[] PropertiesField;

        private string ServerCookieField;

        private int SortKeyField;

        private string UIHintField;

        public ExtensionDataObject ExtensionData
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
        public ConfigurationItem[] Children
        {
            get
            {
                return this.ChildrenField;
            }
            set
            {
                this.ChildrenField = value;
            }
        }

        [DataMemberAttribute()]
        public bool ChildrenFilled
        {
            get
            {
                return this.ChildrenFilledField;
            }
            set
            {
                this.ChildrenFilledField = value;
            }
        }

        [DataMemberAttribute()]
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

        [DataMemberAttribute()]
        public EnablePropertyInfo EnableProperty
        {
            get
            {
                return this.EnablePropertyField;
            }
            set
            {
                this.EnablePropertyField = value;
            }
        }

        [DataMemberAttribute()]
        public string ItemCategory
        {
            get
            {
                return this.ItemCategoryField;
            }
            set
            {
                this.ItemCategoryField = value;
            }
        }

        [DataMemberAttribute()]
        public string ItemType
        {
            get
            {
                return this.ItemTypeField;
            }
            set
            {
                this.ItemTypeField = value;
            }
        }

        [DataMemberAttribute()]
        public string[] MethodIds
        {
            get
            {
                return this.MethodIdsField;
            }
            set
            {
                this.MethodIdsField = value;
            }
        }

        [DataMemberAttribute()]
        public string ParentPath
        {
            get
            {
                return this.ParentPathField;
            }
            set
            {
                this.ParentPathField = value;
            }
        }

        [DataMemberAttribute()]
        public string Path
        {
            get
            {
                return this.PathField;
            }
            set
            {
                this.PathField = value;
            }
        }

        [DataMemberAttribute()]
        public Property[] Properties
        {
            get
            {
                return this.PropertiesField;
            }
            set
            {
                this.PropertiesField = value;
            }
        }

        [DataMemberAttribute()]
        public string ServerCookie
        {
            get
            {
                return this.ServerCookieField;
            }
            set
            {
                this.ServerCookieField = value;
            }
        }

        [DataMemberAttribute()]
        public int SortKey
        {
            get
            {
                return this.SortKeyField;
            }
            set
            {
                this.SortKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public string UIHint
        {
            get
            {
                return this.UIHintField;
            }
            set
            {
                this.UIHintField = value;
            }
        }
    }

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EnablePropertyInfo", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI")]
    public class EnablePropertyInfo : object, IExtensibleDataObject
    {

        private ExtensionDataObject extensionDataField;

        private string DisplayNameField;

        private bool EnabledField;

        private string TranslationIdField;

        private bool UIToFollowEnabledField;

        public ExtensionDataObject ExtensionData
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

        [DataMemberAttribute()]
        public bool Enabled
        {
            get
            {
                return this.EnabledField;
            }
            set
            {
                this.EnabledField = value;
            }
        }

        [DataMemberAttribute()]
        public string TranslationId
        {
            get
            {
                return this.TranslationIdField;
            }
            set
            {
                this.TranslationIdField = value;
            }
        }

        [DataMemberAttribute()]
        public bool UIToFollowEnabled
        {
            get
            {
                return this.UIToFollowEnabledField;
            }
            set
            {
                this.UIToFollowEnabledField = value;
            }
        }
    }

    /// <summary>
    /// A property of a ConfigurationItem (client copy of the service's Property contract).
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "Property", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI")]
    public class Property : object, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMemberAttribute()]
        public string DisplayName { get; set; }

        [DataMemberAttribute()]
        public bool IsSettable { get; set; }

        [DataMemberAttribute()]
        public bool ItemReference { get; set; }

        [DataMemberAttribute()]
        public string Key { get; set; }

        [DataMemberAttribute()]
        public string SelectedValueTypeInfoName { get; set; }

        [DataMemberAttribute()]
        public bool ServerValidation { get; set; }

        [DataMemberAttribute()]
        public int SortKey { get; set; }

        [DataMemberAttribute()]
        public string ToolTipTranslationId { get; set; }

        [DataMemberAttribute()]
        public string TranslationId { get; set; }

        [DataMemberAttribute()]
        public int UIImportance { get; set; }

        [DataMemberAttribute()]
        public string Value { get; set; }

        [DataMemberAttribute()]
        public string ValueType { get; set; }

        [DataMemberAttribute()]
        public ValueTypeInfo[] ValueTypeInfos { get; set; }
    }

    /// <summary>
    /// One of the possible values of a Property (client copy of the service's ValueTypeInfo contract).
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ValueTypeInfo", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI")]
    public class ValueTypeInfo : object, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMemberAttribute()]
        public string Name { get; set; }

        [DataMemberAttribute()]
        public string TranslationId { get; set; }

        [DataMemberAttribute()]
        public string Value { get; set; }
    }

    /// <summary>
    /// The result of validating or setting a ConfigurationItem (client copy of the service's ValidateResult contract).
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ValidateResult", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI")]
    public class ValidateResult : object, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMemberAttribute()]
        public ErrorResult[] ErrorResults { get; set; }

        [DataMemberAttribute()]
        public ConfigurationItem ResultItem { get; set; }

        [DataMemberAttribute()]
        public bool ValidatedOk { get; set; }
    }

    /// <summary>
    /// One validation error (client copy of the service's ErrorResult contract).
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ErrorResult", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI")]
    public class ErrorResult : object, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMemberAttribute()]
        public string ErrorProperty { get; set; }

        [DataMemberAttribute()]
        public string ErrorText { get; set; }

        [DataMemberAttribute()]
        public string ErrorTextId { get; set; }
    }

    /// <summary>
    /// Describes a method that can be invoked on a ConfigurationItem (client copy of the service's MethodInfo contract).
    /// </summary>
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "MethodInfo", Namespace = "http://schemas.datacontract.org/2004/07/VideoOS.ConfigurationAPI")]
    public class MethodInfo : object, IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMemberAttribute()]
        public byte[] Bitmap { get; set; }

        [DataMemberAttribute()]
        public string DisplayName { get; set; }

        [DataMemberAttribute()]
        public string MethodId { get; set; }

        [DataMemberAttribute()]
        public string TranslationId { get; set; }
    }
}
