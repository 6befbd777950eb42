namespace AnnotationPro.Presentation
{
    partial class FormFillPauses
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
            this.checkBoxWholeFile = new System.Windows.Forms.CheckBox();
            this.labelRangeStart = new System.Windows.Forms.Label();
            this.numericRangeStart = new System.Windows.Forms.NumericUpDown();
            this.labelRangeEnd = new System.Windows.Forms.Label();
            this.numericRangeEnd = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAllPauses = new System.Windows.Forms.CheckBox();
            this.labelPauseMinimum = new System.Windows.Forms.Label();
            this.numericPauseMinimum = new System.Windows.Forms.NumericUpDown();
            this.labelPauseMaximum = new System.Windows.Forms.Label();
            this.numericPauseMaximum = new System.Windows.Forms.NumericUpDown();
            this.checkBoxAllLayers = new System.Windows.Forms.CheckBox();
            this.checkedListBoxLayers = new System.Windows.Forms.CheckedListBox();
            this.labelLabel = new System.Windows.Forms.Label();
            this.textBoxLabel = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericRangeStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRangeEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPauseMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPauseMaximum)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxWholeFile
            // 
            this.checkBoxWholeFile.AutoSize = true;
            this.checkBoxWholeFile.Checked = true;
            this.checkBoxWholeFile.Location = new System.Drawing.Point(12, 12);
            this.checkBoxWholeFile.Name = "checkBoxWholeFile";
            this.checkBoxWholeFile.Size = new System.Drawing.Size(91, 21);
            this.checkBoxWholeFile.TabIndex = 0;
            this.checkBoxWholeFile.Text = "Whole file";
            this.checkBoxWholeFile.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelRangeStart
            // 
            this.labelRangeStart.AutoSize = true;
            this.labelRangeStart.Location = new System.Drawing.Point(30, 42);
            this.labelRangeStart.Name = "labelRangeStart";
            this.labelRangeStart.Size = new System.Drawing.Size(61, 17);
            this.labelRangeStart.TabIndex = 1;
            this.labelRangeStart.Text = "From (s):";
            // 
            // numericRangeStart
            // 
            this.numericRangeStart.DecimalPlaces = 3;
            this.numericRangeStart.Location = new System.Drawing.Point(110, 40);
            this.numericRangeStart.Name = "numericRangeStart";
            this.numericRangeStart.Size = new System.Drawing.Size(85, 22);
            this.numericRangeStart.TabIndex = 2;
            // 
            // labelRangeEnd
            // 
            this.labelRangeEnd.AutoSize = true;
            this.labelRangeEnd.Location = new System.Drawing.Point(205, 42);
            this.labelRangeEnd.Name = "labelRangeEnd";
            this.labelRangeEnd.Size = new System.Drawing.Size(49, 17);
            this.labelRangeEnd.TabIndex = 3;
            this.labelRangeEnd.Text = "To (s):";
            // 
            // numericRangeEnd
            // 
            this.numericRangeEnd.DecimalPlaces = 3;
            this.numericRangeEnd.Location = new System.Drawing.Point(275, 40);
            this.numericRangeEnd.Name = "numericRangeEnd";
            this.numericRangeEnd.Size = new System.Drawing.Size(85, 22);
            this.numericRangeEnd.TabIndex = 4;
            // 
            // checkBoxAllPauses
            // 
            this.checkBoxAllPauses.AutoSize = true;
            this.checkBoxAllPauses.Checked = true;
            this.checkBoxAllPauses.Location = new System.Drawing.Point(12, 75);
            this.checkBoxAllPauses.Name = "checkBoxAllPauses";
            this.checkBoxAllPauses.Size = new System.Drawing.Size(93, 21);
            this.checkBoxAllPauses.TabIndex = 5;
            this.checkBoxAllPauses.Text = "All pauses";
            this.checkBoxAllPauses.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // labelPauseMinimum
            // 
            this.labelPauseMinimum.AutoSize = true;
            this.labelPauseMinimum.Location = new System.Drawing.Point(30, 105);
            this.labelPauseMinimum.Name = "labelPauseMinimum";
            this.labelPauseMinimum.Size = new System.Drawing.Size(67, 17);
            this.labelPauseMinimum.TabIndex = 6;
            this.labelPauseMinimum.Text = "Min (ms):";
            // 
            // numericPauseMinimum
            // 
            this.numericPauseMinimum.Location = new System.Drawing.Point(110, 103);
            this.numericPauseMinimum.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericPauseMinimum.Name = "numericPauseMinimum";
            this.numericPauseMinimum.Size = new System.Drawing.Size(85, 22);
            this.numericPauseMinimum.TabIndex = 7;
            // 
            // labelPauseMaximum
            // 
            this.labelPauseMaximum.AutoSize = true;
            this.labelPauseMaximum.Location = new System.Drawing.Point(205, 105);
            this.labelPauseMaximum.Name = "labelPauseMaximum";
            this.labelPauseMaximum.Size = new System.Drawing.Size(70, 17);
            this.labelPauseMaximum.TabIndex = 8;
            this.labelPauseMaximum.Text = "Max (ms):";
            // 
            // numericPauseMaximum
            // 
            this.numericPauseMaximum.Location = new System.Drawing.Point(275, 103);
            this.numericPauseMaximum.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericPauseMaximum.Name = "numericPauseMaximum";
            this.numericPauseMaximum.Size = new System.Drawing.Size(85, 22);
            this.numericPauseMaximum.TabIndex = 9;
            // 
            // checkBoxAllLayers
            // 
            this.checkBoxAllLayers.AutoSize = true;
            this.checkBoxAllLayers.Location = new System.Drawing.Point(12, 138);
            this.checkBoxAllLayers.Name = "checkBoxAllLayers";
            this.checkBoxAllLayers.Size = new System.Drawing.Size(88, 21);
            this.checkBoxAllLayers.TabIndex = 10;
            this.checkBoxAllLayers.Text = "All layers";
            this.checkBoxAllLayers.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // checkedListBoxLayers
            // 
            this.checkedListBoxLayers.CheckOnClick = true;
            this.checkedListBoxLayers.DisplayMember = "Name";
            this.checkedListBoxLayers.Location = new System.Drawing.Point(30, 165);
            this.checkedListBoxLayers.Name = "checkedListBoxLayers";
            this.checkedListBoxLayers.Size = new System.Drawing.Size(330, 106);
            this.checkedListBoxLayers.TabIndex = 11;
            // 
            // labelLabel
            // 
            this.labelLabel.AutoSize = true;
            this.labelLabel.Location = new System.Drawing.Point(12, 285);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new System.Drawing.Size(86, 17);
            this.labelLabel.TabIndex = 12;
            this.labelLabel.Text = "Pause label:";
            // 
            // textBoxLabel
            // 
            this.textBoxLabel.Location = new System.Drawing.Point(110, 282);
            this.textBoxLabel.Name = "textBoxLabel";
            this.textBoxLabel.Size = new System.Drawing.Size(250, 22);
            this.textBoxLabel.TabIndex = 13;
            this.textBoxLabel.Text = "#$p";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(204, 318);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 28);
            this.buttonOK.TabIndex = 14;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(285, 318);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 28);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormFillPauses
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(375, 358);
            this.Controls.Add(this.checkBoxWholeFile);
            this.Controls.Add(this.labelRangeStart);
            this.Controls.Add(this.numericRangeStart);
            this.Controls.Add(this.labelRangeEnd);
            this.Controls.Add(this.numericRangeEnd);
            this.Controls.Add(this.checkBoxAllPauses);
            this.Controls.Add(this.labelPauseMinimum);
            this.Controls.Add(this.numericPauseMinimum);
            this.Controls.Add(this.labelPauseMaximum);
            this.Controls.Add(this.numericPauseMaximum);
            this.Controls.Add(this.checkBoxAllLayers);
            this.Controls.Add(this.checkedListBoxLayers);
            this.Controls.Add(this.labelLabel);
            this.Controls.Add(this.textBoxLabel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFillPauses";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fill Pauses";
            ((System.ComponentModel.ISupportInitialize)(this.numericRangeStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRangeEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPauseMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPauseMaximum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBoxWholeFile;
        private System.Windows.Forms.Label labelRangeStart;
        private System.Windows.Forms.NumericUpDown numericRangeStart;
        private System.Windows.Forms.Label labelRangeEnd;
        private System.Windows.Forms.NumericUpDown numericRangeEnd;
        private System.Windows.Forms.CheckBox checkBoxAllPauses;
        private System.Windows.Forms.Label labelPauseMinimum;
        private System.Windows.Forms.NumericUpDown numericPauseMinimum;
        private System.Windows.Forms.Label labelPauseMaximum;
        private System.Windows.Forms.NumericUpDown numericPauseMaximum;
        private System.Windows.Forms.CheckBox checkBoxAllLayers;
        private System.Windows.Forms.CheckedListBox checkedListBoxLayers;
        private System.Windows.Forms.Label labelLabel;
        private System.Windows.Forms.TextBox textBoxLabel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
