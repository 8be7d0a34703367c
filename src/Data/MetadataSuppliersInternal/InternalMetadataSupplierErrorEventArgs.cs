/*
 * Immutable event arguments carrying a supplier's error text up to MetadataSupplier, which copies
 * it into its public error event.
 */
using System;

namespace VideoOS.Platform.Data.MetadataSuppliersInternal
{
    internal class InternalMetadataSupplierErrorEventArgs : EventArgs
    {
        readonly string _errorText;

        public string ErrorText
        {
            get { return _errorText; }
        }

        public InternalMetadataSupplierErrorEventArgs(string errorText)
        {
            _errorText = errorText;
        }
    }
}
