namespace AnnotationPro.Presentation
{
    partial class AudioFileList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.buttonAdd = new System.Windows.Forms.ToolStripButton();
            this.buttonRemove = new System.Windows.Forms.ToolStripButton();
            this.buttonOpen = new System.Windows.Forms.ToolStripButton();
            this.buttonEmbed = new System.Windows.Forms.ToolStripButton();
            this.buttonLink = new System.Windows.Forms.ToolStripButton();
            this.listBoxAudioFiles = new System.Windows.Forms.ListBox();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonAdd,
            this.buttonRemove,
            this.buttonOpen,
            this.buttonEmbed,
            this.buttonLink});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(213, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // buttonAdd
            // 
            this.buttonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Text = "Add";
            this.buttonAdd.ToolTipText = "Add an audio file to the annotation and open it";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.ToolTipText = "Remove the audio file from the annotation";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonOpen
            // 
            this.buttonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Text = "Open";
            this.buttonOpen.ToolTipText = "Make it the current audio and open it";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonEmbed
            // 
            this.buttonEmbed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonEmbed.Name = "buttonEmbed";
            this.buttonEmbed.Text = "Embed";
            this.buttonEmbed.ToolTipText = "Keep a copy of the file inside the annotation";
            this.buttonEmbed.Click += new System.EventHandler(this.buttonEmbed_Click);
            // 
            // buttonLink
            // 
            this.buttonLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonLink.Name = "buttonLink";
            this.buttonLink.Text = "Link";
            this.buttonLink.ToolTipText = "Refer to the file outside the annotation";
            this.buttonLink.Click += new System.EventHandler(this.buttonLink_Click);
            // 
            // listBoxAudioFiles
            // 
            this.listBoxAudioFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxAudioFiles.IntegralHeight = false;
            this.listBoxAudioFiles.Location = new System.Drawing.Point(0, 25);
            this.listBoxAudioFiles.Name = "listBoxAudioFiles";
            this.listBoxAudioFiles.Size = new System.Drawing.Size(213, 203);
            this.listBoxAudioFiles.TabIndex = 1;
            this.listBoxAudioFiles.DoubleClick += new System.EventHandler(this.buttonOpen_Click);
            // 
            // AudioFileList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxAudioFiles);
            this.Controls.Add(this.toolStrip);
            this.Name = "AudioFileList";
            this.Size = new System.Drawing.Size(213, 228);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton buttonAdd;
        private System.Windows.Forms.ToolStripButton buttonRemove;
        private System.Windows.Forms.ToolStripButton buttonOpen;
        private System.Windows.Forms.ToolStripButton buttonEmbed;
        private System.Windows.Forms.ToolStripButton buttonLink;
        private System.Windows.Forms.ListBox listBoxAudioFiles;
    }
}
