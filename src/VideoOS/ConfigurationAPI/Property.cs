using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace VideoOS.ConfigurationAPI
{
    /// <summary>
    /// 	<para>The Property class contains data properties for a ConfigurationItem.</para>
    /// 	<para>A Property has a key, name and value. The key is used exclusively for setting and retriving properties via C# code.</para>
    /// 	<para>The name must be a unique identifier and is also used as a key when retrieving and setting Properties.</para>
    /// 	<para>The "Value" is defined as a string, but the value in the string can be converted to other types: int, float, bool, etc.  When entering a value, the value must conform to the specfied "ValueType" otherwise an excpetion will be thrown.  When retrieving a value from the Property, use the method "GetValueType".</para>
    /// 	<para>A property can have a list of supported pr defined values. This makes the Property an enumeration (or drop down type). </para>
    /// </summary>
    /// 
    [DataContract]
    [DebuggerDisplay("{Key}, {Value}")]
    public class Property
    {
        /// <summary>
        /// <para>Constructor with Name and Value.</para>
        /// <para>Represents a ConfigurationItem property key, name, value and value type. A property can be marked as settable. </para>
        /// <para>Default value type is string.  Specify another value type if it is not legal strings only.</para>
        /// <para>Marking a property as "Secret" will prevent the property from beening displayed in plain form in clients and stack traces.</para>
        /// </summary>
        /// <param name="name">Name of property</param>
        /// <param name="value">Value to set</param>
        public Property(string name, string value)
        {
            this.DisplayName = name;
            this.Key = name;
            this.Value = value;
            this.ServerValidation = false;
            this.UIImportance = 0;
            this.ValueType = "String";
            this.SortKey = 100;
        }

        /// <summary>
        /// <para>Constructor with Key, Name and Value.</para>
        /// <para>Represents a ConfigurationItem property key, name, value and value type. A property can be marked as settable. </para>
        /// <para>Default value type is string.  Specify another value type if it is not legal strings only.</para>
        /// <para>Marking a property as "Secret" will prevent the property from beening displayed in plain form in clients and stack traces.</para>
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public Property(string key, string name, string value)
        {
            this.DisplayName = name;
            this.Key = key;
            this.Value = value;
            this.ServerValidation = false;
            this.UIImportance = 0;
            this.ValueType = "String";
            this.SortKey = 100;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Property()
        {
            this.UIImportance = 0;
            this.ValueType = "String";
            this.ServerValidation = false;
            this.SortKey = 100;
        }
        
        /// <summary>
        /// Name of the property. Must be unique within a ConfigurationItem.
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }
        /// <summary>
        /// Key of the property. Must be unique within a ConfigurationItem either for "Name" or "Key" but can be set as the same.
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// <para>Defines the value of this property instance. The value is always defined as type "string". </para>
        /// <para>The "Value" can be converted to other types: int, float, bool, etc.  The "Value" is a string that represents a number, a bool or other scalar values such as string, Uri, date, etc.</para>
        /// <para>When entering a value, the value must conform to the specfied "ValueType" otherwise an excpetion will be thrown.</para>
        /// <para>When retrieving a value from the Property, use the method "GetValueType" to confirm a given string can be converted into the specified type.</para>
        /// <para>Clients can use the encoded/serialized "Value" or the typed value returned from GetValue(valueType).</para>
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// if a serverside validation has been specified in the client, the server will then return the configurefield to be used for server validation. in case of unassigned field null is the default
        /// </summary>
        [DataMember]
        public bool ServerValidation { get; set; }

        /// <summary>
        /// Indicates if a Property can be set on a ConfigurationItem
        /// </summary>
        [DataMember]
        public bool IsSettable { get; set; }

        /// <summary>
        /// The UI hint. Defaults to "Default"
        /// </summary>
        [DataMember]
        public int UIImportance { get; set; }
        
        /// <summary>
        /// The SortKey. Defaults to 100
        /// </summary>
        [DataMember]
        public int SortKey { get; set; }
        /// <summary>
        /// The TranslationId.
        /// </summary>
        [DataMember]
        public string TranslationId { get; set; }
        /// <summary>
        /// The translation Id for a tool tip of this property.
        /// </summary>
        [DataMember]
        public string ToolTipTranslationId { get; set; }
        /// <summary>
        /// Set to true if this property value is a reference to another item (used in client to present the referenced item in a nice way)
        /// </summary>
        [DataMember]
        public bool ItemReference { get; set; }    // Used to declare that this property value is a reference to another item (used in client to present the referenced item in a nice way)
        /// <summary>
        /// <para>The type of the "Value" property which will always be of the type string.</para>
        /// <para>The "Value" can be converted to other types: int, float, bool, etc.  The "Value" is a string that represents a number, a bool or other scalar values such as string, Uri, date, etc.</para>
        /// <para>When entering a value, the value must conform to the specfied "ValueType" otherwise an excpetion will be thrown.</para>
        /// <para>Valid values for ValueType are defined in VideoOS.Platform.ConfigurationItems.Property.ValueTypes </para>
        /// </summary>
        [DataMember]
        public string ValueType { get; set; }
        /// <summary>
        /// <para>The name of the ValueTypeInfo object to use on a given property.</para>
        /// <para>Valid values for ValueType are defined in VideoOS.Platform.ConfigurationItems.Property.ValueTypes </para>
        /// <para>If the valuetype is defined as an Enum, setting the value to a name of the valuetype will ensure the client (if connecting to a XProtect V6.0a or newer version server) will display it as a drop down for another name is not possible to be set when validating the item.  You will need to set the "Value" property to your chosen value..</para>
        /// </summary>
        [DataMember]
        public string SelectedValueTypeInfoName { get; set; }
        /// <summary>
        /// Defines a list of the actual ValueTypes. A property can be an enumeration for another scalar type such as int, float, bool, string, Uri, IP, etc.
        /// </summary>
        [DataMember]
        public ValueTypeInfo[] ValueTypeInfos { get; set; }
    }
}
