using System.Xml;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Class for side panel plugin
    /// </summary>
    public abstract class SidePanelPlugin : PropertyClass
    {
        /// <summary>
        /// Set only while one Generate method calls the other, so the call back into this base
        /// class returns null instead of recursing forever.
        /// </summary>
        private bool _generateUserControlCalledInternally;

        /// <summary>
        /// Plugin ID
        /// </summary>
        public abstract System.Guid Id { get; }

        /// <summary>
        /// Plugin name
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Called after creation of plugin object
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// Called when process is terminated and ClientControl.Close is called.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Optional method to implement to control the UserControl loaded.
        /// </summary>
        /// <returns>If an instance is returned the plugin will be loaded into the Smart Client UI.</returns>
        public virtual SidePanelUserControl GenerateUserControl()
        {
            // Reached when GenerateWpfUserControl was not overridden and called back here; null
            // tells it neither side has a real control.
            if (_generateUserControlCalledInternally)
                return null; // Avoid recursion

            // The flag must be set before the call and cleared after it, otherwise the base
            // GenerateWpfUserControl would call back here again. An exception from an override
            // would leave the flag set and make later calls return null.
            _generateUserControlCalledInternally = true;
            SidePanelWpfUserControl wpfControl = GenerateWpfUserControl();
            _generateUserControlCalledInternally = false;

            // Null means GenerateWpfUserControl was not overridden either, or an override chose to
            // return nothing.
            if (wpfControl == null)
            {
                EnvironmentManager.Instance.Log(true, "SidePanelPlugin",
                    "GenerateUserControl() called on SidePanelPlugin where both GenerateUserControl and GenerateWpfUserControl have not been overridden");
                return null;
            }

            // A WPF control is handed to WinForms hosts through a wrapper, so plugins need
            // override only one of the two methods.
            return new SidePanelWpfUserControlWinFormsWrapper()
            {
                WpfControl = wpfControl
            };
        }

        /// <summary>
        /// Optional method to implement to control the WPF UserControl loaded.
        /// </summary>
        /// <returns>If an instance is returned the WPF plugin will be loaded into the Smart Client UI.</returns>
        public virtual SidePanelWpfUserControl GenerateWpfUserControl()
        {
            // Mirror of the guard in GenerateUserControl: breaks the mutual call when neither
            // method is overridden.
            if (_generateUserControlCalledInternally)
                return null; // Avoid recursion

            // Set around the call so the base GenerateUserControl returns null instead of calling
            // back here.
            _generateUserControlCalledInternally = true;
            SidePanelUserControl winFormsControl = GenerateUserControl();
            _generateUserControlCalledInternally = false;

            if (winFormsControl == null)
            {
                EnvironmentManager.Instance.Log(true, "SidePanelPlugin",
                    "GenerateWpfUserControl() called on SidePanelPlugin where both GenerateUserControl and GenerateWpfUserControl have not been overridden");
                return null;
            }

            // The WinForms control is registered for theming before being wrapped, so it follows
            // the client theme inside the WPF host.
            ClientControl.Instance.RegisterUIControlForAutoTheming(winFormsControl);

            return new SidePanelUserControlWpfWrapper()
            {
                WinFormsControl = winFormsControl
            };
        }

        /// <summary>
        /// Optional method to implement to control the place where side panel should be added
        /// </summary>
        [System.Obsolete("This is a deprecated property. Use SidePanelPlaceDifinitions instead")]
        public virtual SidePanelPluginPlace SidePanelPluginPlace
        {
            // Undefined means no placement is requested through this obsolete property.
            get { return SidePanelPluginPlace.Undefined; }
        }

        /// <summary>
        /// Optional method to implement to control the places where a side panels should be added.
        /// </summary>
        /// <returns>A list of <see cref="SidePanelPlaceDefinition"/> specifying where the side panel should be automatically loaded.</returns>
        public virtual System.Collections.Generic.List<SidePanelPlaceDefinition> SidePanelPlaceDefinitions
        {
            // A new empty list is returned on each read, so adding to it has no effect; override
            // to supply places.
            get { return new System.Collections.Generic.List<SidePanelPlaceDefinition>(); }
        }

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
            // Settings are looked up by plugin Id, so changing Id orphans previously saved
            // settings.
            System.Xml.XmlNode node = Configuration.Instance.GetOptionsConfiguration(this.Id, userPrivate);
            if (node != null)
            {
                Deserialize(node);
                return true;
            }
            // False means no stored configuration was found, and the properties keep their current
            // values.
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
            // Always reports success; a failure inside the save call surfaces as an exception, not
            // as false.
            return true;
        }

        /// <summary>
        /// The icon of the side panel plug-in - as displayed in the default UI and able to be consumed in own UI.
        /// </summary>
        public virtual System.Drawing.Image Icon
        {
            //Should be abstract but for backwards compatibility we put a default implementation here.
            get { return null; }
            // The setter discards its value, so the getter keeps returning null unless overridden.
            set { }
        }
    }
}
