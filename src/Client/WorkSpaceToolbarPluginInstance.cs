using System;
using System.ComponentModel;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Base class for deriving the instance class for WorkSpaceToolbarPlugin.
    /// </summary>
    public abstract class WorkSpaceToolbarPluginInstance
    {
        /// <summary>
        /// These names are the PropertyName values sent through ToolbarPropertyChanged, so handlers
        /// can compare against them.
        /// </summary>
        public static readonly string PropertyNameTitle = "Title";
        public static readonly string PropertyNameVisible = "Visible";
        public static readonly string PropertyNameEnabled = "Enabled";

        /// <summary>
        /// Defaults are an empty title, visible and enabled, and setting a default value again
        /// raises no event.
        /// </summary>
        private string _title = string.Empty;
        private bool _visible = true;
        private bool _enabled = true;

        /// <summary>
        /// If any interaction with Message Queue or Environment manager is needed - trigger this here - avoid doing this in the constructor.
        /// <para>Called after plugin instance is added to the screen manager.</para>
        /// </summary>
        public abstract void Init(Item window);

        /// <summary>
        /// Called when the plugin instance is activated.
        /// </summary>
        public abstract void Activate();

        /// <summary>
        /// Called when the plugin instance is closed.
        /// </summary>
        public abstract void Close();

        /// <summary>
        /// Mechanism to trigger updating the toolbar.
        /// </summary>
        public event PropertyChangedEventHandler ToolbarPropertyChanged;

        /// <summary>
        /// Title displayed in toolbar.
        /// </summary>
        public string Title
        {
            get { return _title; }
            protected set
            {
                // The event fires only when the value actually changes, so setting the same value
                // twice notifies just once.
                if (_title != value)
                {
                    _title = value;
                    FireToolbarPropertyChanged(WorkSpaceToolbarPluginInstance.PropertyNameTitle);
                }
            }
        }
        /// <summary>
        /// If false, the plugin instance is hidden in the toolbar.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            protected set
            {
                if (_visible != value)
                {
                    _visible = value;
                    FireToolbarPropertyChanged(WorkSpaceToolbarPluginInstance.PropertyNameVisible);
                }
            }
        }
        /// <summary>
        /// If true, button is enabled in toolbar.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            protected set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    FireToolbarPropertyChanged(WorkSpaceToolbarPluginInstance.PropertyNameEnabled);
                }
            }
        }

        private void FireToolbarPropertyChanged(string propertyName)
        {
            // No subscribers means the change is stored silently; the null check is needed because
            // this event has no empty default handler.
            if (null != ToolbarPropertyChanged)
                ToolbarPropertyChanged(this,new PropertyChangedEventArgs(propertyName));
        }
    }
}
