using System.Drawing;

namespace VideoOS.Platform.Resources
{
    /// <summary>
    /// Icons of the library's forms. The art is a blank placeholder.
    /// </summary>
    internal static class Images
    {
        private static Icon _sdkGeneral;

        /// <summary>
        /// The icon of the item picker form.
        /// </summary>
        internal static Icon SDK_general
        {
            get
            {
                if (_sdkGeneral == null)
                    using (var bitmap = new Bitmap(16, 16))
                        _sdkGeneral = Icon.FromHandle(bitmap.GetHicon());
                return _sdkGeneral;
            }
        }
    }
}
