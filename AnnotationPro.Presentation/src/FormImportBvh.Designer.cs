namespace AnnotationPro.Presentation
{
    partial class FormImportBvh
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
            this.labelJoints = new System.Windows.Forms.Label();
            this.checkedListJoints = new System.Windows.Forms.CheckedListBox();
            this.labelImportType = new System.Windows.Forms.Label();
            this.comboImportType = new System.Windows.Forms.ComboBox();
            this.labelPrefix = new System.Windows.Forms.Label();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.checkPositionX = new System.Windows.Forms.CheckBox();
            this.checkPositionY = new System.Windows.Forms.CheckBox();
            this.checkPositionZ = new System.Windows.Forms.CheckBox();
            this.checkNormalize = new System.Windows.Forms.CheckBox();
            this.checkLayerAsChart = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelJoints
            // 
            this.labelJoints.AutoSize = true;
            this.labelJoints.Location = new System.Drawing.Point(12, 9);
            this.labelJoints.Name = "labelJoints";
            this.labelJoints.Size = new System.Drawing.Size(37, 13);
            this.labelJoints.TabIndex = 0;
            this.labelJoints.Text = "Joints:";
            // 
            // checkedListJoints
            // 
            this.checkedListJoints.CheckOnClick = true;
            this.checkedListJoints.Location = new System.Drawing.Point(12, 25);
            this.checkedListJoints.Name = "checkedListJoints";
            this.checkedListJoints.Size = new System.Drawing.Size(180, 229);
            this.checkedListJoints.TabIndex = 1;
            // 
            // labelImportType
            // 
            this.labelImportType.AutoSize = true;
            this.labelImportType.Location = new System.Drawing.Point(206, 9);
            this.labelImportType.Name = "labelImportType";
            this.labelImportType.Size = new System.Drawing.Size(34, 13);
            this.labelImportType.TabIndex = 2;
            this.labelImportType.Text = "Type:";
            // 
            // comboImportType
            // 
            this.comboImportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboImportType.Location = new System.Drawing.Point(206, 25);
            this.comboImportType.Name = "comboImportType";
            this.comboImportType.Size = new System.Drawing.Size(150, 21);
            this.comboImportType.TabIndex = 3;
            // 
            // labelPrefix
            // 
            this.labelPrefix.AutoSize = true;
            this.labelPrefix.Location = new System.Drawing.Point(206, 55);
            this.labelPrefix.Name = "labelPrefix";
            this.labelPrefix.Size = new System.Drawing.Size(64, 13);
            this.labelPrefix.TabIndex = 4;
            this.labelPrefix.Text = "Layer prefix:";
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Location = new System.Drawing.Point(206, 71);
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.Size = new System.Drawing.Size(150, 20);
            this.textBoxPrefix.TabIndex = 5;
            // 
            // checkPositionX
            // 
            this.checkPositionX.AutoSize = true;
            this.checkPositionX.Checked = true;
            this.checkPositionX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPositionX.Location = new System.Drawing.Point(206, 101);
            this.checkPositionX.Name = "checkPositionX";
            this.checkPositionX.Size = new System.Drawing.Size(33, 17);
            this.checkPositionX.TabIndex = 6;
            this.checkPositionX.Text = "X";
            this.checkPositionX.UseVisualStyleBackColor = true;
            // 
            // checkPositionY
            // 
            this.checkPositionY.AutoSize = true;
            this.checkPositionY.Checked = true;
            this.checkPositionY.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPositionY.Location = new System.Drawing.Point(250, 101);
            this.checkPositionY.Name = "checkPositionY";
            this.checkPositionY.Size = new System.Drawing.Size(33, 17);
            this.checkPositionY.TabIndex = 7;
            this.checkPositionY.Text = "Y";
            this.checkPositionY.UseVisualStyleBackColor = true;
            // 
            // checkPositionZ
            // 
            this.checkPositionZ.AutoSize = true;
            this.checkPositionZ.Checked = true;
            this.checkPositionZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPositionZ.Location = new System.Drawing.Point(294, 101);
            this.checkPositionZ.Name = "checkPositionZ";
            this.checkPositionZ.Size = new System.Drawing.Size(33, 17);
            this.checkPositionZ.TabIndex = 8;
            this.checkPositionZ.Text = "Z";
            this.checkPositionZ.UseVisualStyleBackColor = true;
            // 
            // checkNormalize
            // 
            this.checkNormalize.AutoSize = true;
            this.checkNormalize.Location = new System.Drawing.Point(206, 124);
            this.checkNormalize.Name = "checkNormalize";
            this.checkNormalize.Size = new System.Drawing.Size(72, 17);
            this.checkNormalize.TabIndex = 9;
            this.checkNormalize.Text = "Normalize";
            this.checkNormalize.UseVisualStyleBackColor = true;
            // 
            // checkLayerAsChart
            // 
            this.checkLayerAsChart.AutoSize = true;
            this.checkLayerAsChart.Checked = true;
            this.checkLayerAsChart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLayerAsChart.Location = new System.Drawing.Point(206, 147);
            this.checkLayerAsChart.Name = "checkLayerAsChart";
            this.checkLayerAsChart.Size = new System.Drawing.Size(103, 17);
            this.checkLayerAsChart.TabIndex = 10;
            this.checkLayerAsChart.Text = "Show as a chart";
            this.checkLayerAsChart.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(200, 231);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(281, 231);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormImportBvh
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(368, 266);
            this.Controls.Add(this.labelJoints);
            this.Controls.Add(this.checkedListJoints);
            this.Controls.Add(this.labelImportType);
            this.Controls.Add(this.comboImportType);
            this.Controls.Add(this.labelPrefix);
            this.Controls.Add(this.textBoxPrefix);
            this.Controls.Add(this.checkPositionX);
            this.Controls.Add(this.checkPositionY);
            this.Controls.Add(this.checkPositionZ);
            this.Controls.Add(this.checkNormalize);
            this.Controls.Add(this.checkLayerAsChart);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormImportBvh";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import BVH";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelJoints;
        private System.Windows.Forms.CheckedListBox checkedListJoints;
        private System.Windows.Forms.Label labelImportType;
        private System.Windows.Forms.ComboBox comboImportType;
        private System.Windows.Forms.Label labelPrefix;
        private System.Windows.Forms.TextBox textBoxPrefix;
        private System.Windows.Forms.CheckBox checkPositionX;
        private System.Windows.Forms.CheckBox checkPositionY;
        private System.Windows.Forms.CheckBox checkPositionZ;
        private System.Windows.Forms.CheckBox checkNormalize;
        private System.Windows.Forms.CheckBox checkLayerAsChart;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
