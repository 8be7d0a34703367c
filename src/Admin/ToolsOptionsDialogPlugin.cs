using System;
using System.Collections.Generic;
using System.Xml;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Plugin to get additional tabs in the Options dialog in the Management Client.
    /// The plugin is loaded at startup and uses Configuration to save plugin specific information.
    /// </summary>
    /// <remarks>
    /// <para>A lot of interaction with the system are done using Configuration as it uses security and
    /// protect settings from accidental changes. All access through Configuration is typed, so any access
    /// to something unknown will simply not be possible. Configuration also has capability to notify changes
    /// so the plugin can react on changes done by any Management Client.</para>
    /// <para>Some simple configuration information can be stored using <b>Load- and SaveSettingsXml</b>.</para>
    /// </remarks>
    public abstract class ToolsOptionsDialogPlugin
    {
        /// <summary>
        /// Returns a unique identification for the plugin.
        /// <para>This is typically generated once, and stored as a "constant" in the plugin.</para>
        /// </summary>
        public abstract Guid Id { get; }

        /// <summary>
        /// Returns the name of the plugin to be displayed in the regular Options tree control.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Whether or not options setting should handled in mixed mode.
        /// If true, LoadSettingsXml and SaveSettingsXml will be called with parameter userPrivate=false.
        /// </summary>
        public virtual bool OptionsEnabled
        {
            // Defaults to true; override to return false when the plugin does not take part in
            // mixed-mode option handling.
            get { return true;}
        }

        /// <summary>
        /// Returns the XmlNode that has been saved by the plugin (with SaveOptionsConfiguration).
        /// </summary>
        /// <param name="userPrivate">If true, returns a user private setting (stored only in the Management Client profile), if false returns a server setting</param>
        /// <returns>Xml node saved by previous SaveOptionsConfiguration.</returns>
        public XmlNode LoadSettingsXml(bool userPrivate)
        {
            // Keyed on Id, so Id must stay the same across releases or earlier saved settings are
            // no longer found.
            return Configuration.Instance.GetOptionsConfiguration(Id, userPrivate);
        }

        /// <summary>
        /// Stores the XmlNode that can be retrieved (using GetOptionsConfiguration) by the plugin when the Management Client is restarted.
        /// </summary>
        /// <param name="settings">Xml node to be saved.</param>
        /// <param name="userPrivate">If true, saves a user private setting (stored only in the Management Client profile), if false stores a server setting</param>
        /// <returns>True on success, false otherwise.</returns>
        public bool SaveSettingsXml(XmlNode settings, bool userPrivate)
        {
            // Any failure from the configuration service is not caught here and goes up to the
            // caller.
            Configuration.Instance.SaveOptionsConfiguration(Id, userPrivate, settings);
            // Always true when the save call returns; failures show up as exceptions, not as a
            // false result.
            return true;
        }

        /// <summary>
        /// Generate the UserControl with Options to be displayed in Options dialog.
        /// </summary>
        /// <returns>A UserControl object with options for the plugin.</returns>
        public abstract ToolsOptionsDialogUserControl GenerateUserControl();

        /// <summary>
        /// Called once at the startup of the Management Client.
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// Called one at the shutdown of the Management Client.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Called when the Options dialog is closed with the OK button.
        /// All UserControls from GenerateUserControl will have SaveChanges called in random order before this.
        /// </summary>
        /// <returns>True to close the dialog, false means stay open.</returns>
        public abstract bool SaveChanges();

        /// <summary>
        /// If the plugin is to provide a message indicating why the SaveChanges failed, this method should be overridden
        /// to return that message. Also return a message from (optional) LastError of SaveOptionsConfiguration.
        /// </summary>
        /// <returns>null or descriptive text.</returns>
        public virtual string GetLastSaveError()
        {
            // Returns an empty string by default even though callers are told to expect null or
            // text, so treat both as "no message".
            return "";
        }

        /// <summary>
        /// Invoke the context sensitive help if available.
        /// </summary>
        /// <returns>True if help is available, false means not available or could not be invoked.</returns>
        public virtual bool ShowHelp()
        {
            return false;
        }

        /// <summary>
        /// Returns the config data sections of child classes.
        /// Example classes are: Item, ItemManager
        /// This also designates which names (assigned by this plugin to those config data packets) to list in the report.
        /// Plugins override this method and list their child config data section IDs and their names.
        /// </summary>
        /// <returns>
        /// Dictionary that contains section IDs and their corresponding names to be used in the report page
        /// </returns>
        public virtual Dictionary<Guid,string> GetConfigurationReportSections()
        {
            // Null by default means the plugin contributes no report sections.
            return null;
        }

        /// <summary>
        /// Plugins override this method and list all XmNode properties with
        /// their corresponding values to produce the configuration report for the
        /// property values.
        /// </summary>
        /// <param name="sectionId">Section Id which the report wants to generate the report for its properties</param>
        /// <returns>
        /// Dictionary that contains property names as "keys" and their corresponding values as "values" to be used in the report page.
        /// </returns>
        public virtual Dictionary<string, string> GetConfigurationReportProperties(Guid sectionId)
        {
            // Null by default, meaning no properties are reported for the given section.
            return null;
        }
    }
}
