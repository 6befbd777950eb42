namespace AnnotationPro.Presentation
{
    partial class FormAutoSegmentation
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
            this.autoSegmentationProperties1 = new AnnotationPro.Presentation.AutoSegmentationProperties();
            this.SuspendLayout();
            // 
            // autoSegmentationProperties1
            // 
            this.autoSegmentationProperties1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.autoSegmentationProperties1.Location = new System.Drawing.Point(0, 0);
            this.autoSegmentationProperties1.Name = "autoSegmentationProperties1";
            this.autoSegmentationProperties1.Size = new System.Drawing.Size(1088, 274);
            this.autoSegmentationProperties1.TabIndex = 0;
            // 
            // FormAutoSegmentation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1088, 274);
            this.Controls.Add(this.autoSegmentationProperties1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutoSegmentation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Auto Segmentation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAutoSegmentation_FormClosing);
            this.ResumeLayout(false);
        }

        private AutoSegmentationProperties autoSegmentationProperties1;
    }
}
