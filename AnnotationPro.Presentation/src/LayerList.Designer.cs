namespace AnnotationPro.Presentation
{
    partial class LayerList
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
            this.listBoxLayers = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxLayers
            // 
            this.listBoxLayers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxLayers.DisplayMember = "Name";
            this.listBoxLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxLayers.IntegralHeight = false;
            this.listBoxLayers.Name = "listBoxLayers";
            this.listBoxLayers.TabIndex = 0;
            this.listBoxLayers.SelectedIndexChanged += new System.EventHandler(this.listBoxLayers_SelectedIndexChanged);
            // 
            // LayerList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxLayers);
            this.Name = "LayerList";
            this.Size = new System.Drawing.Size(180, 400);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listBoxLayers;
    }
}
