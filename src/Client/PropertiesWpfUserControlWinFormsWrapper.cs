using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// (Wrapper class. For setup mode only) The winforms user control that the plugin will return from GeneratePropertiesUserControl method,
    /// when the component is a Standard plugin panel, the WPF option is clicked in plugin definition 
    /// and the plugin returned a wpf user control from GeneratePropertiesWpfUserControl.
    /// </summary>
    internal class PropertiesWpfUserControlWinFormsWrapper  : PropertiesUserControl
    {
        private PropertiesWpfUserControl _wpfControl;

        public PropertiesWpfUserControlWinFormsWrapper()
        {
            // Builds _childHost, which WpfControl assigns into, so it must run first.
            InitializeComponent();
        }

        /// <summary>
        /// Set-only. The ElementHost is already docked to fill, so the WPF control takes the size
        /// of the wrapper.
        /// </summary>
        public PropertiesWpfUserControl WpfControl
        {
            set
            {
                _wpfControl = value;
                _childHost.Child = value;
            }
        }

        public override void Init()
        {
            if (_wpfControl != null)
                _wpfControl.Init();

            base.Init();
        }

        public override void Close()
        {
            // The host is detached and disposed first, then the WPF control is closed. WPF
            // controls are not IDisposable, so the reference is simply dropped.
            _childHost.Child = null;
            _childHost.Dispose();

            if (_wpfControl != null)
            {
                _wpfControl.Close();
                _wpfControl = null;
            }

            base.Close();
        }

        #region Windows forms designer generated code
        private System.Windows.Forms.Integration.ElementHost _childHost;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; _childHost is disposed by Close, or as a
            // child control through the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._childHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // _childHost
            // 
            this._childHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this._childHost.Location = new System.Drawing.Point(0, 0);
            this._childHost.Name = "_childHost";
            this._childHost.Size = new System.Drawing.Size(267, 71);
            this._childHost.TabIndex = 0;
            this._childHost.Child = null;
            // 
            // PropertiesWpfUserControlWinFormsWrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._childHost);
            this.Name = "PropertiesWpfUserControlWinFormsWrapper";
            this.Size = new System.Drawing.Size(267, 71);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
