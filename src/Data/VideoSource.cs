using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Login;
using VideoOS.Platform.Messaging;
using VideoOS.Platform.Util;

namespace VideoOS.Platform.Data
{
    /// <summary>
    /// Source providing serving images from a camera.
    /// </summary>
    public abstract class VideoSource
    {
        /// <summary>
        /// Handle for the configuration-change subscription; null means this source is not
        /// registered.
        /// </summary>
        private object _regObj1 = null;



        /// <summary>
        /// Initialize the connect to the camera.
        /// </summary>
        /// <paramref name="width">Width of the image.</paramref>
        /// <paramref name="height">Height of the image.</paramref>
        public abstract void Init(int width, int height);

        /// <summary>
        /// Initialize the connect to the camera.
        /// </summary>
        public virtual void Init()
        {
            // The null check keeps a repeated Init from registering a second handler for the same
            // source.
            if (_regObj1 == null)
                _regObj1 = EnvironmentManager.Instance.RegisterReceiver(SystemConfigChangedEvent, new MessageIdFilter(MessageId.System.LocalConfigurationChangedIndication));
        }

        /// <summary>
        /// Close connection for camera
        /// </summary>
        public virtual void Close()
        {
            // The handle is released and then cleared, so a later Init registers again.
            EnvironmentManager.Instance.UnRegisterReceiver(_regObj1);
            _regObj1 = null;
        }

        /// <summary>
        /// Get the image at the specified date/time.
        /// </summary>
        /// <paramref name="dateTime">DateTime value for the image to retrieve</paramref>
        public abstract object Get(DateTime dateTime);
        /// <summary>
        /// Get the image nearest to the specified date/time.
        /// </summary>
        /// <paramref name="dateTime">DateTime value for the image to retrieve</paramref>
        public abstract object GetNearest(DateTime dateTime);
        /// <summary>
        /// Get the image at or before the specified date/time.
        /// </summary>
        /// <paramref name="dateTime">DateTime value for the image to retrieve</paramref>
        public abstract object GetAtOrBefore(DateTime dateTime);
        /// <summary>
        /// Get next image from the camera.
        /// </summary>
        public abstract object GetNext();


        /// <summary>Get a list of images based on a dateTime and timespan from the camera.</summary>
        /// <param name="dateTime">DateTime value for the image to retrieve</param>
        /// <param name="maxTimeAfter">Specifies how long after the requested start, images is collected.</param>
        /// <param name="maxCountAfter">if maxCountAfter is zero or negative 1 is returned else the first image is returned and the number og additional specified</param>
        /// <returns>List of images equal or after the timestamp</returns>
        public abstract List<object> Get(DateTime dateTime, TimeSpan maxTimeAfter, int maxCountAfter);


        /// <summary>
        /// Create a data producer for simple image data.
        /// </summary>
        /// <param name="item">Item containing a video source.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214", Justification = "The Item is not actually overloaded - so this works fine.  virtual not taken out to avoid issues with compatibility")]
        public VideoSource(Item item)
        {
            Item = item;
        }

        /// <summary>
        /// The Item that is fetched data for.
        /// </summary>
        public virtual Item Item { get; internal set; }

        /// <summary>
        /// Keeps Item.FQID current when the configuration reports that this item changed; it always
        /// returns null.
        /// </summary>
        object SystemConfigChangedEvent(Message message, FQID dest, FQID sender)
        {
            List<FQID> changes = message.Data as List<FQID>;       

            // Anything other than a list of FQIDs is ignored, as are messages that arrive before
            // Item is set.
            if (changes == null || Item == null)
                return null;
            
            foreach (FQID fqId in changes)
            {
                // Matches only changes from the same login context (reference equality), so the
                // same object id on another server connection is not applied.
                if (fqId.ObjectId == Item.FQID.ObjectId && ReferenceEquals(fqId.ServerId.UserContext, Item.FQID.ServerId.UserContext) && Item.FQID.ServerId.UserContext != null)
                {
                    Item updatedItem = Item.FQID.ServerId.UserContext.Configuration.GetItem(fqId);
                    // If the item can no longer be found, the old FQID is kept.
                    if (updatedItem == null)
                        return null;
                    Item.FQID = updatedItem.FQID;
                    // Only the first matching change is applied.
                    break;
                }
            }
            return null;
        }
    }
}
