namespace AnnotationPro.Presentation
{
    partial class FormSegmentationConsistency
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
            this.buttonCompare = new System.Windows.Forms.Button();
            this.labelResult = new System.Windows.Forms.Label();
            this.listViewResult = new System.Windows.Forms.ListView();
            this.columnFirst = new System.Windows.Forms.ColumnHeader();
            this.columnSecond = new System.Windows.Forms.ColumnHeader();
            this.columnStart = new System.Windows.Forms.ColumnHeader();
            this.columnEnd = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // buttonCompare
            // 
            this.buttonCompare.Location = new System.Drawing.Point(12, 12);
            this.buttonCompare.Name = "buttonCompare";
            this.buttonCompare.Size = new System.Drawing.Size(75, 23);
            this.buttonCompare.TabIndex = 0;
            this.buttonCompare.Text = "Compare";
            this.buttonCompare.UseVisualStyleBackColor = true;
            this.buttonCompare.Click += new System.EventHandler(this.buttonCompare_Click);
            // 
            // labelResult
            // 
            this.labelResult.AutoSize = true;
            this.labelResult.Location = new System.Drawing.Point(93, 17);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(151, 13);
            this.labelResult.TabIndex = 1;
            this.labelResult.Text = "Select 2 layers and compare.";
            // 
            // listViewResult
            // 
            this.listViewResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFirst,
            this.columnSecond,
            this.columnStart,
            this.columnEnd});
            this.listViewResult.Location = new System.Drawing.Point(12, 41);
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.Size = new System.Drawing.Size(460, 308);
            this.listViewResult.TabIndex = 2;
            this.listViewResult.UseCompatibleStateImageBehavior = false;
            this.listViewResult.View = System.Windows.Forms.View.Details;
            // 
            // columnFirst
            // 
            this.columnFirst.Text = "First layer";
            this.columnFirst.Width = 130;
            // 
            // columnSecond
            // 
            this.columnSecond.Text = "Second layer";
            this.columnSecond.Width = 130;
            // 
            // columnStart
            // 
            this.columnStart.Text = "Start diff. (ms)";
            this.columnStart.Width = 95;
            // 
            // columnEnd
            // 
            this.columnEnd.Text = "End diff. (ms)";
            this.columnEnd.Width = 95;
            // 
            // FormSegmentationConsistency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.listViewResult);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.buttonCompare);
            this.MinimizeBox = false;
            this.Name = "FormSegmentationConsistency";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Segmentation Consistency";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSegmentationConsistency_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonCompare;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.ListView listViewResult;
        private System.Windows.Forms.ColumnHeader columnFirst;
        private System.Windows.Forms.ColumnHeader columnSecond;
        private System.Windows.Forms.ColumnHeader columnStart;
        private System.Windows.Forms.ColumnHeader columnEnd;
    }
}
