namespace AnnotationPro.Presentation
{
   partial class AutoSegmentationProperties
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            radioOperationSegmentate = new System.Windows.Forms.RadioButton();
            radioOperationFillGaps = new System.Windows.Forms.RadioButton();
            groupOperation = new System.Windows.Forms.GroupBox();
            radioOperationDetect = new System.Windows.Forms.RadioButton();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            buttonStart = new System.Windows.Forms.Button();
            groupInput = new System.Windows.Forms.GroupBox();
            radioInputAudio = new System.Windows.Forms.RadioButton();
            radioInputSegments = new System.Windows.Forms.RadioButton();
            radioInputLayer = new System.Windows.Forms.RadioButton();
            radioWords = new System.Windows.Forms.RadioButton();
            radioSyllables = new System.Windows.Forms.RadioButton();
            radioPhonemes = new System.Windows.Forms.RadioButton();
            groupOptions = new System.Windows.Forms.GroupBox();
            labelSilenceAfter = new System.Windows.Forms.Label();
            numericSilenceAfter = new System.Windows.Forms.NumericUpDown();
            labelSoundAfter = new System.Windows.Forms.Label();
            numericSoundAfter = new System.Windows.Forms.NumericUpDown();
            labelSoundLevel = new System.Windows.Forms.Label();
            numericSoundLevel = new System.Windows.Forms.NumericUpDown();
            radioPhrases = new System.Windows.Forms.RadioButton();
            textBoxInsert = new System.Windows.Forms.TextBox();
            radioResize = new System.Windows.Forms.RadioButton();
            radioInsert = new System.Windows.Forms.RadioButton();
            groupSegmentationModule = new System.Windows.Forms.GroupBox();
            checkShowConsoleWindow = new System.Windows.Forms.CheckBox();
            buttonReloadModules = new System.Windows.Forms.Button();
            buttonAnnotationModuleFolder = new System.Windows.Forms.Button();
            comboSegmentationModule = new System.Windows.Forms.ComboBox();
            buttonStop = new System.Windows.Forms.Button();
            groupOutput = new System.Windows.Forms.GroupBox();
            radioOutputInsert = new System.Windows.Forms.RadioButton();
            radioOutputOverwrite = new System.Windows.Forms.RadioButton();
            radioOutputNewLayer = new System.Windows.Forms.RadioButton();
            groupSegmentationParams = new System.Windows.Forms.GroupBox();
            param3 = new System.Windows.Forms.ComboBox();
            labelParam3 = new System.Windows.Forms.Label();
            param2 = new System.Windows.Forms.ComboBox();
            labelParam2 = new System.Windows.Forms.Label();
            param1 = new System.Windows.Forms.ComboBox();
            labelParam1 = new System.Windows.Forms.Label();
            groupLogs = new System.Windows.Forms.GroupBox();
            textBoxLogs = new System.Windows.Forms.TextBox();
            groupOperation.SuspendLayout();
            groupInput.SuspendLayout();
            groupOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericSilenceAfter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericSoundAfter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numericSoundLevel).BeginInit();
            groupSegmentationModule.SuspendLayout();
            groupOutput.SuspendLayout();
            groupSegmentationParams.SuspendLayout();
            groupLogs.SuspendLayout();
            SuspendLayout();
            // 
            // radioOperationSegmentate
            // 
            radioOperationSegmentate.AutoSize = true;
            radioOperationSegmentate.Location = new System.Drawing.Point(14, 45);
            radioOperationSegmentate.Name = "radioOperationSegmentate";
            radioOperationSegmentate.Size = new System.Drawing.Size(82, 17);
            radioOperationSegmentate.TabIndex = 1;
            radioOperationSegmentate.Text = "Segmentate";
            radioOperationSegmentate.UseVisualStyleBackColor = true;
            radioOperationSegmentate.Click += stateChanged_Click;
            // 
            // radioOperationFillGaps
            // 
            radioOperationFillGaps.AutoSize = true;
            radioOperationFillGaps.Location = new System.Drawing.Point(14, 70);
            radioOperationFillGaps.Name = "radioOperationFillGaps";
            radioOperationFillGaps.Size = new System.Drawing.Size(65, 17);
            radioOperationFillGaps.TabIndex = 2;
            radioOperationFillGaps.Text = "Fill Gaps";
            radioOperationFillGaps.UseVisualStyleBackColor = true;
            radioOperationFillGaps.Click += stateChanged_Click;
            // 
            // groupOperation
            // 
            groupOperation.Controls.Add(radioOperationDetect);
            groupOperation.Controls.Add(radioOperationFillGaps);
            groupOperation.Controls.Add(radioOperationSegmentate);
            groupOperation.Location = new System.Drawing.Point(7, 4);
            groupOperation.Name = "groupOperation";
            groupOperation.Size = new System.Drawing.Size(107, 97);
            groupOperation.TabIndex = 1;
            groupOperation.TabStop = false;
            groupOperation.Text = "Operation";
            // 
            // radioOperationDetect
            // 
            radioOperationDetect.AutoSize = true;
            radioOperationDetect.Checked = true;
            radioOperationDetect.Location = new System.Drawing.Point(14, 20);
            radioOperationDetect.Name = "radioOperationDetect";
            radioOperationDetect.Size = new System.Drawing.Size(91, 17);
            radioOperationDetect.TabIndex = 0;
            radioOperationDetect.TabStop = true;
            radioOperationDetect.Text = "Detect Sound";
            radioOperationDetect.UseVisualStyleBackColor = true;
            radioOperationDetect.Click += stateChanged_Click;
            // 
            // progressBar1
            // 
            progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            progressBar1.Location = new System.Drawing.Point(7, 244);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(899, 23);
            progressBar1.TabIndex = 3;
            // 
            // buttonStart
            // 
            buttonStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonStart.Location = new System.Drawing.Point(915, 244);
            buttonStart.Name = "buttonStart";
            buttonStart.Size = new System.Drawing.Size(89, 23);
            buttonStart.TabIndex = 4;
            buttonStart.Text = "Detect";
            buttonStart.UseVisualStyleBackColor = true;
            buttonStart.Click += buttonStart_Click;
            // 
            // groupInput
            // 
            groupInput.Controls.Add(radioInputAudio);
            groupInput.Controls.Add(radioInputSegments);
            groupInput.Controls.Add(radioInputLayer);
            groupInput.Location = new System.Drawing.Point(120, 4);
            groupInput.Name = "groupInput";
            groupInput.Size = new System.Drawing.Size(97, 97);
            groupInput.TabIndex = 2;
            groupInput.TabStop = false;
            groupInput.Text = "Input";
            // 
            // radioInputAudio
            // 
            radioInputAudio.AutoSize = true;
            radioInputAudio.Checked = true;
            radioInputAudio.Location = new System.Drawing.Point(14, 20);
            radioInputAudio.Name = "radioInputAudio";
            radioInputAudio.Size = new System.Drawing.Size(52, 17);
            radioInputAudio.TabIndex = 0;
            radioInputAudio.TabStop = true;
            radioInputAudio.Text = "Audio";
            radioInputAudio.UseVisualStyleBackColor = true;
            // 
            // radioInputSegments
            // 
            radioInputSegments.AutoSize = true;
            radioInputSegments.Location = new System.Drawing.Point(14, 70);
            radioInputSegments.Name = "radioInputSegments";
            radioInputSegments.Size = new System.Drawing.Size(72, 17);
            radioInputSegments.TabIndex = 2;
            radioInputSegments.Text = "Segments";
            radioInputSegments.UseVisualStyleBackColor = true;
            // 
            // radioInputLayer
            // 
            radioInputLayer.AutoSize = true;
            radioInputLayer.Location = new System.Drawing.Point(14, 45);
            radioInputLayer.Name = "radioInputLayer";
            radioInputLayer.Size = new System.Drawing.Size(51, 17);
            radioInputLayer.TabIndex = 1;
            radioInputLayer.Text = "Layer";
            radioInputLayer.UseVisualStyleBackColor = true;
            // 
            // radioWords
            // 
            radioWords.AutoSize = true;
            radioWords.Location = new System.Drawing.Point(94, 45);
            radioWords.Name = "radioWords";
            radioWords.Size = new System.Drawing.Size(56, 17);
            radioWords.TabIndex = 7;
            radioWords.Text = "Words";
            radioWords.UseVisualStyleBackColor = true;
            // 
            // radioSyllables
            // 
            radioSyllables.AutoSize = true;
            radioSyllables.Location = new System.Drawing.Point(164, 45);
            radioSyllables.Name = "radioSyllables";
            radioSyllables.Size = new System.Drawing.Size(66, 17);
            radioSyllables.TabIndex = 8;
            radioSyllables.Text = "Syllables";
            radioSyllables.UseVisualStyleBackColor = true;
            // 
            // radioPhonemes
            // 
            radioPhonemes.AutoSize = true;
            radioPhonemes.Location = new System.Drawing.Point(246, 45);
            radioPhonemes.Name = "radioPhonemes";
            radioPhonemes.Size = new System.Drawing.Size(75, 17);
            radioPhonemes.TabIndex = 9;
            radioPhonemes.Text = "Phonemes";
            radioPhonemes.UseVisualStyleBackColor = true;
            // 
            // groupOptions
            // 
            groupOptions.Controls.Add(labelSilenceAfter);
            groupOptions.Controls.Add(numericSilenceAfter);
            groupOptions.Controls.Add(labelSoundAfter);
            groupOptions.Controls.Add(numericSoundAfter);
            groupOptions.Controls.Add(labelSoundLevel);
            groupOptions.Controls.Add(numericSoundLevel);
            groupOptions.Controls.Add(radioPhrases);
            groupOptions.Controls.Add(textBoxInsert);
            groupOptions.Controls.Add(radioResize);
            groupOptions.Controls.Add(radioInsert);
            groupOptions.Controls.Add(radioWords);
            groupOptions.Controls.Add(radioPhonemes);
            groupOptions.Controls.Add(radioSyllables);
            groupOptions.Location = new System.Drawing.Point(337, 4);
            groupOptions.Name = "groupOptions";
            groupOptions.Size = new System.Drawing.Size(440, 97);
            groupOptions.TabIndex = 4;
            groupOptions.TabStop = false;
            groupOptions.Text = "Options";
            // 
            // labelSilenceAfter
            // 
            labelSilenceAfter.AutoSize = true;
            labelSilenceAfter.Location = new System.Drawing.Point(293, 22);
            labelSilenceAfter.Name = "labelSilenceAfter";
            labelSilenceAfter.Size = new System.Drawing.Size(67, 13);
            labelSilenceAfter.TabIndex = 4;
            labelSilenceAfter.Text = "Silence After";
            // 
            // numericSilenceAfter
            // 
            numericSilenceAfter.DecimalPlaces = 2;
            numericSilenceAfter.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            numericSilenceAfter.Location = new System.Drawing.Point(363, 20);
            numericSilenceAfter.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            numericSilenceAfter.Name = "numericSilenceAfter";
            numericSilenceAfter.Size = new System.Drawing.Size(67, 20);
            numericSilenceAfter.TabIndex = 5;
            numericSilenceAfter.Value = new decimal(new int[] { 6, 0, 0, 65536 });
            // 
            // labelSoundAfter
            // 
            labelSoundAfter.AutoSize = true;
            labelSoundAfter.Location = new System.Drawing.Point(151, 21);
            labelSoundAfter.Name = "labelSoundAfter";
            labelSoundAfter.Size = new System.Drawing.Size(63, 13);
            labelSoundAfter.TabIndex = 2;
            labelSoundAfter.Text = "Sound After";
            // 
            // numericSoundAfter
            // 
            numericSoundAfter.DecimalPlaces = 2;
            numericSoundAfter.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            numericSoundAfter.Location = new System.Drawing.Point(220, 19);
            numericSoundAfter.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            numericSoundAfter.Name = "numericSoundAfter";
            numericSoundAfter.Size = new System.Drawing.Size(67, 20);
            numericSoundAfter.TabIndex = 3;
            numericSoundAfter.Value = new decimal(new int[] { 3, 0, 0, 65536 });
            // 
            // labelSoundLevel
            // 
            labelSoundLevel.AutoSize = true;
            labelSoundLevel.Location = new System.Drawing.Point(14, 21);
            labelSoundLevel.Name = "labelSoundLevel";
            labelSoundLevel.Size = new System.Drawing.Size(67, 13);
            labelSoundLevel.TabIndex = 0;
            labelSoundLevel.Text = "Sound Level";
            // 
            // numericSoundLevel
            // 
            numericSoundLevel.DecimalPlaces = 2;
            numericSoundLevel.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            numericSoundLevel.Location = new System.Drawing.Point(87, 19);
            numericSoundLevel.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            numericSoundLevel.Name = "numericSoundLevel";
            numericSoundLevel.Size = new System.Drawing.Size(58, 20);
            numericSoundLevel.TabIndex = 1;
            numericSoundLevel.Value = new decimal(new int[] { 2, 0, 0, 131072 });
            // 
            // radioPhrases
            // 
            radioPhrases.AutoSize = true;
            radioPhrases.Checked = true;
            radioPhrases.Location = new System.Drawing.Point(16, 45);
            radioPhrases.Name = "radioPhrases";
            radioPhrases.Size = new System.Drawing.Size(63, 17);
            radioPhrases.TabIndex = 6;
            radioPhrases.TabStop = true;
            radioPhrases.Text = "Phrases";
            radioPhrases.UseVisualStyleBackColor = true;
            // 
            // textBoxInsert
            // 
            textBoxInsert.Enabled = false;
            textBoxInsert.Location = new System.Drawing.Point(164, 67);
            textBoxInsert.Name = "textBoxInsert";
            textBoxInsert.Size = new System.Drawing.Size(89, 20);
            textBoxInsert.TabIndex = 12;
            textBoxInsert.Text = "#$p";
            // 
            // radioResize
            // 
            radioResize.AutoSize = true;
            radioResize.Enabled = false;
            radioResize.Location = new System.Drawing.Point(16, 70);
            radioResize.Name = "radioResize";
            radioResize.Size = new System.Drawing.Size(57, 17);
            radioResize.TabIndex = 10;
            radioResize.Text = "Resize";
            radioResize.UseVisualStyleBackColor = true;
            radioResize.Click += stateChanged_Click;
            // 
            // radioInsert
            // 
            radioInsert.AutoSize = true;
            radioInsert.Enabled = false;
            radioInsert.Location = new System.Drawing.Point(94, 69);
            radioInsert.Name = "radioInsert";
            radioInsert.Size = new System.Drawing.Size(51, 17);
            radioInsert.TabIndex = 11;
            radioInsert.Text = "Insert";
            radioInsert.UseVisualStyleBackColor = true;
            radioInsert.Click += stateChanged_Click;
            // 
            // groupSegmentationModule
            // 
            groupSegmentationModule.Controls.Add(checkShowConsoleWindow);
            groupSegmentationModule.Controls.Add(buttonReloadModules);
            groupSegmentationModule.Controls.Add(buttonAnnotationModuleFolder);
            groupSegmentationModule.Controls.Add(comboSegmentationModule);
            groupSegmentationModule.Location = new System.Drawing.Point(7, 107);
            groupSegmentationModule.Name = "groupSegmentationModule";
            groupSegmentationModule.Size = new System.Drawing.Size(770, 72);
            groupSegmentationModule.TabIndex = 0;
            groupSegmentationModule.TabStop = false;
            groupSegmentationModule.Text = "Segmentation Module";
            // 
            // checkShowConsoleWindow
            // 
            checkShowConsoleWindow.AutoSize = true;
            checkShowConsoleWindow.Location = new System.Drawing.Point(14, 47);
            checkShowConsoleWindow.Name = "checkShowConsoleWindow";
            checkShowConsoleWindow.Size = new System.Drawing.Size(136, 17);
            checkShowConsoleWindow.TabIndex = 3;
            checkShowConsoleWindow.Text = "Show Console Window";
            checkShowConsoleWindow.UseVisualStyleBackColor = true;
            // 
            // buttonReloadModules
            // 
            buttonReloadModules.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonReloadModules.Location = new System.Drawing.Point(607, 18);
            buttonReloadModules.Name = "buttonReloadModules";
            buttonReloadModules.Size = new System.Drawing.Size(57, 23);
            buttonReloadModules.TabIndex = 1;
            buttonReloadModules.Text = "Refresh";
            buttonReloadModules.UseVisualStyleBackColor = true;
            buttonReloadModules.Click += buttonReloadModules_Click;
            // 
            // buttonAnnotationModuleFolder
            // 
            buttonAnnotationModuleFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonAnnotationModuleFolder.Location = new System.Drawing.Point(670, 18);
            buttonAnnotationModuleFolder.Name = "buttonAnnotationModuleFolder";
            buttonAnnotationModuleFolder.Size = new System.Drawing.Size(75, 23);
            buttonAnnotationModuleFolder.TabIndex = 2;
            buttonAnnotationModuleFolder.Text = "Open Folder";
            buttonAnnotationModuleFolder.UseVisualStyleBackColor = true;
            buttonAnnotationModuleFolder.Click += buttonAnnotationModuleFolder_Click;
            // 
            // comboSegmentationModule
            // 
            comboSegmentationModule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            comboSegmentationModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboSegmentationModule.FormattingEnabled = true;
            comboSegmentationModule.Location = new System.Drawing.Point(14, 19);
            comboSegmentationModule.Name = "comboSegmentationModule";
            comboSegmentationModule.Size = new System.Drawing.Size(587, 21);
            comboSegmentationModule.TabIndex = 0;
            comboSegmentationModule.SelectedIndexChanged += comboSegmentationModule_SelectedIndexChanged;
            // 
            // buttonStop
            // 
            buttonStop.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonStop.Enabled = false;
            buttonStop.Location = new System.Drawing.Point(1010, 244);
            buttonStop.Name = "buttonStop";
            buttonStop.Size = new System.Drawing.Size(70, 23);
            buttonStop.TabIndex = 5;
            buttonStop.Text = "Stop";
            buttonStop.UseVisualStyleBackColor = true;
            buttonStop.Click += buttonStop_Click;
            // 
            // groupOutput
            // 
            groupOutput.Controls.Add(radioOutputInsert);
            groupOutput.Controls.Add(radioOutputOverwrite);
            groupOutput.Controls.Add(radioOutputNewLayer);
            groupOutput.Location = new System.Drawing.Point(223, 4);
            groupOutput.Name = "groupOutput";
            groupOutput.Size = new System.Drawing.Size(108, 97);
            groupOutput.TabIndex = 3;
            groupOutput.TabStop = false;
            groupOutput.Text = "Output";
            // 
            // radioOutputInsert
            // 
            radioOutputInsert.AutoSize = true;
            radioOutputInsert.Checked = true;
            radioOutputInsert.Location = new System.Drawing.Point(14, 20);
            radioOutputInsert.Name = "radioOutputInsert";
            radioOutputInsert.Size = new System.Drawing.Size(51, 17);
            radioOutputInsert.TabIndex = 0;
            radioOutputInsert.TabStop = true;
            radioOutputInsert.Text = "Insert";
            radioOutputInsert.UseVisualStyleBackColor = true;
            // 
            // radioOutputOverwrite
            // 
            radioOutputOverwrite.AutoSize = true;
            radioOutputOverwrite.Location = new System.Drawing.Point(14, 70);
            radioOutputOverwrite.Name = "radioOutputOverwrite";
            radioOutputOverwrite.Size = new System.Drawing.Size(70, 17);
            radioOutputOverwrite.TabIndex = 2;
            radioOutputOverwrite.Text = "Overwrite";
            radioOutputOverwrite.UseVisualStyleBackColor = true;
            // 
            // radioOutputNewLayer
            // 
            radioOutputNewLayer.AutoSize = true;
            radioOutputNewLayer.Location = new System.Drawing.Point(14, 45);
            radioOutputNewLayer.Name = "radioOutputNewLayer";
            radioOutputNewLayer.Size = new System.Drawing.Size(76, 17);
            radioOutputNewLayer.TabIndex = 1;
            radioOutputNewLayer.Text = "New Layer";
            radioOutputNewLayer.UseVisualStyleBackColor = true;
            // 
            // groupSegmentationParams
            // 
            groupSegmentationParams.Controls.Add(param3);
            groupSegmentationParams.Controls.Add(labelParam3);
            groupSegmentationParams.Controls.Add(param2);
            groupSegmentationParams.Controls.Add(labelParam2);
            groupSegmentationParams.Controls.Add(param1);
            groupSegmentationParams.Controls.Add(labelParam1);
            groupSegmentationParams.Location = new System.Drawing.Point(7, 185);
            groupSegmentationParams.Name = "groupSegmentationParams";
            groupSegmentationParams.Size = new System.Drawing.Size(770, 51);
            groupSegmentationParams.TabIndex = 2;
            groupSegmentationParams.TabStop = false;
            groupSegmentationParams.Text = "Segmentation Module Custom Parameters";
            // 
            // param3
            // 
            param3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            param3.FormattingEnabled = true;
            param3.Location = new System.Drawing.Point(585, 20);
            param3.Name = "param3";
            param3.Size = new System.Drawing.Size(175, 21);
            param3.TabIndex = 5;
            param3.SelectedIndexChanged += param3_SelectedIndexChanged;
            // 
            // labelParam3
            // 
            labelParam3.AutoSize = true;
            labelParam3.Location = new System.Drawing.Point(515, 23);
            labelParam3.Name = "labelParam3";
            labelParam3.Size = new System.Drawing.Size(64, 13);
            labelParam3.TabIndex = 4;
            labelParam3.Text = "Parameter 3";
            // 
            // param2
            // 
            param2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            param2.FormattingEnabled = true;
            param2.Location = new System.Drawing.Point(326, 20);
            param2.Name = "param2";
            param2.Size = new System.Drawing.Size(172, 21);
            param2.TabIndex = 3;
            param2.SelectedIndexChanged += param2_SelectedIndexChanged;
            // 
            // labelParam2
            // 
            labelParam2.AutoSize = true;
            labelParam2.Location = new System.Drawing.Point(256, 23);
            labelParam2.Name = "labelParam2";
            labelParam2.Size = new System.Drawing.Size(64, 13);
            labelParam2.TabIndex = 2;
            labelParam2.Text = "Parameter 2";
            // 
            // param1
            // 
            param1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            param1.FormattingEnabled = true;
            param1.Location = new System.Drawing.Point(81, 20);
            param1.Name = "param1";
            param1.Size = new System.Drawing.Size(162, 21);
            param1.TabIndex = 1;
            param1.SelectedIndexChanged += param1_SelectedIndexChanged;
            // 
            // labelParam1
            // 
            labelParam1.AutoSize = true;
            labelParam1.Location = new System.Drawing.Point(11, 23);
            labelParam1.Name = "labelParam1";
            labelParam1.Size = new System.Drawing.Size(64, 13);
            labelParam1.TabIndex = 0;
            labelParam1.Text = "Parameter 1";
            // 
            // groupLogs
            // 
            groupLogs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupLogs.Controls.Add(textBoxLogs);
            groupLogs.Location = new System.Drawing.Point(787, 4);
            groupLogs.Name = "groupLogs";
            groupLogs.Size = new System.Drawing.Size(293, 232);
            groupLogs.TabIndex = 6;
            groupLogs.TabStop = false;
            groupLogs.Text = "Logs && Errors";
            // 
            // textBoxLogs
            // 
            textBoxLogs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textBoxLogs.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            textBoxLogs.Font = new System.Drawing.Font("Consolas", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            textBoxLogs.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            textBoxLogs.HideSelection = false;
            textBoxLogs.Location = new System.Drawing.Point(9, 19);
            textBoxLogs.Multiline = true;
            textBoxLogs.Name = "textBoxLogs";
            textBoxLogs.ReadOnly = true;
            textBoxLogs.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textBoxLogs.Size = new System.Drawing.Size(277, 203);
            textBoxLogs.TabIndex = 0;
            textBoxLogs.WordWrap = false;
            // 
            // AutoSegmentationProperties
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(groupLogs);
            Controls.Add(groupSegmentationParams);
            Controls.Add(groupOutput);
            Controls.Add(buttonStop);
            Controls.Add(groupSegmentationModule);
            Controls.Add(groupInput);
            Controls.Add(groupOptions);
            Controls.Add(buttonStart);
            Controls.Add(progressBar1);
            Controls.Add(groupOperation);
            Name = "AutoSegmentationProperties";
            Size = new System.Drawing.Size(1088, 274);
            Load += AutoSegmentationProperties_Load;
            groupOperation.ResumeLayout(false);
            groupOperation.PerformLayout();
            groupInput.ResumeLayout(false);
            groupInput.PerformLayout();
            groupOptions.ResumeLayout(false);
            groupOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericSilenceAfter).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericSoundAfter).EndInit();
            ((System.ComponentModel.ISupportInitialize)numericSoundLevel).EndInit();
            groupSegmentationModule.ResumeLayout(false);
            groupSegmentationModule.PerformLayout();
            groupOutput.ResumeLayout(false);
            groupOutput.PerformLayout();
            groupSegmentationParams.ResumeLayout(false);
            groupSegmentationParams.PerformLayout();
            groupLogs.ResumeLayout(false);
            groupLogs.PerformLayout();
            ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.RadioButton radioOperationSegmentate;
      private System.Windows.Forms.RadioButton radioOperationFillGaps;
      private System.Windows.Forms.GroupBox groupOperation;
      private System.Windows.Forms.ProgressBar progressBar1;
      private System.Windows.Forms.Button buttonStart;
      private System.Windows.Forms.GroupBox groupInput;
      private System.Windows.Forms.RadioButton radioPhonemes;
      private System.Windows.Forms.RadioButton radioSyllables;
      private System.Windows.Forms.RadioButton radioWords;
      private System.Windows.Forms.RadioButton radioInputSegments;
      private System.Windows.Forms.RadioButton radioInputLayer;
      private System.Windows.Forms.GroupBox groupOptions;
      private System.Windows.Forms.RadioButton radioResize;
      private System.Windows.Forms.RadioButton radioInsert;
      private System.Windows.Forms.TextBox textBoxInsert;
      private System.Windows.Forms.GroupBox groupSegmentationModule;
      private System.Windows.Forms.Button buttonAnnotationModuleFolder;
      private System.Windows.Forms.ComboBox comboSegmentationModule;
      private System.Windows.Forms.Button buttonReloadModules;
      private System.Windows.Forms.CheckBox checkShowConsoleWindow;
      private System.Windows.Forms.Button buttonStop;
      private System.Windows.Forms.RadioButton radioOperationDetect;
      private System.Windows.Forms.RadioButton radioInputAudio;
      private System.Windows.Forms.RadioButton radioPhrases;
      private System.Windows.Forms.GroupBox groupOutput;
      private System.Windows.Forms.RadioButton radioOutputOverwrite;
      private System.Windows.Forms.RadioButton radioOutputNewLayer;
      private System.Windows.Forms.Label labelSilenceAfter;
      private System.Windows.Forms.NumericUpDown numericSilenceAfter;
      private System.Windows.Forms.Label labelSoundAfter;
      private System.Windows.Forms.NumericUpDown numericSoundAfter;
      private System.Windows.Forms.Label labelSoundLevel;
      private System.Windows.Forms.NumericUpDown numericSoundLevel;
      private System.Windows.Forms.RadioButton radioOutputInsert;
      private System.Windows.Forms.GroupBox groupSegmentationParams;
      private System.Windows.Forms.ComboBox param3;
      private System.Windows.Forms.Label labelParam3;
      private System.Windows.Forms.ComboBox param2;
      private System.Windows.Forms.Label labelParam2;
      private System.Windows.Forms.ComboBox param1;
      private System.Windows.Forms.Label labelParam1;
      private System.Windows.Forms.GroupBox groupLogs;
      private System.Windows.Forms.TextBox textBoxLogs;
   }
}
