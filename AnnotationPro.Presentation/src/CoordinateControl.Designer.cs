namespace AnnotationPro.Presentation
{
    partial class CoordinateControl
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
            this.contextMenuStyle = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSegmentsDuration = new System.Windows.Forms.ToolStripMenuItem();
            this.menuActivePassiveNegativePositive = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStyle
            // 
            this.contextMenuStyle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSegmentsDuration,
            this.menuActivePassiveNegativePositive});
            this.contextMenuStyle.Name = "contextMenuStyle";
            // 
            // menuSegmentsDuration
            // 
            this.menuSegmentsDuration.Name = "menuSegmentsDuration";
            this.menuSegmentsDuration.Text = "Segment Durations";
            this.menuSegmentsDuration.Click += new System.EventHandler(this.menuSegmentsDuration_Click);
            // 
            // menuActivePassiveNegativePositive
            // 
            this.menuActivePassiveNegativePositive.Name = "menuActivePassiveNegativePositive";
            this.menuActivePassiveNegativePositive.Text = "Active/Passive, Negative/Positive";
            this.menuActivePassiveNegativePositive.Click += new System.EventHandler(this.menuActivePassiveNegativePositive_Click);
            // 
            // CoordinateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.contextMenuStyle;
            this.Name = "CoordinateControl";
            this.Size = new System.Drawing.Size(227, 218);
            this.contextMenuStyle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStyle;
        private System.Windows.Forms.ToolStripMenuItem menuSegmentsDuration;
        private System.Windows.Forms.ToolStripMenuItem menuActivePassiveNegativePositive;
    }
}
