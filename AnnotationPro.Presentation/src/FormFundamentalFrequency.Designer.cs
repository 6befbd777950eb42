namespace AnnotationPro.Presentation
{
    partial class FormFundamentalFrequency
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
            this.labelWindowSize = new System.Windows.Forms.Label();
            this.numericWindowSize = new System.Windows.Forms.NumericUpDown();
            this.labelStep = new System.Windows.Forms.Label();
            this.numericStep = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericWindowSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStep)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWindowSize
            // 
            this.labelWindowSize.AutoSize = true;
            this.labelWindowSize.Location = new System.Drawing.Point(12, 16);
            this.labelWindowSize.Name = "labelWindowSize";
            this.labelWindowSize.Size = new System.Drawing.Size(93, 13);
            this.labelWindowSize.TabIndex = 0;
            this.labelWindowSize.Text = "Window size (ms):";
            // 
            // numericWindowSize
            // 
            this.numericWindowSize.Location = new System.Drawing.Point(120, 14);
            this.numericWindowSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericWindowSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericWindowSize.Name = "numericWindowSize";
            this.numericWindowSize.Size = new System.Drawing.Size(70, 20);
            this.numericWindowSize.TabIndex = 1;
            this.numericWindowSize.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // labelStep
            // 
            this.labelStep.AutoSize = true;
            this.labelStep.Location = new System.Drawing.Point(12, 42);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(54, 13);
            this.labelStep.TabIndex = 2;
            this.labelStep.Text = "Step (ms):";
            // 
            // numericStep
            // 
            this.numericStep.Location = new System.Drawing.Point(120, 40);
            this.numericStep.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericStep.Name = "numericStep";
            this.numericStep.Size = new System.Drawing.Size(70, 20);
            this.numericStep.TabIndex = 3;
            this.numericStep.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(34, 72);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(115, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormFundamentalFrequency
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(204, 107);
            this.Controls.Add(this.labelWindowSize);
            this.Controls.Add(this.numericWindowSize);
            this.Controls.Add(this.labelStep);
            this.Controls.Add(this.numericStep);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFundamentalFrequency";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fundamental Frequency";
            ((System.ComponentModel.ISupportInitialize)(this.numericWindowSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelWindowSize;
        private System.Windows.Forms.NumericUpDown numericWindowSize;
        private System.Windows.Forms.Label labelStep;
        private System.Windows.Forms.NumericUpDown numericStep;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
