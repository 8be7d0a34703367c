using System;
using System.Collections.Generic;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Service for accessing Server CS Configurations that are not available in biz(server).dll
    /// </summary>
    public class InternalConfigService
    {
        /// <summary>
        /// Created eagerly, so Instance is never null unless a caller assigns null through the
        /// setter.
        /// </summary>
        private static InternalConfigService _instance = new InternalConfigService();

        /// <summary>
        /// Singleton instance
        /// </summary>
        public static InternalConfigService Instance
        {
            get { return _instance; }
            // Environments that have the real service replace the instance here. Every caller that
            // reads Instance afterwards gets the replacement.
            set { _instance = value; }
        }

        /// <summary>
        /// Initialize needed?
        /// </summary>
        public virtual bool Initialized
        {
            // The base fallback always reports false. Only a replacement instance should report
            // true.
            get { return false; }
        }

        /// <summary>
        /// Obtain the StreamTypes holding information about the Video,Audio or Metadata contained in the stream
        /// </summary>
        /// <param name="deviceFQID">Identification of Device</param>
        /// <returns>Array of StreamTypes</returns>
        public virtual StreamType[] GetStreamTypes(FQID deviceFQID)
        {
            // Returns an empty array, never null, so callers can iterate without checking.
            return new StreamType[0];
        }

        /// <summary>
        /// Obtain the metadata types for a device
        /// </summary>
        /// <param name="deviceFqid">Identification of Device</param>
        /// <returns>list of metadata types associated with specified device</returns>
        public virtual List<DataType> GetMetadataTypes(FQID deviceFqid)
        {
            // Returns a new empty list on each call. Callers may add to it without affecting later
            // calls.
            return new List<DataType>();
        }
    }
}
