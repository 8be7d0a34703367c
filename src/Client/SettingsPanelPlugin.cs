using VideoOS.Platform.Client;

namespace VideoOS.Platform.Client
{
    using System;
    using System.Windows.Controls;
    using System.Xml;

    /// <summary>
    /// Base class for any settings plugin
    /// </summary>
    public abstract class SettingsPanelPlugin : PropertyClass
    {
        /// <summary>
        /// Gets the unique id for plugin.
        /// </summary>
        /// <value>The id.</value>
        public abstract Guid Id { get; }

        /// <summary>
        /// Gets plugin title (user visible)
        /// </summary>
        /// <value>The title.</value>
        public abstract string Title { get; }

        /// <summary>
        /// Generates panels user control.
        /// Cached in settingsmgr so only call 1 time for every plugin / every open:
        /// if (userControl == null)
        /// userControl = plugin.GenerateUserControl();
        /// </summary>
        /// <returns>user control</returns>
        public abstract UserControl GenerateUserControl();

        /// <summary>
        /// Called when the Settings Management closes.
        /// </summary>
        public abstract void CloseUserControl();

        /// <summary>
        /// Called on Init by Environment - at start (login).
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// Called on Close by Environment - during exit.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Tries to save the changes the user made in Settings Management for this plugin.
        /// </summary>
        /// <param name="errorMessage">If save failed, this must contain an error message to show to the user.</param>
        /// <returns>True on success, otherwise False.</returns>
        public abstract bool TrySaveChanges(out string errorMessage);

        /// <summary>
        /// Loads the properties.
        /// </summary>
        /// <param name="userPrivate">if set to <c>true</c> [user private].</param>
        /// <returns></returns>
        public bool LoadProperties(bool userPrivate)
        {
            // Options are stored per plugin Id, so two plugins sharing an Id read and overwrite
            // each other's settings; userPrivate selects which of the two stores is read.
            System.Xml.XmlNode node = Configuration.Instance.GetOptionsConfiguration(Id, userPrivate);
            // A null node means nothing was saved yet; the properties keep their current values
            // and false is returned so the caller can apply defaults.
            if (node != null)
            {
                Deserialize(node);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves the properties.
        /// </summary>
        /// <param name="userPrivate">if set to <c>true</c> [user private].</param>
        public void SaveProperties(bool userPrivate)
        {
            // Writes the whole serialized property set, replacing what was stored under this Id
            // and scope; it does not merge with the stored values.
            Configuration.Instance.SaveOptionsConfiguration(Id, userPrivate, SerializeToXmlNode());
        }

        /// <summary>
        /// Gets if the Help button should be shown in the Settings Window.
        /// If true, the MainWindow will show a Help based on the Id (for plugins: GUID, for base: "base").
        /// Default is 'false', override to set to 'true'
        /// </summary>
        /// <returns>True if Help support for this plugin.</returns>
        public virtual bool ShowHelp()
        {
            // Returning false keeps the Help button hidden for this plugin.
            return false;
        }
    }
}
