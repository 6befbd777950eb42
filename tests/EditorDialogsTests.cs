/*
 * Tests the editor's and workspace panel's dialogs while they are open modally. Before each call
 * that opens a dialog, a test schedules a WinForms timer. The timer ticks inside that dialog's
 * modal loop, finds the form, fills in its controls and presses its buttons, so the call returns
 * and the test can check the editor's state. Each test instance builds its own shown form, an
 * editor with a new annotation and audio, and a unique temporary folder, and Dispose removes them.
 * Tests that change the shared Options.Instance put the old values back in finally blocks, so
 * later tests see the defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Presentation;
using AnnotationPro.Shared;
using Xunit;
using static AnnotationPro.Tests.Ui;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// The editor's and the workspace panel's dialogs, driven through their own controls while
    /// the program shows them modally.
    /// </summary>
    public class EditorDialogsTests : IDisposable
    {
        /// <summary>
        /// Hosts the editor so its controls get real handles. It is disposed only after the editor
        /// is closed.
        /// </summary>
        private readonly Form form;
        private readonly AnnotationEditor editor;
        /// <summary>
        /// Holds every timer WhenShown creates. A timer whose dialog never opens keeps ticking, so
        /// Dispose must dispose all of them.
        /// </summary>
        private readonly List<Timer> timers = new List<Timer>();
        /// <summary>
        /// The Guid makes a separate folder for each test instance. Files the tests save, including
        /// the "copy" subfolder, go here.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ap-editor-dialogs-" + Guid.NewGuid());

        /// <summary>
        /// The editor in a window with a new annotation and audio, as FormApp.New makes them.
        /// </summary>
        public EditorDialogsTests()
        {
            // Placed at the screen's corner: Mono cascades new windows, and a window reaching past
            // the screen's edge makes Xvfb refuse the audio screenshot's capture.
            form = new Form { StartPosition = FormStartPosition.Manual, ClientSize = new Size(1000, 700) };
            editor = new AnnotationEditor { Dock = DockStyle.Fill };
            form.Controls.Add(editor);
            form.Show();
            Assert.True(editor.NewAnnotation());
            // The fresh editor's blank audio is 30 s at 44100 Hz, which
            // EditorShowsWithANewAnnotationAndAudio checks as 1,323,000 samples.
            Assert.True(editor.NewAudio());
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Timers are disposed before the editor closes, so a pending tick cannot run an action
            // against a closing editor.
            timers.ForEach(timer => timer.Dispose());
            editor.Close();
            form.Dispose();
            // Deletes recursively, which removes nested folders such as "copy" along with the
            // saved files.
            Directory.Delete(dir, true);
        }

        private Annotation Annotation => editor.Synchronizer.DataServer.Annotation;

        /// <summary>
        /// Runs the action on the first visible form of type T once one opens (inside the modal
        /// loop of whatever shows it).
        /// </summary>
        private void WhenShown<T>(Action<T> action, Func<T, bool> which = null) where T : Form
        {
            // A WinForms timer ticks from the message loop on this thread. The modal loop of the
            // dialog being waited for pumps that loop, so the tick can reach the dialog at 50 ms
            // intervals.
            var timer = new Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                // Application.OpenForms also holds the test's own visible form. When T is plain
                // Form, `which` must narrow the search, as the file-dialog and message-box helpers
                // do by type name.
                T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (shown == null)
                    return;
                // The timer stops before the action runs. An action that presses a button can open
                // another modal dialog, and without the stop a later tick could find and drive the
                // same dialog again.
                timer.Stop();
                action(shown);
            };
            timer.Start();
        }

        /// <summary>
        /// Types a path into the (managed, under Mono) open- or save-file dialog and presses Open
        /// or Save.
        /// </summary>
        private void WhenFileDialogShown(string fileName)
        {
            WhenShown<Form>(dialog =>
            {
                // Mono's managed file dialog is matched by its type name "DialogForm". The
                // file-name box is the one ComboBox of exactly that type with DropDown style, and
                // Single throws if none or several match.
                All(dialog).OfType<ComboBox>().Single(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                All(dialog).OfType<Button>().First(button => button.Text == "Open" || button.Text == "Save").PerformClick();
            }, dialog => dialog.GetType().Name == "DialogForm");
        }

        /// <summary>
        /// Presses the button with this text in the next message box.
        /// </summary>
        private void WhenMessageShown(string button)
        {
            // Mono's message box is found by its type name "MessageBoxForm" and answered by the
            // button with the given text.
            WhenShown<Form>(box => All(box).OfType<Button>().First(b => b.Text == button).PerformClick(), box => box.GetType().Name == "MessageBoxForm");
        }

        private static void Press(Form dialog, string button)
        {
            Find<Button>(dialog, button).PerformClick();
        }

        /// <summary>
        /// Clicks a toolbar button or menu item of the owner's tool strips.
        /// </summary>
        private static void Click(Control owner, string item)
        {
            // Searches every tool strip under the owner by item Name. Single throws when the name
            // is missing or occurs more than once.
            All(owner).OfType<ToolStrip>().SelectMany(strip => Items(strip.Items)).Single(i => i.Name == item).PerformClick();
        }

        private static void PressEnter(Control control)
        {
            // 0x100 is WM_KEYDOWN. Sending it through PreProcessMessage gives Enter the same key
            // handling as a real key press, which is what commits the property grid's in-place
            // edit.
            Message keyDown = Message.Create(control.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            control.PreProcessMessage(ref keyDown);
        }

        [Fact]
        public void EditorShowsWithANewAnnotationAndAudio()
        {
            editor.Refresh();

            Assert.True(editor.Visible);
            Assert.Single(Annotation.Layers);
            Assert.Equal(30 * 44100, editor.Synchronizer.DataServer.Audio.SamplesCount);
            Assert.False(editor.IsAnnotationModified);
        }

        [Fact]
        public void FillPausesFillsTheGapsWithinTheLengths()
        {
            LayerObject layer = Annotation.Layers[0];
            // Segments take start and duration in samples: "a" covers 1–2 s and "b" covers 3–4 s
            // at 44100 Hz.
            layer.Segments.Add(new SegmentObject(44100, 44100, "a"));
            layer.Segments.Add(new SegmentObject(3 * 44100, 44100, "b"));

            WhenShown<FormFillPauses>(dialog =>
            {
                Find<CheckBox>(dialog, "checkBoxAllPauses").Checked = false;
                // Only gaps between 500 and 1500 ms are filled. The 1 s gaps qualify; the 26 s
                // from 4 s to the audio's 30 s end does not.
                Find<NumericUpDown>(dialog, "numericPauseMinimum").Value = 500;
                Find<NumericUpDown>(dialog, "numericPauseMaximum").Value = 1500;
                Find<CheckedListBox>(dialog, "checkedListBoxLayers").SetItemChecked(0, true);
                Press(dialog, "buttonOK");
            });

            // Blocks in the modal FillPauses dialog until the handler above presses OK.
            editor.FillPauses();

            // The gaps 0-1 s and 2-3 s are filled, in the layer's order; the 26 s after the last
            // segment is too long.
            Assert.Equal(new[] { (0f, "#$p"), (44100f, "a"), (2 * 44100f, "#$p"), (3 * 44100f, "b") }, layer.Segments.Select(s => (s.Start, s.Label)));
            Assert.All(layer.Segments, s => Assert.Equal(44100f, s.Duration));
        }

        [Fact]
        public void WorkspaceGroupsTwoFilesSavesAndRunsAPasswordedSession()
        {
            var workspace = new WorkspaceControl { AnnotationEditor = editor, Dock = DockStyle.Left };
            form.Controls.Add(workspace);
            ListView list = Find<ListView>(workspace, "listView1");
            foreach (string name in new[] { "a.ant", "b.ant" })
            {
                var file = new Annotation();
                file.New();
                // The file exists before the add button's file dialog is given its path.
                Assert.True(file.Save(Path.Combine(dir, name)));
                // The handler is scheduled before the click because Click blocks inside the modal
                // file dialog.
                WhenFileDialogShown(Path.Combine(dir, name));
                Click(workspace, "buttonAdd");
            }
            Assert.Equal(2, list.Items.Count);

            WhenShown<FormWorkspaceGroup>(dialog =>
            {
                Find<TextBox>(dialog, "textBoxGroupName").Text = "Speakers";
                Press(dialog, "buttonOK");
            });
            Click(workspace, "buttonAddGroup");
            // All items are selected so that adding to a group applies to both. Index 0 is the
            // only group, "Speakers", made just before.
            foreach (ListViewItem item in list.Items)
                item.Selected = true;
            WhenShown<FormWorkspaceGroup>(dialog =>
            {
                Find<ComboBox>(dialog, "comboBoxGroups").SelectedIndex = 0;
                Press(dialog, "buttonOK");
            });
            Click(workspace, "buttonAddToGroup");
            Assert.All(list.Items.Cast<ListViewItem>(), item => Assert.Equal("Speakers", item.Group.Header));

            string antw = Path.Combine(dir, "corpus.antw");
            WhenFileDialogShown(antw);
            Click(workspace, "buttonSaveWorkspace");
            // Reading the saved file back through a new collection checks what was written, not
            // what the control shows.
            var saved = new WorkspaceItemCollection();
            saved.Open(antw);
            Assert.Equal("Speakers", saved.Groups.Single().Text);
            Assert.Equal(new[] { "a.ant", "b.ant" }, saved.Select(item => item.Name));
            Assert.All(saved, item => Assert.Equal(saved.Groups[0].Id, item.IdGroup));

            // Saved again in another folder, the items still name the same files.
            string copy = Path.Combine(dir, "copy", "corpus.antw");
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            WhenFileDialogShown(copy);
            Click(workspace, "buttonSaveAsWorkspace");
            saved.Open(copy);
            // Item paths are compared as full paths against the original folder, after saving the
            // workspace from a different directory.
            Assert.Equal(new[] { "a.ant", "b.ant" }.Select(name => Path.Combine(dir, name)), saved.Select(item => Path.GetFullPath(item.FilePath)));

            // A non-empty options password makes ending the session ask for it, which the
            // FormPassword handler below answers.
            Options.Instance.OptionsPassword = "secret";
            try
            {
                Click(workspace, "buttonStartSession");
                Assert.True(editor.InSessionMode);
                // With one listen allowed, the listen can still be stopped.
                Options.Instance.MaxListenCountInSession = 1;
                WhenMessageShown("OK");
                editor.PlayStop();
                editor.PlayStop();
                Assert.False(editor.Synchronizer.DataServer.Audio.IsPlaying);
                WhenShown<FormPassword>(dialog =>
                {
                    Find<TextBox>(dialog, "textBoxPassword").Text = "secret";
                    Press(dialog, "buttonOK");
                });
                Click(workspace, "buttonEndSession");
                Assert.False(editor.InSessionMode);
            }
            finally
            {
                // Options.Instance is shared by every test, so the password and listen limit go
                // back to their defaults.
                Options.Instance.OptionsPassword = string.Empty;
                Options.Instance.MaxListenCountInSession = 0;
            }

            // The log, as Session Management shows it.
            var logged = new List<string>();
            WhenShown<FormSessionCollection>(dialog =>
            {
                Find<ListBox>(dialog, "listBoxSessions").SelectedIndex = 0;
                foreach (DataGridViewRow row in Find<DataGridView>(dialog, "dataGridViewEvents").Rows)
                    logged.Add((string)row.Cells["Name"].Value);
                // Closing the dialog ends its modal loop, so the Session Management click returns.
                dialog.Close();
            });
            Click(workspace, "buttonSessionManagement");
            Assert.Equal(new[] { "Session Started", "Session Stopped" }, logged);
        }

        [Fact]
        public void OptionsDialogChangesAnOption()
        {
            // The old e-mail option is kept so the finally block can restore the shared instance.
            string old = Options.Instance.EmailForSendSession;
            try
            {
                WhenShown<FormOptions>(dialog =>
                {
                    var grid = Find<PropertyGrid>(dialog, "propertyGridOptions");
                    GridItem root = grid.SelectedGridItem;
                    // The property grid's items are walked up to the root. The option is then
                    // searched for under every category by its label.
                    while (root.Parent != null)
                        root = root.Parent;
                    grid.SelectedGridItem = root.GridItems.Cast<GridItem>().SelectMany(category => category.GridItems.Cast<GridItem>())
                        .Single(item => item.Label == "EmailForSendSession");

                    // Once the item is selected, the grid's in-place editor is its only TextBox.
                    // It is focused and sent Enter so the new text is committed to the option.
                    TextBox box = All(grid).OfType<TextBox>().Single();
                    box.Focus();
                    box.Text = "lab@localhost";
                    PressEnter(box);
                    Press(dialog, "buttonClose");
                });

                // With no options password set, Settings goes straight to FormOptions.
                editor.Settings();

                Assert.Equal("lab@localhost", Options.Instance.EmailForSendSession);
            }
            finally
            {
                Options.Instance.EmailForSendSession = old;
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Options.Instance.OptionsPassword = "secret";
            bool refused = false;
            bool optionsShown = false;
            try
            {
                WhenShown<FormPassword>(dialog =>
                {
                    Find<TextBox>(dialog, "textBoxPassword").Text = "guess";
                    Press(dialog, "buttonOK");
                    // After OK with a wrong password, the dialog still shows with DialogResult
                    // None, meaning OK was refused. Cancel then closes it.
                    refused = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    Press(dialog, "buttonCancel");
                });
                // This handler only records whether the options ever open. If they do not, its
                // timer keeps running until Dispose.
                WhenShown<FormOptions>(dialog =>
                {
                    optionsShown = true;
                    dialog.Close();
                });

                editor.Settings();

                Assert.True(refused);
                Assert.False(optionsShown);
            }
            finally
            {
                Options.Instance.OptionsPassword = string.Empty;
            }
        }

        [Fact]
        public void RateExceptionListIsReplacedOnlyOnOK()
        {
            // The list reference is kept so Cancel can be shown to leave the very same instance in
            // place.
            List<string> before = editor.AnnotationLayers.RateExceptionList;
            foreach (string button in new[] { "buttonCancel", "buttonOK" })
            {
                WhenShown<FormRateExceptionList>(dialog =>
                {
                    // The empty middle line is dropped on OK, as the final assertion expects.
                    Find<TextBox>(dialog, "textBoxList").Lines = new[] { "sil", "", "#" };
                    Press(dialog, button);
                });
                Click(editor, "menuRateExceptionList");
                if (button == "buttonCancel")
                    Assert.Same(before, editor.AnnotationLayers.RateExceptionList);
            }

            Assert.Equal(new[] { "sil", "#" }, editor.AnnotationLayers.RateExceptionList);
        }

        [Fact]
        public void OldAnnotationWithoutSamplerateAsksForOne()
        {
            string old = Path.Combine(dir, "old.antx");
            // A file version 3 annotation whose Samplerate value is empty, which makes opening ask
            // for a samplerate.
            File.WriteAllText(old, "<AnnotationSystemDataSet xmlns=\"http://tempuri.org/AnnotationSystemDataSet.xsd\">" +
                "<Configuration><Key>FileVersion</Key><Value>3</Value></Configuration>" +
                "<Configuration><Key>Samplerate</Key><Value></Value></Configuration></AnnotationSystemDataSet>");
            bool refused = false;
            WhenShown<FormSamplerate>(dialog =>
            {
                var samplerate = Find<ComboBox>(dialog, "comboBoxSamplerate");
                // "fast" is not a number, so OK is refused; "16000" is then accepted.
                samplerate.Text = "fast";
                Press(dialog, "buttonOK");
                refused = dialog.Visible && dialog.DialogResult == DialogResult.None;
                samplerate.Text = "16000";
                Press(dialog, "buttonOK");
            });

            editor.OpenAnnotation(old);

            Assert.True(refused);
            Assert.Equal(16000, Annotation.Samplerate);
            // There is no audio beside it: the blank audio is made at the annotation's samplerate.
            Assert.Equal(16000, editor.Synchronizer.DataServer.Audio.Samplerate);
        }

        /// <summary>
        /// Opens silence of the given length and samplerate as the audio, without the editor's
        /// samplerate message.
        /// </summary>
        private void OpenWave(int milliseconds, int samplerate)
        {
            string wav = Path.Combine(dir, "voice.wav");
            var wave = new Wave();
            // Silence of the given length in milliseconds at the given rate is saved to disk and
            // opened through the audio, not the editor.
            wave.LoadEmptyWave(milliseconds, samplerate);
            wave.Save(wav);
            editor.Synchronizer.DataServer.Audio.Open(wav);
        }

        [Fact]
        public void NewAnnotationOverOpenAudioTakesItsSamplerate()
        {
            // 6000 ms at 16 kHz gives 96000 samples.
            OpenWave(6000, 16000);

            Assert.True(editor.NewAnnotation());
            // Samples 16000 to 32000 are 1 s to 2 s only if the annotation took 16 kHz from the
            // audio. The header's xmax is 96000 / 16000 = 6.
            Annotation.Layers[0].Segments.Add(new SegmentObject(16000, 16000, "word"));
            string textGrid = Path.Combine(dir, "a.TextGrid");
            Annotation.ExportToTextGrid(textGrid, false, editor.Synchronizer.DataServer.Audio.SamplesCount, 0);

            string[] lines = File.ReadAllLines(textGrid).Select(line => line.Trim()).ToArray();
            Assert.Equal("xmax = 6", lines[4]);
            Assert.Contains("xmin = 1", lines);
            Assert.Contains("xmax = 2", lines);
        }

        [Fact]
        public void NewAudioUnderAnAnnotationTakesItsSamplerate()
        {
            OpenWave(1000, 44100);
            // The annotation's 16 kHz differs from the open audio's 44100 Hz, so the new audio's
            // rate shows which one it followed.
            Annotation.Samplerate = 16000;

            Assert.True(editor.NewAudio());

            Assert.Equal(16000, editor.Synchronizer.DataServer.Audio.Samplerate);
        }

        [Fact]
        public void TextGridToAntKeepsTheTextGridsTimesWithAudioOfAnotherSamplerate()
        {
            OpenWave(5000, 16000);
            string textGrid = Path.Combine(dir, "words.TextGrid");
            // One interval tier, "Words", with "word" from 1 s to 4 s in a 5 s grid.
            File.WriteAllText(textGrid, "File type = \"ooTextFile\"\nObject class = \"TextGrid\"\n\nxmin = 0\nxmax = 5\ntiers? <exists>\nsize = 1\nitem []:\n" +
                "    item [1]:\n        class = \"IntervalTier\"\n        name = \"Words\"\n        xmin = 0\n        xmax = 5\n        intervals: size = 1\n" +
                "        intervals [1]:\n            xmin = 1\n            xmax = 4\n            text = \"word\"\n");

            WhenFileDialogShown(textGrid);
            // The converted file is written before the folder is shown, which Mono cannot do.
            try { editor.ConvertTextGridToAnt(); } catch (System.ComponentModel.Win32Exception) { }

            var converted = new Annotation();
            converted.Open(Path.Combine(dir, "words.ant"));
            SegmentObject word = converted.Layers.Single(layer => layer.Name == "Words").Segments.Single();
            // Dividing sample positions by the converted file's own samplerate must give back 1 s
            // and 4 s, whatever the open audio's 16 kHz.
            Assert.Equal((1f, 4f), (word.Start / converted.Samplerate, word.End / converted.Samplerate));
            converted.Close();
        }

        [Fact]
        public void TextGridExportTakesTheThresholdFromTheDialog()
        {
            LayerObject layer = Annotation.Layers[0];
            layer.Segments.Add(new SegmentObject(44100, 44100, "a"));
            // "a" spans 1–2 s and "b" spans 2.1–3.0 s, leaving a 100 ms gap.
            layer.Segments.Add(new SegmentObject(2.1f * 44100, 0.9f * 44100, "b"));
            string textGrid = Path.Combine(dir, "a.TextGrid");
            bool refused = false;
            WhenShown<FormThreshold>(dialog =>
            {
                var threshold = Find<TextBox>(dialog, "textBoxThreshold");
                // "5 ms" is refused. The file dialog handler is scheduled inside this action,
                // before the second OK, because that OK opens the save dialog modally.
                threshold.Text = "5 ms";
                Press(dialog, "buttonOK");
                refused = dialog.Visible && dialog.DialogResult == DialogResult.None;
                threshold.Text = "200";
                WhenFileDialogShown(textGrid);
                Press(dialog, "buttonOK");
            });

            editor.Synchronizer.DataServer.ExportToTextGrid(false);

            // The 100 ms gap is under the 200 ms threshold: "a" reaches "b", no empty interval.
            Assert.True(refused);
            // Four intervals: empty 0–1 s, "a" extended to 2.1 s, "b", then empty up to the
            // audio's end.
            Assert.Contains("intervals: size = 4", File.ReadAllText(textGrid));
        }

        [Fact]
        public void CropKeepsTheSelectedAudioAndTheSegmentsInIt()
        {
            LayerObject layer = Annotation.Layers[0];
            foreach (string label in new[] { "a", "b", "c" })
                layer.Segments.Add(new SegmentObject(44100 * layer.Segments.Count, 44100, label));
            // Selects 1 s to 2 s. After the crop only 44100 samples remain, and "b" moves to 0.
            editor.Synchronizer.SetSelection(editor, 44100, 2 * 44100);

            // The crop's confirmation message is answered Yes.
            WhenMessageShown("Yes");
            editor.CropSelected();

            // "c" starts where the selection ends, so it goes like "a".
            Assert.Equal(new[] { (0f, "b") }, layer.Segments.Select(s => (s.Start, s.Label)));
            Assert.Equal(44100, editor.Synchronizer.DataServer.Audio.SamplesCount);
        }

        [Fact]
        public void AudioScreenshotCanBePastedFromTheClipboard()
        {
            editor.Refresh();

            // TakeAudioScreenshoot puts the image on the clipboard.
            editor.TakeAudioScreenshoot();

            // Mono's X11 clipboard reads the image only now, when it is asked for it.
            Assert.True(Clipboard.ContainsImage());
        }

        [Fact]
        public void VideoPreviewOpensAVideoAndFollowsTheCursor()
        {
            string video = Path.Combine(dir, "clip.mp4");
            // The file holds 16 zero bytes. The test checks paths, play state and position, not
            // playback of its content.
            File.WriteAllBytes(video, new byte[16]);
            var preview = new VideoPreview { AnnotationEditor = editor, Placement = VideoPreview.VideoPlacement.Embed, Dock = DockStyle.Right };
            form.Controls.Add(preview);
            editor.VideoVisible = true;
            var player = Find<AxWMPLib.AxWindowsMediaPlayer>(preview, "mediaPlayer");

            WhenFileDialogShown(video);
            Click(preview, "buttonOpen");

            Assert.Equal(video, preview.FilePath);
            Assert.Equal(video, editor.Synchronizer.DataServer.Video.FilePath);
            Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, player.playState);

            // 88200 samples at 44100 Hz is 2 s, so the player seeks to 2.0 s and stays paused.
            editor.Synchronizer.SetSelection(this, 88200, 88200);
            editor.Synchronizer.SetCursorPosition(this, 88200);

            Assert.Equal(2.0, player.Ctlcontrols.currentPosition, 3);
            Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, player.playState);
        }
    }
}
