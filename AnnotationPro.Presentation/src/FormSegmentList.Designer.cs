namespace AnnotationPro.Presentation
{
    partial class FormSegmentList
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
            this.columnLayer = new System.Windows.Forms.ColumnHeader();
            this.columnLabel = new System.Windows.Forms.ColumnHeader();
            this.columnStart = new System.Windows.Forms.ColumnHeader();
            this.columnEnd = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewSegments
            // 
            this.listViewSegments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnLayer,
            this.columnLabel,
            this.columnStart,
            this.columnEnd});
            this.listViewSegments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSegments.FullRowSelect = true;
            this.listViewSegments.HideSelection = false;
            this.listViewSegments.Location = new System.Drawing.Point(0, 0);
            this.listViewSegments.MultiSelect = false;
            this.listViewSegments.Name = "listViewSegments";
            this.listViewSegments.Size = new System.Drawing.Size(434, 461);
            this.listViewSegments.TabIndex = 0;
            this.listViewSegments.UseCompatibleStateImageBehavior = false;
            this.listViewSegments.View = System.Windows.Forms.View.Details;
            this.listViewSegments.SelectedIndexChanged += new System.EventHandler(this.listViewSegments_SelectedIndexChanged);
            // 
            // columnLayer
            // 
            this.columnLayer.Text = "Layer";
            this.columnLayer.Width = 100;
            // 
            // columnLabel
            // 
            this.columnLabel.Text = "Label";
            this.columnLabel.Width = 150;
            // 
            // columnStart
            // 
            this.columnStart.Text = "Start";
            this.columnStart.Width = 80;
            // 
            // columnEnd
            // 
            this.columnEnd.Text = "End";
            this.columnEnd.Width = 80;
            // 
            // FormSegmentList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 461);
            this.Controls.Add(this.listViewSegments);
            this.MinimizeBox = false;
            this.Name = "FormSegmentList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Segment List";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSegmentList_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.FormSegmentList_VisibleChanged);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listViewSegments;
        private System.Windows.Forms.ColumnHeader columnLayer;
        private System.Windows.Forms.ColumnHeader columnLabel;
        private System.Windows.Forms.ColumnHeader columnStart;
        private System.Windows.Forms.ColumnHeader columnEnd;
    }
}
