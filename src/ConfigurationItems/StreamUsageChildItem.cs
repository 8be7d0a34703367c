using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// A StreamUsageChildItem configuration item
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class StreamUsageChildItem : IConfigurationChildItem
    {
        /// <summary>
        /// Only the parent listing builds items this way, handing over the parent's wrapper
        /// together with the child item instead of resolving a path.
        /// </summary>
        internal StreamUsageChildItem(ServerId serverId, VideoOS.ConfigurationApi.ClientService.ConfigurationItem streamUsage, VideoOS.Platform.Proxy.ConfigApi.ConfigurationApiItemWrapper parentWrapper) : base(serverId, streamUsage, parentWrapper) { }
        /// <summary>
        /// Construct StreamUsageChildItem based on configuration item path
        /// </summary>
        /// <param name="serverId"><see cref="ServerId"/></param>
        /// <param name="path">path to item</param>
        public StreamUsageChildItem(ServerId serverId, string path) : base(serverId, path) { }
        /// <summary>
        /// Construct StreamUsageChildItem based on FQID
        /// </summary>
        /// <param name="fqid"><see cref="FQID"/></param>
        public StreamUsageChildItem(FQID fqid) : base(fqid) { }

        /// <summary>
        /// Values that can be used for property <see cref="StreamReferenceId"/><br/>
        /// </summary>
        public Dictionary<string, string> StreamReferenceIdValues => Wrapper.GetEnumValues("StreamReferenceId");
        /// <summary>
        /// Stream definition reference
        /// </summary>
        /// <remarks>Either edit the property as text, or use the property specific <see cref="StreamReferenceIdValues"/> for valid values</remarks>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string StreamReferenceId
        {
            // The text is returned as stored and is not checked against StreamReferenceIdValues.
            get => Wrapper.GetPropertyValue("StreamReferenceId");
            set
            {
                Wrapper.SetPropertyValue("StreamReferenceId", value);
                // The value is written first and the wrapper is flagged as changed afterwards; the
                // setter itself does not send anything to the server.
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Use this stream as default for live
        /// valid values are true, false
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool LiveDefault
        {
            get
            {
                var strLiveDefault = Wrapper.GetPropertyValue("LiveDefault");
                bool liveDefault = false;
                // A missing or unparsable value reads as false, so callers cannot tell an unset
                // LiveDefault from an explicit false.
                if (bool.TryParse(strLiveDefault, out liveDefault))
                    return liveDefault;
                return false;
            }
            set
            {
                // bool.ToString gives "True" or "False", which bool.TryParse accepts regardless of
                // case, so the value written here reads back unchanged.
                Wrapper.SetPropertyValue("LiveDefault", value.ToString());
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Values that can be used for property <see cref="LiveMode"/><br/>
        /// <dl>
        ///		<dt>Always</dt>
        /// 	<dd>Keep requesting from the storage server ensuring that the client always receives the stream defined in this stream usage</dd>
        /// 	<dt>WhenNeeded</dt>
        /// 	<dd>Only enables a stream on the storage server when a Smart Client requests it. I.e. when the Smart Client operator wants to watch a view item that uses it. When the Smart Client operator is no longer watching anything from the stream, the server disables the stream</dd>
        /// </dl>
        /// </summary>
        public Dictionary<string, string> LiveModeValues => Wrapper.GetEnumValues("LiveMode");
        /// <summary>
        /// How should the content of this stream usage be provided live
        /// Values that can be used for property <see cref="LiveMode"/><br/>
        /// <dl>
        ///		<dt>Always</dt>
        /// 	<dd>Keep requesting from the storage server ensuring that the client always receives the stream defined in this stream usage</dd>
        /// 	<dt>WhenNeeded</dt>
        /// 	<dd>Only enables a stream on the storage server when a Smart Client requests it. I.e. when the Smart Client operator wants to watch a view item that uses it. When the Smart Client operator is no longer watching anything from the stream, the server disables the stream</dd>
        /// </dl>
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string LiveMode
        {
            // Plain text; any string can be set, as nothing here checks it against LiveModeValues.
            get => Wrapper.GetPropertyValue("LiveMode");
            set
            {
                Wrapper.SetPropertyValue("LiveMode", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Make this stream record(the stream used to record the hardware)
        /// valid values are true, false
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public bool Record
        {
            get
            {
                var strRecord = Wrapper.GetPropertyValue("Record");
                bool record = false;
                // As with LiveDefault, unset or unparsable text reads as false, not as an error.
                if (bool.TryParse(strRecord, out record))
                    return record;
                return false;
            }
            set
            {
                // Written as "True" or "False", matching what the getter parses back.
                Wrapper.SetPropertyValue("Record", value.ToString());
                Wrapper.IsDirty = true;
            }
        }
    }
}
