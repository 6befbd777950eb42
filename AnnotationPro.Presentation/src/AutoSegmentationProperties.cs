/*
 * Builds the automatic segmentation panel: it offers three operations (detect sound, segmentate
 * with an external module, fill gaps) and enables only the inputs, outputs and options that fit
 * the chosen one. Every operation-radio click and every module load goes through RefreshState,
 * which first disables all optional controls and then turns on those the checked operation needs.
 * The Start button sends the work to DetectSound, Segmentate or FillGaps, each of which calls into
 * the Synchronizer. Module choice is saved in Options, loaded through AutoSegmentationServer, and
 * its custom parameters are shown in three combo boxes whose selections are written back into the
 * module object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Shared;

namespace AnnotationPro.Presentation
{
   public partial class AutoSegmentationProperties : UserControl
   {
      /// <summary>
      /// Must be set before any operation is started, since DetectSound, Segmentate and FillGaps
      /// all dereference it without a null check.
      /// </summary>
      public Synchronizer Synchronizer { get; set; }
      /// <summary>
      /// Stays null until LoadModule finds a folder for the chosen name; a failed lookup keeps the
      /// previous module.
      /// </summary>
      public SegmentationModuleObject SegmentationModule { get; private set; }

      /// <summary>
      /// Backing field for IsRunning; only the setter below changes it, so the button states stay
      /// in step with it.
      /// </summary>
      bool isRunning = false;

      AutoSegmentationServer segmentationServer = new AutoSegmentationServer();

      /// <summary>
      /// Replaced at the start of each Segmentate run, so Stop cancels only the run in progress and
      /// never carries a cancelled token into the next run.
      /// </summary>
      CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
      /// <summary>
      /// Also replaced per run, so handlers attached for an earlier run are not called again.
      /// </summary>
      Progress<SegmentateProgressModel> progress = new Progress<SegmentateProgressModel>();

      public AutoSegmentationProperties()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Order matters: the combo must be filled before the saved module name can be selected in
      /// it, and RefreshState runs last so the panel matches the operation checked in the designer
      /// (Detect Sound).
      /// </summary>
      private void AutoSegmentationProperties_Load(object sender, EventArgs e)
      {
         LoadModules();

         var moduleName = Options.Instance.CurrentSegmentationModuleName;

         comboSegmentationModule.SelectedItem = moduleName;

         // Called directly as well because setting SelectedItem raises SelectedIndexChanged only
         // if the selection actually changes.
         LoadModule(moduleName);

         RefreshState();
      }

      /// <summary>
      /// Rebuilds the module list while keeping the current choice by name; if the chosen folder
      /// has gone, nothing ends up selected.
      /// </summary>
      void LoadModules()
      {
         var selectedModuleName = comboSegmentationModule.SelectedItem as string;

         comboSegmentationModule.Items.Clear();

         var moduleNames = AutoSegmentationServer.LoadSegmentationModuleNames();

         foreach (var moduleName in moduleNames)
         {
            comboSegmentationModule.Items.Add(moduleName);
         }

         comboSegmentationModule.SelectedItem = selectedModuleName;
      }

      private void stateChanged_Click(object sender, EventArgs e)
      {
         RefreshState();
      }

      /// <summary>
      /// Disables every optional control and clears the parameter combos first, then enables only
      /// what the checked operation needs; this reset is why switching operations never leaves
      /// stale options enabled.
      /// </summary>
      private void RefreshState()
      {
         labelSoundLevel.Enabled = false;
         labelSoundAfter.Enabled = false;
         labelSilenceAfter.Enabled = false;
         numericSoundLevel.Enabled = false;
         numericSoundAfter.Enabled = false;
         numericSilenceAfter.Enabled = false;

         radioPhrases.Enabled = false;
         radioWords.Enabled = false;
         radioSyllables.Enabled = false;
         radioPhonemes.Enabled = false;

         radioInputAudio.Enabled = false;
         radioInputLayer.Enabled = false;
         radioInputSegments.Enabled = false;

         radioOutputInsert.Enabled = false;
         radioOutputNewLayer.Enabled = false;
         radioOutputOverwrite.Enabled = false;

         groupSegmentationModule.Enabled = false;
         groupSegmentationParams.Enabled = false;

         radioInsert.Enabled = false;
         radioResize.Enabled = false;
         textBoxInsert.Enabled = false;

         labelParam1.Enabled = false;
         labelParam1.Text = "Parameter1";
         param1.Enabled = false;
         param1.Items.Clear();

         labelParam2.Enabled = false;
         labelParam2.Text = "Parameter2";
         param2.Enabled = false;
         param2.Items.Clear();

         labelParam3.Enabled = false;
         labelParam3.Text = "Parameter3";
         param3.Enabled = false;
         param3.Items.Clear();

         if (radioOperationDetect.Checked)
         {
            buttonStart.Text = "Detect";

            radioInputAudio.Enabled = true;
            radioInputAudio.Checked = true;

            radioOutputNewLayer.Enabled = true;
            radioOutputNewLayer.Checked = true;
            radioOutputInsert.Enabled = true;

            labelSoundLevel.Enabled = true;
            labelSoundAfter.Enabled = true;
            labelSilenceAfter.Enabled = true;
            numericSoundLevel.Enabled = true;
            numericSoundAfter.Enabled = true;
            numericSilenceAfter.Enabled = true;
         }
         else if (radioOperationSegmentate.Checked)
         {
            buttonStart.Text = "Segmentate";

            groupSegmentationModule.Enabled = true;
            groupSegmentationParams.Enabled = true;

            // With no module loaded, none of the mode radios is enabled, so CheckOneOf below
            // changes nothing.
            if (SegmentationModule != null)
            {
               radioPhrases.Enabled = SegmentationModule.SupportsMode(SegmentationMode.Phrases);
               radioWords.Enabled = SegmentationModule.SupportsMode(SegmentationMode.Words);
               radioSyllables.Enabled = SegmentationModule.SupportsMode(SegmentationMode.Syllables);
               radioPhonemes.Enabled = SegmentationModule.SupportsMode(SegmentationMode.Phonemes);

               if (SegmentationModule.Param1 != null)
               {
                  LoadParamValues(SegmentationModule.Param1, param1, labelParam1);
               }
               if (SegmentationModule.Param2 != null)
               {
                  LoadParamValues(SegmentationModule.Param2, param2, labelParam2);
               }
               if (SegmentationModule.Param3 != null)
               {
                  LoadParamValues(SegmentationModule.Param3, param3, labelParam3);
               }
            }

            radioInputLayer.Enabled = true;
            radioInputSegments.Enabled = true;
            radioInputSegments.Checked = true;

            radioOutputOverwrite.Enabled = true;
            radioOutputOverwrite.Checked = true;

            // Picks a default mode the module supports, preferring Phrases, then Words, Syllables,
            // Phonemes in that order.
            CheckOneOf(new List<RadioButton>() { radioPhrases, radioWords, radioSyllables, radioPhonemes });
         }
         else if (radioOperationFillGaps.Checked)
         {
            buttonStart.Text = "Fill Gaps";

            // Keeps an existing Resize/Insert choice when the panel is refreshed, and only
            // defaults to Resize when neither is checked.
            if (!radioResize.Checked && !radioInsert.Checked)
            {
               radioResize.Checked = true;
            }

            radioInputLayer.Enabled = true;
            radioInputSegments.Enabled = true;
            radioInputSegments.Checked = true;

            radioOutputOverwrite.Enabled = true;
            radioOutputOverwrite.Checked = true;

            radioInsert.Enabled = radioOperationFillGaps.Checked;
            radioResize.Enabled = radioOperationFillGaps.Checked;
            // The replacement text is editable only in Insert mode.
            textBoxInsert.Enabled = radioOperationFillGaps.Checked && radioInsert.Checked;
         }
      }

      /// <summary>
      /// Fills a combo with the parameter's value names in the same order as Values, so a combo
      /// index is also an index into Values; selecting index 0 raises SelectedIndexChanged, which
      /// stores the first value in the module at once.
      /// </summary>
      void LoadParamValues(SegmentationParam segmentationParam, ComboBox param, Label label)
      {
         label.Enabled = true;
         param.Enabled = true;
         label.Text = segmentationParam.Name;
         param.Items.Clear();

         foreach (SegmentatoionParamValue value in segmentationParam.Values)
         {
            param.Items.Add(value.Name);
         }

         if (param.Items.Count > 0)
         {
            param.SelectedIndex = 0;
         }
      }

      /// <summary>
      /// Checks the first enabled radio in list order; if none is enabled, the current checked
      /// states are left untouched.
      /// </summary>
      void CheckOneOf(List<RadioButton> controls)
      {
         var enabledRadio = controls.FirstOrDefault(c => c.Enabled);

         if (enabledRadio != null)
         {
            enabledRadio.Checked = true;
         }
      }

      public bool IsRunning
      {
         get { return isRunning; }
         // Resets the progress bar and swaps the Start/Stop enabled states; when a run ends it
         // also restores the Stop caption that buttonStop_Click changed to "Stopping...".
         private set
         {
            this.progressBar1.Value = 0;
            this.isRunning = value;
            this.buttonStop.Enabled = value;
            this.buttonStart.Enabled = !value;

            if (!isRunning)
            {
               buttonStop.Text = "Stop";
            }
         }
      }

      private void buttonStart_Click(object sender, EventArgs e)
      {
         if (radioOperationDetect.Checked)
         {
            DetectSound();
         }
         else if (radioOperationSegmentate.Checked)
         {
            Segmentate();
         }
         else if (radioOperationFillGaps.Checked)
         {
            FillGaps();
         }
      }

      void DetectSound()
      {
         this.Cursor = Cursors.WaitCursor;

         // Passes the three numeric settings as floats (defaults 0.02, 0.3 and 0.6) together with
         // the chosen output mode.
         this.Synchronizer.DataServer.DetectSound((float)numericSoundLevel.Value, (float)numericSoundAfter.Value, (float)numericSilenceAfter.Value, this.SelectedOutput);

         this.Cursor = Cursors.Default;
      }

      /// <summary>
      /// Falls back to Overwrite when no output radio is checked.
      /// </summary>
      SegmentationOutput SelectedOutput
      {
         get
         {
            if (this.radioOutputInsert.Checked)
            {
               return SegmentationOutput.Insert;
            }
            else if (this.radioOutputNewLayer.Checked)
            {
               return SegmentationOutput.NewLayer;
            }
            else if (this.radioOutputOverwrite.Checked)
            {
               return SegmentationOutput.Overwrite;
            }

            return SegmentationOutput.Overwrite;
         }
      }

      void Segmentate()
      {
         // Without a module there is nothing to run, so the user is told and no state changes.
         if (SegmentationModule == null)
         {
            Utils.Info("Select segmentation module first.");
            return;
         }

         SegmentationModule.ShowConsoleWindow = checkShowConsoleWindow.Checked;

         cancellationTokenSource = new CancellationTokenSource();

         this.Cursor = Cursors.WaitCursor;

         IsRunning = true;

         textBoxLogs.Text = string.Empty;

         progress = new Progress<SegmentateProgressModel>();

         // Progress<T> raises this event through the synchronization context captured when it was
         // created here, which lets the handler update controls directly. One message may carry
         // progress, output and an error at the same time, so each flag is checked separately.
         progress.ProgressChanged += (s, e) =>
         {
            if (e.IsProgress)
            {
               // Segment numbers are zero-based: segment 4 of 10 shows as Value 5 with Maximum 10.
               progressBar1.Value = e.CurrentSegment + 1;
               progressBar1.Maximum = e.TotalSegments;
               progressBar1.Refresh();
            }

            if (e.IsOutput)
            {
               textBoxLogs.AppendText(e.Output + Environment.NewLine);
            }

            if (e.IsError)
            {
               textBoxLogs.AppendText("ERROR: " + e.Error + Environment.NewLine);
            }
         };

         this.Synchronizer.AnnotationLayers.Segmentate(this.SegmentationModule, radioInputSegments.Checked, this.GetSelectedSegmentationMode(), progress, cancellationTokenSource.Token);

         // Runs as soon as the Segmentate call returns, which re-enables Start and disables Stop.
         IsRunning = false;

         this.Cursor = Cursors.Default;
      }

      /// <summary>
      /// Returns Other when no mode radio is checked; the checks run from the finest mode
      /// (Phonemes) to the coarsest (Phrases).
      /// </summary>
      SegmentationMode GetSelectedSegmentationMode()
      {
         var segmentationMode = SegmentationMode.Other;

         if (radioPhonemes.Checked)
         {
            segmentationMode = SegmentationMode.Phonemes;
         }
         else if (radioSyllables.Checked)
         {
            segmentationMode = SegmentationMode.Syllables;
         }
         else if (radioWords.Checked)
         {
            segmentationMode = SegmentationMode.Words;
         }
         else if (radioPhrases.Checked)
         {
            segmentationMode = SegmentationMode.Phrases;
         }

         return segmentationMode;
      }

      void FillGaps()
      {
         this.Cursor = Cursors.WaitCursor;

         var isResize = radioResize.Checked;
         var isInsert = radioInsert.Checked;
         var isSegments = radioInputSegments.Checked;

         if (isResize)
         {
            // With Layer input, every segment on the layer is selected first, so the resize acts
            // on the whole layer instead of on the current selection.
            if (radioInputLayer.Checked)
            {
               this.Synchronizer.AnnotationLayers.SelectAllSegmentsOnLayer();
            }

            this.Synchronizer.AnnotationLayers.AutoResizeSegments();
         }
         else if (isInsert)
         {
            // The text from the box (default "#$p") is handed over together with whether Segments
            // input is chosen.
            this.Synchronizer.AnnotationLayers.FillGaps(this.textBoxInsert.Text, isSegments);
         }

         this.Cursor = Cursors.Default;
      }


      private void buttonAnnotationModuleFolder_Click(object sender, EventArgs e)
      {
         Process.Start(Utils.SegmentationModulesPath);
      }

      /// <summary>
      /// Saves the choice in Options before loading it, so the next Load restores the same module.
      /// </summary>
      private void comboSegmentationModule_SelectedIndexChanged(object sender, EventArgs e)
      {
         var moduleName = comboSegmentationModule.SelectedItem as string;
         Options.Instance.CurrentSegmentationModuleName = moduleName;
         LoadModule(moduleName);
      }

      /// <summary>
      /// Ignores an empty name or a name without a folder under the modules path; either way
      /// SegmentationModule and the panel stay as they were.
      /// </summary>
      void LoadModule(string moduleName)
      {
         if (string.IsNullOrEmpty(moduleName))
         {
            return;
         }

         var exists = Directory.Exists(Path.Combine(Utils.SegmentationModulesPath, moduleName));

         if (!exists)
         {
            return;
         }

         this.SegmentationModule = this.segmentationServer.LoadModule(moduleName);

         RefreshState();
      }

      /// <summary>
      /// Writes a sample module definition with placeholder metadata and four supported modes into
      /// a folder named after moduleName.
      /// </summary>
      void CreateModuleTemplate(string moduleName)
      {
         var templatePath = Path.Combine(Utils.SegmentationModulesPath, moduleName);

         var moduleInfo = new SegmentationModuleObject()
         {
            Name = "Example Name",
            Language = "English",
            Description = "Example segmentation module template. Created by Annotation Pro. Supported segmentation modes: words, syllables, phones, other.",
            WordsExecuteCommand = "example-app.exe",
            SupportedModes =
            {
               SegmentationMode.Words,
               SegmentationMode.Syllables,
               SegmentationMode.Phonemes,
               SegmentationMode.Other,
            }
         };

         moduleInfo.Save(templatePath);
      }

      private void buttonReloadModules_Click(object sender, EventArgs e)
      {
         LoadModules();
      }

      private void buttonCreateTemplate_Click(object sender, EventArgs e)
      {
         this.CreateModuleTemplate("Example Module");

         Process.Start(Path.Combine(Utils.SegmentationModulesPath, "Example Module"));
      }

      /// <summary>
      /// Disables itself so cancellation is requested only once; the caption is reset when
      /// IsRunning goes back to false.
      /// </summary>
      private void buttonStop_Click(object sender, EventArgs e)
      {
         buttonStop.Enabled = false;
         buttonStop.Text = "Stopping...";

         if (this.cancellationTokenSource != null)
         {
            this.cancellationTokenSource.Cancel();
         }
      }

      /// <summary>
      /// The combo index maps straight to Param1.Values because LoadParamValues added the names in
      /// that same order; the other two handlers work the same way for Param2 and Param3.
      /// </summary>
      private void param1_SelectedIndexChanged(object sender, EventArgs e)
      {
         this.SegmentationModule.Param1.Value = this.SegmentationModule.Param1.Values[param1.SelectedIndex].Value;
      }

      private void param2_SelectedIndexChanged(object sender, EventArgs e)
      {
         this.SegmentationModule.Param2.Value = this.SegmentationModule.Param2.Values[param2.SelectedIndex].Value;
      }

      private void param3_SelectedIndexChanged(object sender, EventArgs e)
      {
         this.SegmentationModule.Param3.Value = this.SegmentationModule.Param3.Values[param3.SelectedIndex].Value;
      }
   }
}
