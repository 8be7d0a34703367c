using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.UI
{
	/// <summary>
	/// Pairs a Guid with any object so it can be listed; the displayed text comes from the wrapped
	/// object.
	/// </summary>
	internal class TaggedItem
	{
		object _item;
		System.Guid _id;

		internal TaggedItem(System.Guid id, object item)
		{
			_item = item;
			_id = id;
		}

		public override string ToString()
		{
			// A null item shows as "Unknown" instead of throwing.
			if (_item == null) return "Unknown";
			return _item.ToString();
		}

		internal System.Guid Tag
		{
			get { return _id; }
		}
	}

	/// <summary>
	/// Summary description for HelpUserControl.
	/// </summary>
	public class HelpUserControl : Admin.ItemNodeUserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox pictureBoxIcon;
		private System.Windows.Forms.Label labelHelpName;
		private System.Windows.Forms.Panel panelContent;

		/// <summary>
		/// Create a help dialog with all controls
		/// </summary>
		public HelpUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Create the help dialog with image, header and description
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000")]
		public HelpUserControl(Image image, string header, string description)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Image = image;
			labelHelpName.Text = header;

			// The description is shown in a read-only borderless box that fills the content panel.
			RichTextBox richText = new RichTextBox();
			richText.Location = new System.Drawing.Point(0, 0);
			richText.Dock = DockStyle.Fill;
			richText.Multiline = true;
			richText.Text = description;
			richText.Font = new Font("Verdana", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			richText.BorderStyle = BorderStyle.None;
			richText.ReadOnly = true;
			richText.BackColor = System.Drawing.Color.White;
			panelContent.Controls.Add(richText);

		}


		/// <summary>
		/// Create the help dialog with image, header and a UserControl that can be used to showing the content
		/// </summary>
		public HelpUserControl(Image image, string header, UserControl userControl)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Image = image;
			labelHelpName.Text = header;

			// The given control is added as is, without docking, so it keeps its own size and
			// position in the panel.
			panelContent.Controls.Add(userControl);
		}

		/// <summary>
		/// The image to show in the upper left corder
		/// </summary>
		public Image Image
		{
			get { return pictureBoxIcon.Image; }
			set
			{
				// Images already 32x32 are used as they are; any other size is scaled into a new
				// 32x32 bitmap to fit the picture box. A null image throws here.
				if (value.Width == 32 && value.Height == 32)
					pictureBoxIcon.Image = value;
				else
					pictureBoxIcon.Image = new Bitmap(value, new Size(32, 32));
			}
		}

		/// <summary>
		/// The header name 
		/// </summary>
		public string HelpName
		{
			get { return labelHelpName.Text; }
			set { labelHelpName.Text = value; }
		}

		/// <summary>
		/// Change the control that is used to show the content
		/// </summary>
		public UserControl UserControl
		{
			set
			{
				// Clearing first leaves only the new control in the panel. Removed controls are
				// not disposed here.
				panelContent.Controls.Clear();
				panelContent.Controls.Add(value);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			pictureBoxIcon = new System.Windows.Forms.PictureBox();
			labelHelpName = new System.Windows.Forms.Label();
			panelContent = new System.Windows.Forms.Panel();
			((ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxIcon
			// 
			this.pictureBoxIcon.Location = new System.Drawing.Point(79, 6);
			this.pictureBoxIcon.Name = "pictureBoxIcon";
			this.pictureBoxIcon.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxIcon.TabIndex = 0;
			this.pictureBoxIcon.TabStop = false;
			// 
			// labelHelpName
			// 
			this.labelHelpName.AutoSize = true;
			this.labelHelpName.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelHelpName.Location = new System.Drawing.Point(113, 10);
			this.labelHelpName.Name = "labelHelpName";
			this.labelHelpName.Size = new System.Drawing.Size(61, 22);
			this.labelHelpName.TabIndex = 1;
			this.labelHelpName.Text = "label1";
			// 
			// panelContent
			// 
			this.panelContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelContent.Location = new System.Drawing.Point(114, 54);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(410, 337);
			this.panelContent.TabIndex = 2;
			this.panelContent.BorderStyle = BorderStyle.None;
			// 
			// HelpUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.labelHelpName);
			this.Controls.Add(this.pictureBoxIcon);
			this.Name = "HelpUserControl";
			this.Size = new System.Drawing.Size(556, 425);
			((ISupportInitialize)(this.pictureBoxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
