namespace VideoOS.Platform.Client
{
    partial class TimeLineUserControl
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
            if(disposing && (components != null))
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
            this.horizontalDragLine = new System.Windows.Forms.PictureBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.userControlRuler = new System.Windows.Forms.UserControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalDragLine)).BeginInit();
            this.userControlRuler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // horizontalDragLine
            // 
            this.horizontalDragLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.horizontalDragLine.BackColor = System.Drawing.Color.Black;
            this.horizontalDragLine.Location = new System.Drawing.Point(0, 38);
            this.horizontalDragLine.Name = "horizontalDragLine";
            this.horizontalDragLine.Size = new System.Drawing.Size(460, 8);
            this.horizontalDragLine.TabIndex = 1;
            this.horizontalDragLine.TabStop = false;
            this.horizontalDragLine.Click += new System.EventHandler(this.OnClick);
            this.horizontalDragLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.horizontalDragLine.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.horizontalDragLine.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.horizontalDragLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Location = new System.Drawing.Point(264, 23);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(70, 13);
            this.labelTime.TabIndex = 11;
            this.labelTime.Text = "12:00:00.000";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(162, 23);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(61, 13);
            this.labelDate.TabIndex = 10;
            this.labelDate.Text = "2014-01-01";
            // 
            // labelStartTime
            // 
            this.labelStartTime.AutoSize = true;
            this.labelStartTime.Location = new System.Drawing.Point(3, 23);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.Size = new System.Drawing.Size(34, 13);
            this.labelStartTime.TabIndex = 13;
            this.labelStartTime.Text = "00:00";
            // 
            // labelEndTime
            // 
            this.labelEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEndTime.AutoSize = true;
            this.labelEndTime.Location = new System.Drawing.Point(410, 23);
            this.labelEndTime.Name = "labelEndTime";
            this.labelEndTime.Size = new System.Drawing.Size(34, 13);
            this.labelEndTime.TabIndex = 12;
            this.labelEndTime.Text = "99:99";
            // 
            // userControlRuler
            // 
            this.userControlRuler.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.userControlRuler.Controls.Add(this.labelStartTime);
            this.userControlRuler.Controls.Add(this.labelDate);
            this.userControlRuler.Controls.Add(this.labelEndTime);
            this.userControlRuler.Controls.Add(this.labelTime);
            this.userControlRuler.Controls.Add(this.pictureBox1);
            this.userControlRuler.Location = new System.Drawing.Point(0, 0);
            this.userControlRuler.Name = "userControlRuler";
            this.userControlRuler.Size = new System.Drawing.Size(460, 38);
            this.userControlRuler.TabIndex = 14;
            this.userControlRuler.Click += new System.EventHandler(this.OnClick);
            this.userControlRuler.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.userControlRuler.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.userControlRuler.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.userControlRuler.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.userControlRuler.Resize += new System.EventHandler(this.OnResize);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(460, 38);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // TimeLineUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.userControlRuler);
            this.Controls.Add(this.horizontalDragLine);
            this.DoubleBuffered = true;
            this.Name = "TimeLineUserControl";
            this.Size = new System.Drawing.Size(460, 46);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.Resize += new System.EventHandler(this.OnResize);
            ((System.ComponentModel.ISupportInitialize)(this.horizontalDragLine)).EndInit();
            this.userControlRuler.ResumeLayout(false);
            this.userControlRuler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox horizontalDragLine;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.Label labelEndTime;
        private System.Windows.Forms.UserControl userControlRuler;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
