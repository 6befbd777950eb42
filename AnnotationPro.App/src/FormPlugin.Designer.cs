namespace AnnotationPro.App
{
    partial class FormPlugin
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
            this.labelFileName = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.checkBoxSelectLayers = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoreLayers = new System.Windows.Forms.CheckBox();
            this.checkBoxIgnoreLabels = new System.Windows.Forms.CheckBox();
            this.checkBoxReplaceLabels = new System.Windows.Forms.CheckBox();
            this.checkBoxWorkspaceMode = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Location = new System.Drawing.Point(12, 15);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(55, 13);
            this.labelFileName.TabIndex = 0;
            this.labelFileName.Text = "File name:";
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(80, 12);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(232, 20);
            this.textBoxFileName.TabIndex = 1;
            // 
            // checkBoxSelectLayers
            // 
            this.checkBoxSelectLayers.AutoSize = true;
            this.checkBoxSelectLayers.Location = new System.Drawing.Point(15, 45);
            this.checkBoxSelectLayers.Name = "checkBoxSelectLayers";
            this.checkBoxSelectLayers.TabIndex = 2;
            this.checkBoxSelectLayers.Text = "Only the layers named in a list";
            // 
            // checkBoxIgnoreLayers
            // 
            this.checkBoxIgnoreLayers.AutoSize = true;
            this.checkBoxIgnoreLayers.Location = new System.Drawing.Point(15, 68);
            this.checkBoxIgnoreLayers.Name = "checkBoxIgnoreLayers";
            this.checkBoxIgnoreLayers.TabIndex = 3;
            this.checkBoxIgnoreLayers.Text = "Ignore the layers named in a list";
            // 
            // checkBoxIgnoreLabels
            // 
            this.checkBoxIgnoreLabels.AutoSize = true;
            this.checkBoxIgnoreLabels.Location = new System.Drawing.Point(15, 91);
            this.checkBoxIgnoreLabels.Name = "checkBoxIgnoreLabels";
            this.checkBoxIgnoreLabels.TabIndex = 4;
            this.checkBoxIgnoreLabels.Text = "Ignore the labels named in a list";
            // 
            // checkBoxReplaceLabels
            // 
            this.checkBoxReplaceLabels.AutoSize = true;
            this.checkBoxReplaceLabels.Location = new System.Drawing.Point(15, 114);
            this.checkBoxReplaceLabels.Name = "checkBoxReplaceLabels";
            this.checkBoxReplaceLabels.TabIndex = 5;
            this.checkBoxReplaceLabels.Text = "Replace text in labels";
            // 
            // checkBoxWorkspaceMode
            // 
            this.checkBoxWorkspaceMode.AutoSize = true;
            this.checkBoxWorkspaceMode.Location = new System.Drawing.Point(15, 137);
            this.checkBoxWorkspaceMode.Name = "checkBoxWorkspaceMode";
            this.checkBoxWorkspaceMode.TabIndex = 6;
            this.checkBoxWorkspaceMode.Text = "Workspace mode (save each annotation)";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(156, 170);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(237, 170);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormPlugin
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 205);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxWorkspaceMode);
            this.Controls.Add(this.checkBoxReplaceLabels);
            this.Controls.Add(this.checkBoxIgnoreLabels);
            this.Controls.Add(this.checkBoxIgnoreLayers);
            this.Controls.Add(this.checkBoxSelectLayers);
            this.Controls.Add(this.textBoxFileName);
            this.Controls.Add(this.labelFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPlugin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Plugin";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.CheckBox checkBoxSelectLayers;
        private System.Windows.Forms.CheckBox checkBoxIgnoreLayers;
        private System.Windows.Forms.CheckBox checkBoxIgnoreLabels;
        private System.Windows.Forms.CheckBox checkBoxReplaceLabels;
        private System.Windows.Forms.CheckBox checkBoxWorkspaceMode;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
