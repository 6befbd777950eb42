namespace AnnotationPro.Presentation
{
    partial class SegmentList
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
            this.listViewSegments = new System.Windows.Forms.ListView();
            this.columnStart = new System.Windows.Forms.ColumnHeader();
            this.columnEnd = new System.Windows.Forms.ColumnHeader();
            this.columnLabel = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewSegments
            // 
            this.listViewSegments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnStart,
            this.columnEnd,
            this.columnLabel});
            this.listViewSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSegments.FullRowSelect = true;
            this.listViewSegments.HideSelection = false;
            this.listViewSegments.Location = new System.Drawing.Point(0, 0);
            this.listViewSegments.MultiSelect = false;
            this.listViewSegments.Name = "listViewSegments";
            this.listViewSegments.Size = new System.Drawing.Size(213, 228);
            this.listViewSegments.TabIndex = 0;
            this.listViewSegments.UseCompatibleStateImageBehavior = false;
            this.listViewSegments.View = System.Windows.Forms.View.Details;
            this.listViewSegments.SelectedIndexChanged += new System.EventHandler(this.listViewSegments_SelectedIndexChanged);
            // 
            // columnStart
            // 
            this.columnStart.Text = "Start";
            this.columnStart.Width = 65;
            // 
            // columnEnd
            // 
            this.columnEnd.Text = "End";
            this.columnEnd.Width = 65;
            // 
            // columnLabel
            // 
            this.columnLabel.Text = "Label";
            this.columnLabel.Width = 80;
            // 
            // SegmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewSegments);
            this.Name = "SegmentList";
            this.Size = new System.Drawing.Size(213, 228);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listViewSegments;
        private System.Windows.Forms.ColumnHeader columnStart;
        private System.Windows.Forms.ColumnHeader columnEnd;
        private System.Windows.Forms.ColumnHeader columnLabel;
    }
}
