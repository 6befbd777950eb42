namespace AnnotationPro.Presentation
{
    partial class FormDetectSilence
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
            this.labelSoundLevel = new System.Windows.Forms.Label();
            this.labelSoundAfter = new System.Windows.Forms.Label();
            this.labelSilenceAfter = new System.Windows.Forms.Label();
            this.numericSoundLevel = new System.Windows.Forms.NumericUpDown();
            this.numericSoundAfter = new System.Windows.Forms.NumericUpDown();
            this.numericSilenceAfter = new System.Windows.Forms.NumericUpDown();
            this.groupOutput = new System.Windows.Forms.GroupBox();
            this.radioOutputNewLayer = new System.Windows.Forms.RadioButton();
            this.radioOutputSelectedLayer = new System.Windows.Forms.RadioButton();
            this.buttonDetect = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSilenceAfter)).BeginInit();
            this.groupOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSoundLevel
            // 
            this.labelSoundLevel.AutoSize = true;
            this.labelSoundLevel.Location = new System.Drawing.Point(12, 16);
            this.labelSoundLevel.Name = "labelSoundLevel";
            this.labelSoundLevel.Size = new System.Drawing.Size(67, 13);
            this.labelSoundLevel.TabIndex = 0;
            this.labelSoundLevel.Text = "Sound level:";
            // 
            // labelSoundAfter
            // 
            this.labelSoundAfter.AutoSize = true;
            this.labelSoundAfter.Location = new System.Drawing.Point(12, 42);
            this.labelSoundAfter.Name = "labelSoundAfter";
            this.labelSoundAfter.Size = new System.Drawing.Size(89, 13);
            this.labelSoundAfter.TabIndex = 2;
            this.labelSoundAfter.Text = "Sound after (s):";
            // 
            // labelSilenceAfter
            // 
            this.labelSilenceAfter.AutoSize = true;
            this.labelSilenceAfter.Location = new System.Drawing.Point(12, 68);
            this.labelSilenceAfter.Name = "labelSilenceAfter";
            this.labelSilenceAfter.Size = new System.Drawing.Size(92, 13);
            this.labelSilenceAfter.TabIndex = 4;
            this.labelSilenceAfter.Text = "Silence after (s):";
            // 
            // numericSoundLevel
            // 
            this.numericSoundLevel.DecimalPlaces = 2;
            this.numericSoundLevel.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericSoundLevel.Location = new System.Drawing.Point(120, 14);
            this.numericSoundLevel.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericSoundLevel.Name = "numericSoundLevel";
            this.numericSoundLevel.Size = new System.Drawing.Size(70, 20);
            this.numericSoundLevel.TabIndex = 1;
            this.numericSoundLevel.Value = new decimal(new int[] { 2, 0, 0, 131072 });
            // 
            // numericSoundAfter
            // 
            this.numericSoundAfter.DecimalPlaces = 2;
            this.numericSoundAfter.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericSoundAfter.Location = new System.Drawing.Point(120, 40);
            this.numericSoundAfter.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericSoundAfter.Name = "numericSoundAfter";
            this.numericSoundAfter.Size = new System.Drawing.Size(70, 20);
            this.numericSoundAfter.TabIndex = 3;
            this.numericSoundAfter.Value = new decimal(new int[] { 3, 0, 0, 65536 });
            // 
            // numericSilenceAfter
            // 
            this.numericSilenceAfter.DecimalPlaces = 2;
            this.numericSilenceAfter.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericSilenceAfter.Location = new System.Drawing.Point(120, 66);
            this.numericSilenceAfter.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericSilenceAfter.Name = "numericSilenceAfter";
            this.numericSilenceAfter.Size = new System.Drawing.Size(70, 20);
            this.numericSilenceAfter.TabIndex = 5;
            this.numericSilenceAfter.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            // 
            // groupOutput
            // 
            this.groupOutput.Controls.Add(this.radioOutputNewLayer);
            this.groupOutput.Controls.Add(this.radioOutputSelectedLayer);
            this.groupOutput.Location = new System.Drawing.Point(12, 94);
            this.groupOutput.Name = "groupOutput";
            this.groupOutput.Size = new System.Drawing.Size(178, 68);
            this.groupOutput.TabIndex = 6;
            this.groupOutput.TabStop = false;
            this.groupOutput.Text = "Output";
            // 
            // radioOutputNewLayer
            // 
            this.radioOutputNewLayer.AutoSize = true;
            this.radioOutputNewLayer.Checked = true;
            this.radioOutputNewLayer.Location = new System.Drawing.Point(9, 19);
            this.radioOutputNewLayer.Name = "radioOutputNewLayer";
            this.radioOutputNewLayer.Size = new System.Drawing.Size(73, 17);
            this.radioOutputNewLayer.TabIndex = 0;
            this.radioOutputNewLayer.TabStop = true;
            this.radioOutputNewLayer.Text = "New layer";
            this.radioOutputNewLayer.UseVisualStyleBackColor = true;
            // 
            // radioOutputSelectedLayer
            // 
            this.radioOutputSelectedLayer.AutoSize = true;
            this.radioOutputSelectedLayer.Location = new System.Drawing.Point(9, 42);
            this.radioOutputSelectedLayer.Name = "radioOutputSelectedLayer";
            this.radioOutputSelectedLayer.Size = new System.Drawing.Size(93, 17);
            this.radioOutputSelectedLayer.TabIndex = 1;
            this.radioOutputSelectedLayer.Text = "Selected layer";
            this.radioOutputSelectedLayer.UseVisualStyleBackColor = true;
            // 
            // buttonDetect
            // 
            this.buttonDetect.Location = new System.Drawing.Point(34, 172);
            this.buttonDetect.Name = "buttonDetect";
            this.buttonDetect.Size = new System.Drawing.Size(75, 23);
            this.buttonDetect.TabIndex = 7;
            this.buttonDetect.Text = "Detect";
            this.buttonDetect.UseVisualStyleBackColor = true;
            this.buttonDetect.Click += new System.EventHandler(this.buttonDetect_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(115, 172);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormDetectSilence
            // 
            this.AcceptButton = this.buttonDetect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 207);
            this.Controls.Add(this.labelSoundLevel);
            this.Controls.Add(this.numericSoundLevel);
            this.Controls.Add(this.labelSoundAfter);
            this.Controls.Add(this.numericSoundAfter);
            this.Controls.Add(this.labelSilenceAfter);
            this.Controls.Add(this.numericSilenceAfter);
            this.Controls.Add(this.groupOutput);
            this.Controls.Add(this.buttonDetect);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDetectSilence";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detect Sound / Silence";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDetectSilence_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSoundAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSilenceAfter)).EndInit();
            this.groupOutput.ResumeLayout(false);
            this.groupOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelSoundLevel;
        private System.Windows.Forms.Label labelSoundAfter;
        private System.Windows.Forms.Label labelSilenceAfter;
        private System.Windows.Forms.NumericUpDown numericSoundLevel;
        private System.Windows.Forms.NumericUpDown numericSoundAfter;
        private System.Windows.Forms.NumericUpDown numericSilenceAfter;
        private System.Windows.Forms.GroupBox groupOutput;
        private System.Windows.Forms.RadioButton radioOutputNewLayer;
        private System.Windows.Forms.RadioButton radioOutputSelectedLayer;
        private System.Windows.Forms.Button buttonDetect;
        private System.Windows.Forms.Button buttonClose;
    }
}
