using System.Drawing;
using System.Windows.Forms;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// DetailedUserControl is for creating tabs for detailed user interface
    /// information, like the plugin GeneratedDetailUserControl does.
    /// </summary>
    public partial class DetailedUserControl : UserControl
    {
        /// <summary>
        /// Constructor for DetailedUserControl
        /// </summary>
        public DetailedUserControl()
        {
            // The designer sets a transparent background and a default size that derived tabs can
            // change.
            InitializeComponent();
        }

        /// <summary>
        /// Identifier for help code in tab
        /// </summary>
        public virtual string TabHelpId { get; set; }

        /// <summary>
        /// Image to display for tab icon of the detailed user interface tab.
        /// </summary>
        public virtual Image Image { get; set; }

        /// <summary>
        /// Tab display name to show when this tab is selected.
        /// </summary>
        public virtual string TabDisplayName { get; set; }

        /// <summary>
        /// Called each time the tab is selected and shown to the user
        /// </summary>
        public virtual void Selected()
        {
        }

        /// <summary>
        /// Called each time the tab is no longer selected and hidden from the user
        /// </summary>
        public virtual void Deselected(bool saveDetails)
        {
        }

        /// <summary>
        /// Validates any changes in the details of the tab. If validation fails,
        /// return false. 
        /// </summary>
        public virtual bool ValidateDetails()
        {
            // Returning true by default means a tab with no checks never blocks a save.
            return true;
        }
    }
}
