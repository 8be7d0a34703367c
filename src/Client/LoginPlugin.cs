using System;
using System.Drawing;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Plugin to provide custom login dialog.
    /// The plugin is loaded at login, and use Configuration.
    /// </summary>
    /// <remarks>
    /// <para>All communication with the network is done using Configuration, which provides
    /// a cache of all items in the configuration in a type applicable way.</para>
    /// <para>Configuration also has capability to notify changes
    /// so the plugin can react on changes (removal of visible elements or addition
    /// of new elements which must be treated).</para>
    /// </remarks>
    public abstract class LoginPlugin
    {
        /// <summary>
        /// <para>Plugins can be configured as login plugins.
        /// Plugins are enumrable using the EnvironmentManager.</para>
        /// </summary>
        public abstract Guid Id { get; }


        /// <summary>
        /// Name of the plugin shown in various places.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets or sets the image associated with this plugin. The default implementation has no image.
        /// </summary>
        public virtual Image Icon
        {
            // The setter discards the value, so an override must replace both accessors to support
            // an icon.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Called at the start of login process, so if surveillance plugin is targeted there is a possibility to succeed if the 
        /// surveillance login (together with the surveillance plugins) succeeds.
        /// </summary>
        /// <param name="surveilanceUsername">Surveillance user name used (can be domain\user).</param>
        public abstract void Init(string surveilanceUsername);


        /// <summary>
        /// Whether or not the plugin should have its UserControl be part of the automatic login process
        /// which is run through the LoginFlowExecute method - if it returns true.
        /// </summary>
        public virtual bool IncludeInLoginFlow
        {
            // False by default, meaning LoginFlowExecute is not part of the automatic login flow.
            get { return false; }
        }

        /// <summary>
        /// Triggers the login flow. Should only be called if IncludeInLoginFlow is true
        /// </summary>
        public virtual void LoginFlowExecute()
        {
        }

        /// <summary>
        /// Null by default means the plugin supplies no custom login control.
        /// </summary>
        public virtual LoginUserControl GenerateCustomLoginUserControl()
        {
            return null;
        }

        /// <summary>
        /// Called after successful login in the client just before calling dispose of the plugin itself.
        /// </summary>
        public abstract void Close();
    }
}
