namespace AnnotationPro.Presentation
{
    partial class VideoPreview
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.videoHost = new System.Windows.Forms.Panel();
            this.buttonOpen = new System.Windows.Forms.ToolStripButton();
            this.buttonAddVideoWindow = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.buttonOpen,
            this.toolStripSeparator1,
            this.buttonAddVideoWindow});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(459, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 24);
            this.toolStripLabel1.Text = "Video ";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // videoHost
            // 
            this.videoHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoHost.Location = new System.Drawing.Point(0, 27);
            this.videoHost.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.videoHost.Name = "videoHost";
            this.videoHost.Size = new System.Drawing.Size(459, 339);
            this.videoHost.TabIndex = 1;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Image = global::AnnotationPro.Presentation.Properties.Resources.folder;
            this.buttonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(69, 24);
            this.buttonOpen.Text = "Open";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonAddVideoWindow
            // 
            this.buttonAddVideoWindow.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonAddVideoWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAddVideoWindow.Image = global::AnnotationPro.Presentation.Properties.Resources.image_add;
            this.buttonAddVideoWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddVideoWindow.Name = "buttonAddVideoWindow";
            this.buttonAddVideoWindow.Size = new System.Drawing.Size(29, 24);
            this.buttonAddVideoWindow.Text = "Add Video Window";
            this.buttonAddVideoWindow.Click += new System.EventHandler(this.buttonAddVideoWindow_Click);
            // 
            // VideoPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.videoHost);
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "VideoPreview";
            this.Size = new System.Drawing.Size(459, 366);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton buttonOpen;
        private System.Windows.Forms.Panel videoHost;
        private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton buttonAddVideoWindow;
    }
}
