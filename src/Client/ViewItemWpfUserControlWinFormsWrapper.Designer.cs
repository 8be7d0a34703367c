namespace VideoOS.Platform.Client
{
    /// <summary>
    /// This is the BaseClass for UserControl defining a View Item.
    /// Views may be filled with ViewItems.
    /// The ViewItems are instantiated through the Item Plugin interface defined in
    /// the Plugin class PluginDefinition.GenerateViewItemPlugin().<see cref="ItemPlugin.GenerateViewItemPlugin()"/>
    /// </summary>
    partial class ViewItemWpfUserControlWinFormsWrapper
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support.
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
            this._childHost.TabIndex = 1;
            this._childHost.Text = "elementHost1";
            this._childHost.Child = null;
            // 
            // ViewItemWpfUserControlWinFormsWrapper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._childHost);
            this.Font = new System.Drawing.Font("Arial", 9.25F);
            this.Name = "ViewItemWpfUserControlWinFormsWrapper";
            this.Load += new System.EventHandler(this.ViewItemWpfUserControlWinFormsWrapper_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost _childHost;
    }
}
