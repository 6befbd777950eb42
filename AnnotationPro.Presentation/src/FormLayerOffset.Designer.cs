namespace AnnotationPro.Presentation
{
    partial class FormLayerOffset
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
            this.components = new System.ComponentModel.Container();
            this.groupBoxOffset = new System.Windows.Forms.GroupBox();
            this.trackBarOffset = new System.Windows.Forms.TrackBar();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCopyOffset = new System.Windows.Forms.Button();
            this.labelCopied = new System.Windows.Forms.Label();
            this.timerCopy = new System.Windows.Forms.Timer(this.components);
            this.groupBoxOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffset)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxOffset
            // 
            this.groupBoxOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxOffset.Controls.Add(this.trackBarOffset);
            this.groupBoxOffset.Location = new System.Drawing.Point(12, 12);
            this.groupBoxOffset.Name = "groupBoxOffset";
            this.groupBoxOffset.Size = new System.Drawing.Size(857, 71);
            this.groupBoxOffset.TabIndex = 0;
            this.groupBoxOffset.TabStop = false;
            this.groupBoxOffset.Text = "Offset: 0s";
            // 
            // trackBarOffset
            // 
            this.trackBarOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarOffset.LargeChange = 1000;
            this.trackBarOffset.Location = new System.Drawing.Point(14, 21);
            this.trackBarOffset.Maximum = 10000;
            this.trackBarOffset.Minimum = -10000;
            this.trackBarOffset.Name = "trackBarOffset";
            this.trackBarOffset.Size = new System.Drawing.Size(831, 45);
            this.trackBarOffset.TabIndex = 5;
            this.trackBarOffset.TickFrequency = 100;
            this.trackBarOffset.ValueChanged += new System.EventHandler(this.trackBarOffset_ValueChanged);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(713, 95);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(794, 95);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCopyOffset
            // 
            this.buttonCopyOffset.Enabled = false;
            this.buttonCopyOffset.Location = new System.Drawing.Point(12, 95);
            this.buttonCopyOffset.Name = "buttonCopyOffset";
            this.buttonCopyOffset.Size = new System.Drawing.Size(75, 23);
            this.buttonCopyOffset.TabIndex = 3;
            this.buttonCopyOffset.Text = "Copy Offset";
            this.buttonCopyOffset.UseVisualStyleBackColor = true;
            this.buttonCopyOffset.Click += new System.EventHandler(this.buttonCopyOffset_Click);
            // 
            // labelCopied
            // 
            this.labelCopied.AutoSize = true;
            this.labelCopied.Location = new System.Drawing.Point(93, 100);
            this.labelCopied.Name = "labelCopied";
            this.labelCopied.Size = new System.Drawing.Size(40, 13);
            this.labelCopied.TabIndex = 4;
            this.labelCopied.Text = "Copied";
            this.labelCopied.Visible = false;
            // 
            // timerCopy
            // 
            this.timerCopy.Interval = 2000;
            this.timerCopy.Tick += new System.EventHandler(this.timerCopy_Tick);
            // 
            // FormLayerOffset
            // 
            this.AcceptButton = this.buttonApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(881, 130);
            this.Controls.Add(this.labelCopied);
            this.Controls.Add(this.buttonCopyOffset);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxOffset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLayerOffset";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Layer Offset";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLayerOffset_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.FormLayerOffset_VisibleChanged);
            this.groupBoxOffset.ResumeLayout(false);
            this.groupBoxOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarOffset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBoxOffset;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.TrackBar trackBarOffset;
        private System.Windows.Forms.Button buttonCopyOffset;
        private System.Windows.Forms.Label labelCopied;
        private System.Windows.Forms.Timer timerCopy;
    }
}
