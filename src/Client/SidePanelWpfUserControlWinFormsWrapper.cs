using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// (Wrapper class) The winforms user control hosting a side panel wpf user control.
    /// </summary>
    internal class SidePanelWpfUserControlWinFormsWrapper  : SidePanelUserControl
    {
        private SidePanelWpfUserControl _wpfControl;

        public SidePanelWpfUserControlWinFormsWrapper()
        {
            InitializeComponent();
        }

        public SidePanelWpfUserControl WpfControl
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
            // Host teardown precedes closing the WPF control. The wrapper is unusable after Close.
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
            // _childHost is not in components; it is released in Close or as a child control by
            // the base Dispose.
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
            this._childHost.Size = new System.Drawing.Size(150, 150);
            this._childHost.TabIndex = 0;
            this._childHost.Child = null;
            // 
            // SidePanelWpfUserControlWinFormsWrapper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._childHost);
            this.Name = "SidePanelWpfUserControlWinFormsWrapper";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
