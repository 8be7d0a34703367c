using System.Xml;

namespace VideoOS.Platform.Client
{
	/// <summary>
	/// Class for SetupDialogPlugin object interface
	/// </summary>
	public abstract class OptionsDialogPlugin : PropertyClass
	{
		/// <summary>
		/// Plugin ID
		/// </summary>
		public abstract System.Guid Id { get; }

		/// <summary>
		/// Required. Often feature/company name.
		/// 
		/// Used as category when activating the Options Dialogs in Smart Client.
		/// </summary>
		public abstract string Name { get; }

		/// <summary>
		/// Returns the UserControl that will be used in the Options setup dialog under this category provided by this plugin.
		/// </summary>
		/// <returns>A configured UserControl.</returns>
		public abstract OptionsDialogUserControl GenerateUserControl();

		/// <summary>
		/// Called after creation of plugin object
		/// </summary>
		public abstract void Init();

		/// <summary>
		/// Called when process is terminated and ClientControl.Close is called.
		/// </summary>
		public abstract void Close();

        /// <summary>
        /// Return if this Options page should be enabled when OptionsDialog is shown.
        ///
        /// If not this page will be disabled before OptionsDialog is shown. Default implementation will return true.
        /// </summary>
        public virtual bool OptionsEnabled
        {
            get
            {
                // Enabled by default; returning false disables the page before the dialog is
                // shown.
                return true;
            }
        }

        /// <summary>
		/// Called when user press OK on the options dialog, in that case SaveChanges is always called.
		/// </summary>
		/// <returns>True if options should be shown again (this is not the normal case).</returns>
		public abstract bool SaveChanges();

		/// <summary>
		/// Load property structure (of type PropertyXXX) from configuration file
		/// </summary>
		/// <param name="userPrivate">
		/// if true private user settings are read else common settings
		/// </param>
		/// <returns>
		/// true if properties are successful loaded
		/// </returns>
		public bool LoadProperties(bool userPrivate)
		{
			// Reads settings keyed by this plugin's Id; the userPrivate flag selects per-user or
			// common storage.
			System.Xml.XmlNode node = Configuration.Instance.GetOptionsConfiguration(this.Id, userPrivate);
			if (node != null)
			{
				Deserialize(node);
				return true;
			}

			// False means nothing was stored yet, so existing property values are left untouched.
			return false;
		}

		/// <summary>
		/// Save property structure (of type PropertyXXX) to configuration file
		/// </summary>
		/// <param name="userPrivate">
		/// if true private user settings are saved to else common settings
		/// </param>
		/// <returns>
		/// true if properties are successful saved
		/// </returns>
		public bool SaveProperties(bool userPrivate)
		{
			XmlNode configNode = SerializeToXmlNode();
			Configuration.Instance.SaveOptionsConfiguration(this.Id, userPrivate, configNode);
            // Always true; errors in the save call propagate as exceptions.
            return true;
		}

        /// <summary>
        /// Return an (error) text that is to be shown when SaveChanges does not return. Default implementation is no extraordinary error handling.
        /// </summary>
        /// <returns>A string (default: empty string) that is not languageIndependent</returns>
        public virtual string GetLastSaveError()
        {
            // Empty string means no extra error text is shown.
            return "";
        }


        /// <summary>
        /// Return true if you wish to activate the built-in help dialog. Default is no.
        /// </summary>
        /// <returns>True if you want to get the built-in help dialog</returns>
		public virtual bool ShowHelp()
		{
			// The built-in help dialog is off unless overridden.
			return false;
		}
	}
}
