using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnnotationPro.Presentation;
using AnnotationPro.Shared;
using Xunit;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// The editor's and the workspace panel's dialogs, driven through their own controls while
    /// the program shows them modally.
    /// </summary>
    public class Dialogs2Tests : IDisposable
    {
        private readonly Form form;
        private readonly AnnotationEditor editor;
        private readonly List<Timer> timers = new List<Timer>();

        /// <summary>
        /// The editor in a window with a new annotation and audio, as FormApp.New makes them.
        /// </summary>
        public Dialogs2Tests()
        {
            form = new Form { ClientSize = new Size(1000, 700) };
            editor = new AnnotationEditor { Dock = DockStyle.Fill };
            form.Controls.Add(editor);
            form.Show();
            Assert.True(editor.NewAudio());
        }

        public void Dispose()
        {
            timers.ForEach(timer => timer.Dispose());
            form.Dispose();
        }

        /// <summary>
        /// Runs the action on the first visible form of type T once one opens (inside the modal
        /// loop of whatever shows it).
        /// </summary>
        private void WhenShown<T>(Action<T> action, Func<T, bool> which = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                T shown = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (shown == null)
                    return;
                timer.Stop();
                action(shown);
            };
            timer.Start();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                    yield return grandChild;
            }
        }

        /// <summary>
        /// Types a path into the (managed, under Mono) open-file dialog and presses Open.
        /// </summary>
        private void WhenFileDialogShown(string fileName)
        {
            WhenShown<Form>(dialog =>
            {
                Descendants(dialog).OfType<ComboBox>().First(box => box.GetType() == typeof(ComboBox) && box.Text == string.Empty).Text = fileName;
                Descendants(dialog).OfType<Button>().First(button => button.Text == "Open").PerformClick();
            }, dialog => dialog.GetType().Name == "DialogForm");
        }

        private static void PressEnter(Control control)
        {
            Message keyDown = Message.Create(control.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            control.PreProcessMessage(ref keyDown);
        }

        [Fact]
        public void OptionsDialogChangesAnOption()
        {
            string old = Options.Instance.EmailForSendSession;
            try
            {
                WhenShown<FormOptions>(dialog =>
                {
                    var grid = Find<PropertyGrid>(dialog, "propertyGridOptions");
                    GridItem root = grid.SelectedGridItem;
                    while (root.Parent != null)
                        root = root.Parent;
                    grid.SelectedGridItem = root.GridItems.Cast<GridItem>().SelectMany(category => category.GridItems.Cast<GridItem>())
                        .Single(item => item.Label == "EmailForSendSession");

                    TextBox box = Descendants(grid).OfType<TextBox>().Single();
                    box.Focus();
                    box.Text = "lab@localhost";
                    PressEnter(box);
                    Find<Button>(dialog, "buttonClose").PerformClick();
                });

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
                    Find<Button>(dialog, "buttonOK").PerformClick();
                    refused = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    Find<Button>(dialog, "buttonCancel").PerformClick();
                });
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
        public void VideoPreviewOpensAVideoAndFollowsTheCursor()
        {
            string video = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mp4");
            File.WriteAllBytes(video, new byte[16]);
            try
            {
                var preview = new VideoPreview { AnnotationEditor = editor, Placement = VideoPreview.VideoPlacement.Embed, Dock = DockStyle.Right };
                form.Controls.Add(preview);
                editor.VideoVisible = true;
                var player = Find<AxWMPLib.AxWindowsMediaPlayer>(preview, "mediaPlayer");

                WhenFileDialogShown(video);
                Find<ToolStrip>(preview, "toolStrip1").Items["buttonOpen"].PerformClick();

                Assert.Equal(video, preview.FilePath);
                Assert.Equal(video, editor.Synchronizer.DataServer.Video.FilePath);
                Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, player.playState);

                editor.Synchronizer.SetSelection(this, 88200, 88200);
                editor.Synchronizer.SetCursorPosition(this, 88200);

                Assert.Equal(2.0, player.Ctlcontrols.currentPosition, 3);
                Assert.Equal(WMPLib.WMPPlayState.wmppsPaused, player.playState);
            }
            finally
            {
                File.Delete(video);
            }
        }
    }
}
