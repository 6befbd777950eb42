namespace AnnotationPro.Presentation
{
    partial class FormVideo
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
            this.videoPreview1 = new AnnotationPro.Presentation.VideoPreview();
            this.SuspendLayout();
            // 
            // videoPreview1
            // 
            this.videoPreview1.AnnotationEditor = null;
            this.videoPreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoPreview1.Location = new System.Drawing.Point(0, 0);
            this.videoPreview1.Margin = new System.Windows.Forms.Padding(4);
            this.videoPreview1.Name = "videoPreview1";
            this.videoPreview1.Placement = AnnotationPro.Presentation.VideoPreview.VideoPlacement.Window;
            this.videoPreview1.Size = new System.Drawing.Size(662, 445);
            this.videoPreview1.TabIndex = 0;
            // 
            // FormVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 445);
            this.Controls.Add(this.videoPreview1);
            this.Name = "FormVideo";
            this.ShowIcon = false;
            this.Text = "Annotation Pro - Video";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVideo_FormClosing);
            this.ResumeLayout(false);
        }

        private VideoPreview videoPreview1;
    }
}
