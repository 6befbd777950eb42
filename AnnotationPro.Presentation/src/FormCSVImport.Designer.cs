namespace AnnotationPro.Presentation
{
    partial class FormCSVImport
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
            this.listBoxRows = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxRows
            // 
            this.listBoxRows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxRows.HorizontalScrollbar = true;
            this.listBoxRows.IntegralHeight = false;
            this.listBoxRows.Location = new System.Drawing.Point(0, 0);
            this.listBoxRows.Name = "listBoxRows";
            this.listBoxRows.Size = new System.Drawing.Size(600, 400);
            this.listBoxRows.TabIndex = 0;
            // 
            // FormCSVImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.listBoxRows);
            this.Name = "FormCSVImport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBoxRows;
    }
}
