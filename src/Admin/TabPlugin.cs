using System;
using System.Collections.Generic;
using System.Drawing;

// Platform namespace is a subset of MIP functionality that should work for any VMS configuration

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Base for plugins that provide own configuration tabs to any well known configuration or management client areas.
    /// </summary>
    public abstract class TabPlugin
    {
        /// <summary>
        /// Gets the plugin id.
        /// </summary>
        /// <value>The plugin id.</value>
        public abstract Guid Id { get; }

        /// <summary>
        /// Gets the name of the plugin.
        /// </summary>
        /// <value>The name of the plugin.</value>
        public abstract string Name { get; }

        /// <summary>
        /// Associate this plugin with an existing kind, eg. <see cref="Kind.Camera">camera</see> or <see cref="Kind.Microphone">microphone</see>.
        /// </summary>
        /// <value>The which kind of item the plugin is associated with.</value>
        public abstract Guid AssociatedKind { get; }

        /// <summary>
        /// Gets the icon shown on the tab. Default is null.
        /// </summary>
        /// <value>The icon.</value>
        public virtual Image Icon => null;

        /// <summary>
        /// Always called when the associated item got selected in the tree.
        /// Return null if nothing should be shown.
        /// </summary>
        /// <param name="associatedItem">The associated item.</param>
        /// <returns></returns>
        public abstract TabUserControl GenerateUserControl(Item associatedItem);

        /// <summary>
        /// Called each time to allow for showing/hidding the tab for items.
        /// </summary>
        /// <param name="associatedItem">The associated item.</param>
        /// <returns></returns>
        public abstract bool IsVisible(Item associatedItem);

        /// <summary>
        /// Init when environment is ready. Called once per instance.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Close this instance. Called once per instance.
        /// </summary>
        public virtual void Close()
        {
        }

        /// <summary>
        /// Implemented to supply information for configuration report.
        /// </summary>
        /// <param name="item">Item to get report data for</param>
        /// <returns>List of name/values pairs to be shown in configuration report</returns>
        public virtual Dictionary<string, string> GetConfigurationReportProperties(Item item)
        {
            // Null means the plugin adds nothing to the configuration report.
            return null;
        }
    }
}
