namespace VideoOS.Platform.RuleAction
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// ActionElement describes an item, providing a collection of supported item kinds for that item.
    /// </summary>
    public class ActionElement
    {
        /// <summary>
        /// Gets or sets a collection of itemKinds that defines what kind of Items that can be
        /// selected in the rule. 
        /// Identifiers supported by XProtect system: 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.Camera 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.CameraGroup 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.Microphone 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.MicrophoneGroup 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.Speaker 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.SpeakerGroup 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.Metadata 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.MetadataGroup 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.Output 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.OutputGroup 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.InputEvent 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.InputEventGroup 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.RecordingServer 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.UserDefinedEvent 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.GenericEvent 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.GenericEventDataSource
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.AnalyticsEvent 
        /// - Microsoft.Platform.VideoOS.Plaform.ConfigurationItems.AlarmDefinition 
        /// - Microsoft.Platform.VideoOS.Plaform.ServerGroup.MetadataGroup //deprecated 
        /// - Microsoft.Platform.VideoOS.Plaform.ServerGroup.UserDefinedEvent // deprecated 
        /// - Microsoft.Platform.VideoOS.Plaform.ServerGroup.InputEvent //deprecated 
        /// - Microsoft.Platform.VideoOS.Plaform.ServerGroup.OutputEvent //deprecated 
        /// - Microsoft.Platform.VideoOS.Plaform.ServerGroup.MicrophoneGroup //deprecated 
        /// - Microsoft.Platform.VideoOS.Plaform.ServerGroup.SpeakerGroup //deprecated
        /// </summary>
        public virtual Collection<Guid> ItemKinds { get; set; }

        /// <summary>
        /// Gets or sets the default tree text when selecting a set of items of an identifier. 
        /// Note that is the same for all items of one identifier. 
        /// This can be overridden in the ActionManager.ExecuteAction and for each FQID
        /// </summary>
        public virtual string DefaultText { get; set; }

    }
}
