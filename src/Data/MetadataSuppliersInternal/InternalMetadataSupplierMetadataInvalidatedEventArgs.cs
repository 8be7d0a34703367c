/*
 * Carries the time of the metadata that has stopped being valid, passed to the public invalidated
 * event.
 */
using System;

namespace VideoOS.Platform.Data.MetadataSuppliersInternal
{
    internal class InternalMetadataSupplierMetadataInvalidatedEventArgs : EventArgs
    {
        internal InternalMetadataSupplierMetadataInvalidatedEventArgs(DateTime invalidDataDateTime)
        {
            InvalidDataDateTime = invalidDataDateTime;
        }

        public DateTime InvalidDataDateTime { get; set; }
    }
}
