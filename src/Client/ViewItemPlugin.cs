namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Base class for all Smart Client Plugins that adds support for View Items
    /// (items used in Views and Setup)
    /// </summary>
    public abstract class ViewItemPlugin
    {
        /// <summary>
        /// Unique id for this view plugin.
        /// </summary>
        public abstract System.Guid Id { get; }

        /// <summary>
        /// Icon to be shown in the setup and user interface.
        /// </summary>
        public abstract System.Drawing.Image Icon { get; }

        /// <summary>
        /// Name to be shown in the setup and user interface.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Be more secret - the setup/view layout item is never listed
        /// </summary>
        public virtual bool HideSetupItem
        {
            // Defaults to listed; returning true keeps the item out of the setup and view layout
            // lists.
            get { return false; }
        }

        /// <summary>
        /// Flag indicating if this ViewItem (integrated plugin) is to be printable.
        /// </summary>
        /// <remarks>Return false if it not to be printable.</remarks>
        public virtual bool IsPrintEnabled
        {
            // Printing is on by default; override to return false to exclude this item.
            get { return true; }
        }

        /// <summary>
        /// Entry point (factory method) for view item plugins.
        /// </summary>
        /// <remarks>This will be called when ViewsAndLayout configuration is read.</remarks>
        /// <returns>ViewItemManager object.</returns>
        public abstract ViewItemManager GenerateViewItemManager();

        /// <summary>
        /// Called after creation of plugin object.
        /// </summary>
        public abstract void Init();

        /// <summary>
        /// Called when process is terminated and ClientControl.Close is called.
        /// </summary>
        public abstract void Close();
    }
}
