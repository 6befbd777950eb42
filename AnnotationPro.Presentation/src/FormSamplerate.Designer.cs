namespace AnnotationPro.Presentation
{
    partial class FormSamplerate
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
            this.labelInfo = new System.Windows.Forms.Label();
            this.comboBoxSamplerate = new System.Windows.Forms.ComboBox();
            this.labelHz = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.validatorComboBoxSamplerate = new AnnotationPro.Presentation.ValidatorComboBox(this.components);
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(356, 68);
            this.labelInfo.TabIndex = 0;
            // 
            // comboBoxSamplerate
            // 
            this.comboBoxSamplerate.Items.AddRange(new object[] {
            "8000",
            "11025",
            "16000",
            "22050",
            "32000",
            "44100",
            "48000",
            "96000"});
            this.comboBoxSamplerate.Location = new System.Drawing.Point(12, 84);
            this.comboBoxSamplerate.Name = "comboBoxSamplerate";
            this.comboBoxSamplerate.Size = new System.Drawing.Size(120, 24);
            this.comboBoxSamplerate.TabIndex = 1;
            // 
            // labelHz
            // 
            this.labelHz.AutoSize = true;
            this.labelHz.Location = new System.Drawing.Point(138, 87);
            this.labelHz.Name = "labelHz";
            this.labelHz.Size = new System.Drawing.Size(25, 17);
            this.labelHz.TabIndex = 2;
            this.labelHz.Text = "Hz";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(212, 120);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 28);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(293, 120);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 28);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // validatorComboBoxSamplerate
            // 
            this.validatorComboBoxSamplerate.CheckCorrectFormat = true;
            this.validatorComboBoxSamplerate.CheckIsSelected = false;
            this.validatorComboBoxSamplerate.ComboBox = this.comboBoxSamplerate;
            this.validatorComboBoxSamplerate.Message = "Enter the samplerate in Hz as a whole number.";
            this.validatorComboBoxSamplerate.Type = AnnotationPro.Presentation.ValidatorComboBox.FormatType.Interger;
            // 
            // FormSamplerate
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(380, 160);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.comboBoxSamplerate);
            this.Controls.Add(this.labelHz);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSamplerate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Samplerate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.ComboBox comboBoxSamplerate;
        private System.Windows.Forms.Label labelHz;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private ValidatorComboBox validatorComboBoxSamplerate;
    }
}
