using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace VideoOS.Platform
{
    /// <summary>
    /// Base class for all plugin definitions.
    /// </summary>
    public abstract class PluginDefinition
    {
        /// <summary>
        /// This guard is shared by the two alarm preview generators, each of which by default calls
        /// the other. It ends the mutual recursion when a subclass overrides neither of them.
        /// </summary>
        private bool _generateAlarmPreviewCalledInternally;
        private AdminPlacementHint _adminPlacementHint = VideoOS.Platform.AdminPlacementHint.Default;

        /// <summary>
        /// Create a plugin definition
        /// </summary>
        protected PluginDefinition()
        {
        }

        /// <summary>
        /// Plugin ID.
        /// </summary>
        public abstract Guid Id { get; }

        /// <summary>
        /// Name of plugin.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Icon of plugin.
        /// </summary>
        public abstract Image Icon { get; }

        /// <summary>
        /// Name of the shared node, defaults to the plugin name.
        /// </summary>
        public virtual string SharedNodeName
        {
            // This defaults to Name, so overriding Name also changes the shared node name unless
            // this property is overridden too.
            get { return Name; }
        }

        /// <summary>
        /// Version of plugin as shown in the GUI.
        /// </summary>
        public virtual string VersionString
        {
            get { return "1.0.0.0"; }
        }

        /// <summary>
        /// Name of the Manufacturer of plugin.
        /// </summary>
        public virtual string Manufacturer
        {
            get { return "Your Company name goes here"; }
        }

        /// <summary>
        /// Called when plugin is starting.
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// Called when plugin is stopped.
        /// </summary>
        public virtual void Close()
        {
        }

        /// <summary>
        /// Id of the shared node.
        /// </summary>
        public virtual Guid SharedNodeId
        {
            get { return Guid.Empty; }
        }

        /// <summary>
        /// Determines how to place the plugin in the Management Application TreeView.
        /// </summary>
        public virtual AdminPlacementHint AdminPlacementHint
        {
            get { return _adminPlacementHint; }
            set { _adminPlacementHint = value; }
        }

        /// <summary>
        /// Flag that shows if plugin is exclude from About Box in Management application
        /// </summary>
        public virtual bool ExcludeFromAboutBox { get; set; }

        /// <summary>
        /// Generates the user control shown for the plugin.
        /// </summary>
        public virtual System.Windows.Forms.UserControl GenerateUserControl()
        {
            return new System.Windows.Forms.UserControl();
        }

        /// <summary>
        /// Whether the user control fills the entire panel.
        /// </summary>
        public virtual bool UserControlFillEntirePanel
        {
            get { return false; }
        }

        /// <summary>
        /// Login plugins.
        /// </summary>
        public virtual List<Client.LoginPlugin> LoginPlugins
        {
            // Like the other plugin list getters below, this returns null rather than an empty
            // list by default, so callers must handle null.
            get { return null; }
        }

        /// <summary>
        /// View item plugins.
        /// </summary>
        public virtual List<Client.ViewItemPlugin> ViewItemPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// Options dialog plugins.
        /// </summary>
        public virtual List<Client.OptionsDialogPlugin> OptionsDialogPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// Settings panel plugins.
        /// </summary>
        public virtual Collection<Client.SettingsPanelPlugin> SettingsPanelPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// Background plugins.
        /// </summary>
        public virtual List<Background.BackgroundPlugin> BackgroundPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// Side panel plugins.
        /// </summary>
        public virtual List<Client.SidePanelPlugin> SidePanelPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// View item toolbar plugins.
        /// </summary>
        public virtual List<Client.ViewItemToolbarPlugin> ViewItemToolbarPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// Workspace plugins.
        /// </summary>
        public virtual List<Client.WorkSpacePlugin> WorkSpacePlugins
        {
            get { return null; }
        }

        /// <summary>
        /// Workspace toolbar plugins.
        /// </summary>
        public virtual List<Client.WorkSpaceToolbarPlugin> WorkSpaceToolbarPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// Tools options dialog plugins.
        /// </summary>
        public virtual List<Admin.ToolsOptionsDialogPlugin> ToolsOptionsDialogPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// Tab plugins.
        /// </summary>
        public virtual ICollection<Admin.TabPlugin> TabPlugins
        {
            get { return null; }
        }

        /// <summary>
        /// View layouts.
        /// </summary>
        public virtual List<Client.ViewLayout> ViewLayouts
        {
            get { return null; }
        }

        /// <summary>
        /// Item nodes defined by the plugin.
        /// </summary>
        public virtual List<Admin.ItemNode> ItemNodes
        {
            // A new empty list is returned on each get, so nodes added to the returned list are
            // not kept. Subclasses must override this to expose nodes.
            get { return new List<Admin.ItemNode>(); }
        }

        /// <summary>
        /// Message ids defined by the plugin.
        /// </summary>
        public virtual List<string> PluginDefinedMessageIds
        {
            get { return null; }
        }

        /// <summary>
        /// Security actions.
        /// </summary>
        public virtual List<Admin.SecurityAction> SecurityActions
        {
            get { return null; }
            // The base setter discards the value, so the getter stays null unless both are
            // overridden.
            set { }
        }

        /// <summary>
        /// Show help for the plugin.
        /// </summary>
        public virtual void ShowHelp()
        {
        }

        /// <summary>
        /// Show help for an item node.
        /// </summary>
        public virtual void ShowHelp(Admin.ItemNode itemNode)
        {
        }

        /// <summary>
        /// Whether the plugin is included in export.
        /// </summary>
        public virtual bool IncludeInExport
        {
            get { return false; }
        }

        /// <summary>
        /// Whether the plugin manages database export.
        /// </summary>
        public virtual bool ManageDatabaseExport
        {
            // This follows IncludeInExport unless it is overridden.
            get { return IncludeInExport; }
        }

        /// <summary>
        /// Whether the plugin manages movie clip export.
        /// </summary>
        public virtual bool ManageMovieClipExport
        {
            get { return false; }
        }

        /// <summary>
        /// Whether the plugin manages still image export.
        /// </summary>
        public virtual bool ManageStillImageExport
        {
            get { return false; }
        }

        /// <summary>
        /// Generates an export manager.
        /// </summary>
        public virtual Client.ExportManager GenerateExportManager(Client.ExportParameters exportParameters)
        {
            return null;
        }

        /// <summary>
        /// Licenses requested by the plugin.
        /// </summary>
        public virtual Collection<License.LicenseInformation> PluginLicenseRequest
        {
            // A new empty collection is returned on each call, so changes to it are not kept.
            get { return new Collection<License.LicenseInformation>(); }
        }

        /// <summary>
        /// Custom settings ids.
        /// </summary>
        public virtual Collection<Guid> CustomSettingsGuids
        {
            get { return new Collection<Guid>(); }
        }

        /// <summary>
        /// Option dialog ids.
        /// </summary>
        public virtual Collection<Guid> OptionDialogGuids
        {
            get { return new Collection<Guid>(); }
        }

        /// <summary>
        /// Action manager for rules.
        /// </summary>
        public virtual RuleAction.ActionManager ActionManager
        {
            get { return null; }
        }

        /// <summary>
        /// Generates the alarm preview as a Windows Forms control. By default the WPF preview is hosted, if any.
        /// </summary>
        public virtual System.Windows.Forms.UserControl GenerateAlarmPreviewUserControl(object alarmOrBaseEvent)
        {
            // When this call came from the WPF default below, it returns null instead of calling
            // back into it. With neither method overridden, each returns null after one round
            // trip.
            if (_generateAlarmPreviewCalledInternally)
                return null;
            _generateAlarmPreviewCalledInternally = true;
            // The flag is set only for the duration of the nested call, so later top-level calls
            // are not blocked.
            System.Windows.Controls.UserControl wpfControl = GenerateAlarmPreviewWpfUserControl(alarmOrBaseEvent);
            _generateAlarmPreviewCalledInternally = false;
            if (wpfControl == null)
                return null;

            // The WPF control is hosted in an ElementHost docked to fill, inside a plain
            // UserControl that is also docked to fill, so the preview takes the whole space given
            // to it.
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            host.Child = wpfControl;
            host.Dock = System.Windows.Forms.DockStyle.Fill;

            System.Windows.Forms.UserControl userControl = new System.Windows.Forms.UserControl();
            userControl.Dock = System.Windows.Forms.DockStyle.Fill;
            userControl.Controls.Add(host);
            return userControl;
        }

        /// <summary>
        /// Generates the alarm preview as a WPF control. By default the Windows Forms preview is hosted, if any.
        /// </summary>
        public virtual System.Windows.Controls.UserControl GenerateAlarmPreviewWpfUserControl(object alarmOrBaseEvent)
        {
            // This mirrors the Windows Forms version. When called from there, it returns null
            // instead of recursing.
            if (_generateAlarmPreviewCalledInternally)
                return null;
            _generateAlarmPreviewCalledInternally = true;
            System.Windows.Forms.UserControl formsControl = GenerateAlarmPreviewUserControl(alarmOrBaseEvent);
            _generateAlarmPreviewCalledInternally = false;
            if (formsControl == null)
                return null;

            // The Windows Forms preview is placed in a WindowsFormsHost, which becomes the content
            // of a new WPF UserControl.
            System.Windows.Forms.Integration.WindowsFormsHost host = new System.Windows.Forms.Integration.WindowsFormsHost();
            host.Child = formsControl;

            System.Windows.Controls.UserControl userControl = new System.Windows.Controls.UserControl();
            userControl.Content = host;
            return userControl;
        }
    }
}
