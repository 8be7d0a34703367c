using System.Windows.Forms.Integration;

namespace VideoOS.Platform.UI
{
    /// <summary>
    /// Hosts a Windows Forms control in a WPF wrapper; the hosted control scrolls its own content.
    /// </summary>
    public class ScrollableWindowsFormsHost : WindowsFormsHost
    {
    }
}
