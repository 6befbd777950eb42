/*
 * Runs the whole main window, FormApp, through its menu items, tool buttons and child controls,
 * and checks the annotation, audio and settings it ends up with. Start shows a window and arms a
 * watchdog timer that closes and records any modal dialog left unanswered; Dispose fails the test
 * if any were recorded. Tests that expect a message box or file dialog call WhenDialogShows before
 * the click that opens it, because that click blocks until the dialog closes. MakeAnt writes small
 * annotation files into a per-test folder that Dispose deletes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnnotationPro.App;
using AnnotationPro.Logic;
using AnnotationPro.Presentation;
using Xunit;
using AppSettings = AnnotationPro.App.Properties.Settings;
using static AnnotationPro.Tests.Ui;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// The real main window under Xvfb, driven through its menu items. Its user settings go to a
    /// folder of this test run (XDG_DATA_HOME, where Mono keeps user.config), and a "restart" is
    /// closing the window, re-reading the settings from disk and opening a new one.
    /// </summary>
    public class AppTests : IDisposable
    {
        /// <summary>
        /// Static and set in the static constructor, which runs before any instance, so the
        /// variable is in place before any test of this class touches the settings. One folder
        /// serves every test of the process and is deleted when the process exits.
        /// </summary>
        private static readonly string settingsDir = Path.Combine(Path.GetTempPath(), "ap-app-settings-" + Guid.NewGuid());
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ap-app-" + Guid.NewGuid());
        private FormApp form;

        private readonly System.Collections.Generic.List<string> unexpectedDialogs = new System.Collections.Generic.List<string>();
        private Timer watchdog;
        private Timer answerTimer;

        static AppTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", settingsDir);
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => { if (Directory.Exists(settingsDir)) Directory.Delete(settingsDir, true); };
        }

        public AppTests()
        {
            Directory.CreateDirectory(dir);
            // Each test starts from the default settings, whatever a previous test or restart
            // saved.
            AppSettings.Default.Reset();
        }

        public void Dispose()
        {
            if (form != null && !form.IsDisposed)
            {
                // Marked unmodified silently so that closing the window does not ask to save and
                // wait for an answer.
                Editor.Synchronizer.DataServer.Annotation.SetModifiedSilent(false);
                form.Close();
            }
            watchdog?.Dispose();
            answerTimer?.Dispose();
            Directory.Delete(dir, true);
            // Checked last, so the folder is already deleted when an unexpected dialog fails the
            // test.
            Assert.Empty(unexpectedDialogs);
        }

        private FormApp Start(string fileName = "")
        {
            // A dialog no test answers would wait forever: one still open two ticks later is
            // closed and reported.
            Form seen = null;
            watchdog?.Dispose();
            watchdog = new Timer { Interval = 2000 };
            // seen holds the modal dialog found on the previous tick. With ticks 2000 ms apart, a
            // stuck dialog is closed after two to four seconds, and its title and label texts are
            // recorded.
            watchdog.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog != null && dialog == seen)
                {
                    unexpectedDialogs.Add(dialog.Text + ": " + string.Join(" ", All(dialog).OfType<Label>().Select(l => l.Text)));
                    dialog.Close();
                }
                seen = dialog;
            };
            watchdog.Start();
            // An empty file name starts with a new annotation and audio; a path opens that
            // annotation or workspace.
            form = new FormApp(fileName);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Closes the window (which saves the settings), reads the settings back from disk and
        /// opens the window again.
        /// </summary>
        private void Restart()
        {
            form.Close();
            // Without Reload the in-memory values would be reused, and the test would not show
            // what was written to disk.
            AppSettings.Default.Reload();
            Start();
        }

        /// <summary>
        /// The editor is found by name anywhere under the window, searching child controls
        /// recursively.
        /// </summary>
        private AnnotationEditor Editor => (AnnotationEditor)form.Controls.Find("annotationEditor1", true)[0];

        private Annotation Annotation => Editor.Synchronizer.DataServer.Annotation;

        private ToolStripMenuItem Menu(string name) => Items(form.MainMenuStrip.Items).OfType<ToolStripMenuItem>().First(item => item.Name == name);

        private T Child<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// Answers the next modal window (message box or file dialog) from a timer, which ticks
        /// inside the dialog's own message loop.
        /// </summary>
        private void WhenDialogShows(Action<Form> answer)
        {
            // Kept in answerTimer so Dispose can free it if no dialog ever appears. It is disposed
            // on the first dialog found, so it answers one dialog only.
            var timer = answerTimer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Disposed before answering, so no further tick can answer the next modal window
                // while this one is being handled.
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Button texts may carry '&amp;' for a mnemonic, so it is removed before comparing.
        /// </summary>
        private static void Press(Form dialog, string button)
            => All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();

        private static void ChooseFile(Form dialog, string path, string button)
        {
            // The path is typed into the dialog's editable combo box before the button is pressed.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Press(dialog, button);
        }

        private string MakeAnt(string name)
        {
            var annotation = new Annotation();
            annotation.New();
            var layer = new LayerObject { Name = "Words" };
            layer.Segments.Add(new SegmentObject(44100, 22050, "hello"));
            layer.Segments.Add(new SegmentObject(88200, 22050, "world"));
            annotation.Layers.Add(layer);
            string path = Path.Combine(dir, name);
            annotation.Save(path);
            return path;
        }

        [Fact]
        public void StartsWithANewAnnotationAndAudio()
        {
            Start();

            Assert.Equal(string.Empty, Annotation.FilePath);
            Assert.Single(Annotation.Layers);
            // A new audio is 30 × 44100 = 1323000 samples long.
            Assert.Equal(30 * 44100, Editor.Synchronizer.DataServer.Audio.SamplesCount);
            Assert.False(Editor.IsAnnotationModified);
        }

        [Fact]
        public void StartsWithTheAnnotationNamedOnTheCommandLine()
        {
            string path = MakeAnt("words.ant");

            Start(path);

            Assert.Equal(path, Annotation.FilePath);
            Assert.Equal("Words", Editor.AnnotationLayers.VisibleLayers.Single().Name);
            Assert.Equal(new[] { "hello", "world" }, Annotation.Layers[0].Segments.Select(s => s.Label));
        }

        [Fact]
        public void StartsWithTheWorkspaceNamedOnTheCommandLineAndANewAnnotation()
        {
            var workspace = new WorkspaceItemCollection { FilePath = Path.Combine(dir, "corpus.antw") };
            workspace.AddFile(MakeAnt("a.ant"));
            Assert.True(workspace.Save());

            Start(workspace.FilePath);

            Assert.Equal(workspace.FilePath, Child<WorkspaceControl>("workspaceControl1").WorkspaceItems.FilePath);
            Assert.True(Editor.WorkspaceVisible);
            Assert.Single(Annotation.Layers);
            Assert.Equal(30 * 44100, Editor.Synchronizer.DataServer.Audio.SamplesCount);
        }

        [Fact]
        public void TheDecimalSeparatorSettingFormatsNumbers()
        {
            // The thread culture is saved and restored because starting the window with a comma
            // separator changes how 1.5 is formatted on this thread.
            System.Globalization.CultureInfo old = System.Threading.Thread.CurrentThread.CurrentCulture;
            AppSettings.Default.DecimalSeparator = ",";
            try
            {
                Start();
                Assert.Equal("1,5", 1.5.ToString());
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = old; }
        }

        [Fact]
        public void SavingEditedEmbeddedAudioWritesItIntoTheAnnotationFile()
        {
            string wav = Path.Combine(dir, "voice.wav");
            var wave = new Wave();
            wave.LoadEmptyWave(1000);
            wave.Save(wav);
            string path = MakeAnt("embedded.ant");
            var annotation = new Annotation();
            annotation.Open(path);
            annotation.InsertAudioFile(wav, false);
            annotation.Save(path);
            annotation.Close();

            // After AppendSilence(10) and Save, the audio stored in the annotation must count 11 ×
            // 44100 = 485100 samples. This is read back through a fresh Open of the file.
            Start(path);
            Editor.Synchronizer.DataServer.Audio.AppendSilence(10);
            Menu("menuSave").PerformClick();
            form.Close();

            annotation.Open(path);
            Assert.Equal(11 * 44100, Audio.ReadWaveSamplesCount(annotation.AudioFileToPath(annotation.AudioFiles.Single())));
            annotation.Close();
        }

        [Fact]
        public void SaveAsWritesTheFileAndOpenReadsItBack()
        {
            Start();
            Annotation.Layers[0].Name = "Saved layer";
            string path = Path.Combine(dir, "saved.ant");

            // Set up before the click because PerformClick blocks in the modal save dialog until
            // the timer answers it.
            WhenDialogShows(dialog => ChooseFile(dialog, path, "Save"));
            Menu("menuSaveAs").PerformClick();
            Assert.True(File.Exists(path));

            Menu("menuNew").PerformClick();
            Assert.NotEqual("Saved layer", Annotation.Layers[0].Name);
            WhenDialogShows(dialog => ChooseFile(dialog, path, "Open"));
            Menu("menuOpen").PerformClick();

            Assert.Equal(path, Annotation.FilePath);
            Assert.Equal("Saved layer", Annotation.Layers.Single().Name);

            // A save that cannot write the file says so and leaves the annotation modified.
            File.Delete(path);
            // A directory at the file's path makes the save fail.
            Directory.CreateDirectory(path);
            Annotation.IsModified = true;
            bool told = false;
            WhenDialogShows(dialog => { told = true; Press(dialog, "OK"); });
            Menu("menuSave").PerformClick();
            Assert.True(told);
            Assert.True(Annotation.IsModified);
        }

        [Fact]
        public void RecentFilesHoldAnOpenedFileAfterARestart()
        {
            string path = MakeAnt("recent.ant");
            Start(path);

            Restart();

            // The first recent-files item carries the opened path in its Tag, read from the
            // settings saved before the restart.
            ToolStripItem recent = Menu("menuRecentFiles").DropDownItems[0];
            Assert.Equal(path, recent.Tag);
            recent.PerformClick();
            Assert.Equal(path, Annotation.FilePath);
        }

        [Fact]
        public void UndoAfterDeleteRestoresTheSegment()
        {
            Start(MakeAnt("undo.ant"));
            // Selecting the first segment directly is enough for Delete to remove it.
            Annotation.Layers[0].Segments[0].IsSelected = true;

            Menu("menuDelete").PerformClick();
            Assert.Equal("world", Annotation.Layers[0].Segments.Single().Label);

            Menu("menuUndo").PerformClick();
            Assert.Equal(new[] { "hello", "world" }, Annotation.Layers[0].Segments.Select(s => s.Label));
        }

        [Fact]
        public void TypedCharactersAndEditCommandsReachTheLayersAfterASegmentIsSelected()
        {
            Start(MakeAnt("typing.ant"));
            AnnotationLayers layers = Editor.AnnotationLayers;
            layers.Focus();
            LayerObject layer = Annotation.Layers[0];
            layer.IsSelected = true;
            layer.Segments[0].IsSelected = true;
            // The selection change is announced explicitly so the editor reacts as it would after
            // a click.
            Annotation.SendSelectionChanged(this, new AnnotationPro.Shared.EventHandlers.SelectionChangedEventArgs());

            Assert.True(layers.Focused);
            // Letters that are the main menu's mnemonics, and a space, are not taken by the menus.
            foreach (char c in "eft h")
            {
                Message typed = Message.Create(layers.Handle, 0x102 /* WM_CHAR */, (IntPtr)c, IntPtr.Zero);
                // PreProcessMessage returning false means the key was not taken as a shortcut or
                // mnemonic and goes on to the focused layers.
                Assert.False(layers.PreProcessMessage(ref typed), c.ToString());
            }
            // Cut removes the selected segment, "hello", leaving "world".
            Menu("menuCut").PerformClick();
            Assert.Equal("world", layer.Segments.Single().Label);
        }

        [Fact]
        public void AnAnnotationOpenedAfterDecliningToSaveIsUnmodified()
        {
            Start(MakeAnt("first.ant"));
            // Marked modified so that opening another annotation asks to save; answering No
            // discards the change.
            Annotation.IsModified = true;
            string second = MakeAnt("second.ant");

            WhenDialogShows(dialog => Press(dialog, "No"));
            Editor.OpenAnnotation(second);
            Assert.Equal(second, Annotation.FilePath);
            // The newly opened annotation must not inherit the modified flag of the discarded one.
            Assert.False(Editor.IsAnnotationModified);
        }

        [Fact]
        public void PanelTogglesShowAndHideTheirPanels()
        {
            Start();
            var splitWorkspace = Child<SplitContainer>("splitWorkspace");
            var splitProperties = Child<SplitContainer>("splitProperties");
            var splitVideo = Child<SplitContainer>("splitVideo");
            var splitFeatureSpace = Child<SplitContainer>("splitFeatureSpace");
            // Each entry pairs a menu item or tool button name with a reading of whether its panel
            // or option is now shown.
            var panels = new (string menu, Func<bool> shown)[]
            {
                ("buttonWorkspace", () => !splitWorkspace.Panel1Collapsed),
                ("menuViewWorkspace", () => !splitWorkspace.Panel1Collapsed),
                ("buttonProperties", () => !splitProperties.Panel2Collapsed),
                ("menuViewProperties", () => !splitProperties.Panel2Collapsed),
                ("buttonVideo", () => !splitVideo.Panel1Collapsed),
                ("buttonFeatureSpace", () => !splitFeatureSpace.Panel1Collapsed),
                ("menuViewFeatureSpace", () => !splitFeatureSpace.Panel1Collapsed),
                ("menuViewLayerList", () => Editor.LayerListVisible),
                ("menuViewSpectrogram", () => Editor.SpectrogramVisible),
                ("menuViewWaveform", () => Editor.WaveformVisible),
                ("menuShowEditBorders", () => Editor.BorderChangeWithCursor),
                ("menuCursorFollowEdit", () => Editor.CursorFollowEdit),
            };

            foreach (var panel in panels)
            {
                // Each item is clicked twice. The first click must flip the state and leave
                // Checked equal to it; the second must restore the state it had before.
                bool before = panel.shown();
                Menu(panel.menu).PerformClick();
                Assert.True(before != panel.shown(), panel.menu);
                Assert.Equal(panel.shown(), Menu(panel.menu).Checked);
                Menu(panel.menu).PerformClick();
                Assert.True(before == panel.shown(), panel.menu);
            }
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksFirst()
        {
            Start();
            Annotation.IsModified = true;

            bool asked = false;
            // Cancel in the save prompt must keep the window open. No on the second close discards
            // the changes and lets the window close.
            WhenDialogShows(dialog => { asked = true; Press(dialog, "Cancel"); });
            form.Close();
            Assert.True(asked);
            Assert.False(form.IsDisposed);

            WhenDialogShows(dialog => Press(dialog, "No"));
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void SettingsChangedInOneRunAreThereInTheNext()
        {
            Start();
            // Follow cursor and the spectrogram are switched from their defaults, so after the
            // restart both must come back on from the saved settings.
            Menu("menuFollowCursor").PerformClick();
            Menu("menuViewSpectrogram").PerformClick();
            Assert.True(Editor.FollowCursor);

            Restart();

            Assert.True(Editor.FollowCursor);
            Assert.True(Menu("menuFollowCursor").Checked);
            Assert.True(Editor.SpectrogramVisible);
            Assert.True(Menu("menuViewSpectrogram").Checked);
        }

        [Fact]
        public void TheSegmentTabAndTheSegmentListFollowTheSelection()
        {
            Start(MakeAnt("list.ant"));
            var tabs = Child<TabControl>("tabControl1");
            var label = Child<TextBox>("textBoxLabel");
            LayerObject layer = Annotation.Layers[0];
            layer.IsSelected = true;
            layer.Segments[0].IsSelected = true;
            // Announcing the selection is what brings the segment properties tab forward and fills
            // the label box.
            Annotation.SendSelectionChanged(this, new AnnotationPro.Shared.EventHandlers.SelectionChangedEventArgs());

            Assert.Equal("tabPageSegmentProperties", tabs.SelectedTab.Name);
            Assert.Equal("hello", label.Text);
            // Editing the text box writes straight into the segment and marks the annotation
            // modified.
            label.Text = "hi";
            Assert.Equal("hi", layer.Segments[0].Label);
            Assert.True(Editor.IsAnnotationModified);

            tabs.SelectedTab = Child<TabPage>("tabPageSegmentList");
            var list = (ListView)Child<SegmentList>("segmentList1").Controls[0];
            Assert.Equal(new[] { "hi", "world" }, list.Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text));
            // Picking the second row in the segment list moves the selection, updates the label
            // box and keeps the list tab in front.
            list.Items[1].Selected = true;

            Assert.Equal(new[] { false, true }, layer.Segments.Select(s => s.IsSelected));
            Assert.Equal("world", label.Text);
            Assert.Equal("tabPageSegmentList", tabs.SelectedTab.Name);
        }

        [Fact]
        public void AClickInTheFeatureSpaceInsertsASegmentAtItsPoint()
        {
            Start();
            var space = Child<CoordinateControl>("coordinateInputDevice1");
            LayerObject layer = Annotation.Layers[0];
            layer.IsSelected = true;
            // The context menu's second item switches the feature space, and the selected layer
            // with it, to the active–passive / negative–positive style.
            space.ContextMenuStrip.Items[1].PerformClick();
            Assert.Equal(CoordinateControlStyle.ActivePassiveNegativePositive, Editor.CoordinateStyle);
            Assert.Equal((int)CoordinateControlStyle.ActivePassiveNegativePositive, layer.CoordinateControlStyle);

            // The audio selection, samples 44100 to 88200, becomes the new segment's span.
            Editor.Synchronizer.SetSelection(this, 44100, 88200);
            // The top right corner of the plane: positive and active.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(space, new object[] { new MouseEventArgs(MouseButtons.Left, 1, space.ClientSize.Width - 16, 16, 0) });

            SegmentObject segment = Annotation.Layers[0].Segments.Single();
            Assert.Equal(44100f, segment.Start);
            Assert.Equal(88200f, segment.End);
            // Both parameters come out as 1.0 for a click 16 pixels inside the top right corner.
            Assert.Equal(1.0, double.Parse(segment.Parameter1));
            Assert.Equal(1.0, double.Parse(segment.Parameter2));
        }
    }
}
