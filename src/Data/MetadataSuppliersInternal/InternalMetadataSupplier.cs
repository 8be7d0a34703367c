/*
 * Base for the live and playback suppliers: the constructor reads the largest ValidTime value
 * across the source's metadata types, and subclasses use it to decide how long delivered metadata
 * stays valid. It keeps private delegates behind the three internal events and offers protected
 * helpers that raise them. Subclasses set LatestMetadataTimeUtc when they deliver or invalidate
 * data, and MetadataSupplier reads it on a mode change.
 */
using System;
using System.Globalization;
using System.Linq;
using VideoOS.Platform.Metadata;

namespace VideoOS.Platform.Data.MetadataSuppliersInternal
{
    internal abstract class InternalMetadataSupplier : IDisposable
    {
        protected Item _metadataSourceItem;
        /// <summary>
        /// Explicit backing delegates so the events can stay internal while subclasses raise them
        /// only through the protected helpers.
        /// </summary>
        private InternalMetadataSupplierEventHandler InternalMetadataSupplierEventHandler;
        private InternalMetadataSupplierErrorEventHandler InternalMetadataSupplierErrorEventHandler;
        private EventHandler<InternalMetadataSupplierMetadataInvalidatedEventArgs> InternalMetadataSupplierMetadataInvalidatedEventHandler;
        /// <summary>
        /// Seconds that delivered metadata stays valid; stays 0 when the source reports no types.
        /// </summary>
        protected int validTimeInSecondsGreatest;

        internal event InternalMetadataSupplierEventHandler EventHandler
        {
            add { InternalMetadataSupplierEventHandler += value; }
            remove { InternalMetadataSupplierEventHandler -= value; }
        }

        internal event InternalMetadataSupplierErrorEventHandler ErrorEvent
        {
            add { InternalMetadataSupplierErrorEventHandler += value; }
            remove { InternalMetadataSupplierErrorEventHandler -= value; }
        }

        internal event EventHandler<InternalMetadataSupplierMetadataInvalidatedEventArgs> MetadataInvalidatedEvent
        {
            add { InternalMetadataSupplierMetadataInvalidatedEventHandler += value; }
            remove { InternalMetadataSupplierMetadataInvalidatedEventHandler -= value; }
        }

        internal InternalMetadataSupplier(Item metadataSourceItem)
        {
            _metadataSourceItem = metadataSourceItem;
            var metadataSource = new MetadataSource(metadataSourceItem);
            var dataTypes = metadataSource.GetTypes();
            var validTimeInSecondsString = dataTypes.Select(dt => dt.Properties["ValidTime"]);
            if (validTimeInSecondsString.Any())
            {
                // Values are parsed with the invariant culture and the largest wins, e.g. types
                // with "5" and "10" give 10.
                validTimeInSecondsGreatest =
                    validTimeInSecondsString.Where(s => s != null).Max(s => int.Parse(s, CultureInfo.InvariantCulture));
            }
        }

        internal abstract bool Start();

        internal abstract bool Stop();

        /// <summary>
        /// Null content is dropped without raising anything; playback passes the neighbouring
        /// times, live leaves them null.
        /// </summary>
        protected void ProcessMetadataContent(MetadataContent content, DateTime metadataTime, DateTime? previousTime = null, DateTime? nextTime = null)
        {
            if ((content != null) && (InternalMetadataSupplierEventHandler != null))
            {
                InternalMetadataSupplierEventHandler(this, new InternalMetadataSupplierEventArgs(content, metadataTime, previousTime, nextTime));
            }
        }

        protected void OnError(string errorText)
        {
            if (InternalMetadataSupplierErrorEventHandler != null)
            {
                InternalMetadataSupplierErrorEventHandler(this, new InternalMetadataSupplierErrorEventArgs(errorText));
            }
        }

        protected void OnInvalidMetadata(DateTime invalidDateTime)
        {
            // Local copy so a subscriber removed concurrently cannot cause a null invocation.
            var validatingMetadataEvent = InternalMetadataSupplierMetadataInvalidatedEventHandler;

            if (validatingMetadataEvent != null)
            {
                validatingMetadataEvent(this, new InternalMetadataSupplierMetadataInvalidatedEventArgs(invalidDateTime));
            }
        }

        public abstract void Dispose();

        /// <summary>
        /// UTC time of the metadata last delivered; DateTime.MinValue means nothing is shown.
        /// </summary>
        public DateTime LatestMetadataTimeUtc { get; set; }
    }
}
