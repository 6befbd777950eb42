/*
 * Drives the plugin features end to end through the real forms. Each test writes C# plugin sources
 * into Utils.PluginsPath under names that begin with its own id, opens FormApp on a saved .ant or
 * workspace file, clicks Plugins menu items, and then checks labels in memory or on disk. Start
 * installs a WinForms timer that keeps ticking inside modal loops, so a menu click that opens a
 * message box or the wizard returns only once the timer has answered it, and every message text is
 * kept for assertions. Dispose undoes the shared state by deleting every plugin file and folder
 * that starts with the id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using AnnotationPro.App;
using AnnotationPro.Logic;
using AnnotationPro.Plugin;
using AnnotationPro.Plugin.Model;
using AnnotationPro.Presentation;
using AnnotationPro.Shared;
using PluginCatalog;
using Xunit;
using AppSettings = AnnotationPro.App.Properties.Settings;
using static AnnotationPro.Tests.Ui;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// Plugins as the user meets them: files in the shared plugins folder (named after this test's
    /// id and removed afterwards), the main window's Plugins menu, the wizard and the manager over
    /// the loopback catalogue stand-in. Message boxes are answered Yes/OK and their texts kept.
    /// </summary>
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// Static, so one folder serves every test in the process; it is removed only on
        /// ProcessExit, since no single instance can know when the last test has finished with it.
        /// </summary>
        private static readonly string settingsDir = Path.Combine(Path.GetTempPath(), "ap-plugin-settings-" + Guid.NewGuid());
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens. xUnit builds a new instance for each
        /// test, so each test gets a fresh prefix for its plugin files and its Plugins submenu.
        /// </summary>
        private readonly string id = "T" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Per-test folder for annotations, workspaces and catalogue files. Unlike the plugins
        /// folder, it is deleted whole.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ap-plugin-" + Guid.NewGuid());
        /// <summary>
        /// Texts of the message boxes the timer answered, in the order they appeared.
        /// </summary>
        private readonly List<string> messages = new List<string>();
        private FormApp form;
        private Timer answerTimer;

        /// <summary>
        /// Body for a plugin's Run method: it upper-cases every segment label in every layer, then
        /// asks the editor to redraw its layers. It relies on the parameter being named editor.
        /// </summary>
        private const string UpperCase = "foreach (LayerObject layer in editor.Synchronizer.DataServer.Annotation.Layers)\n" +
            "    foreach (SegmentObject s in layer.Segments) s.Label = s.Label.ToUpperInvariant();\n" +
            "editor.RefreshLayers(false);\n";

        /// <summary>
        /// Runs once before the first instance, so the variable is in place before any settings are
        /// read through it.
        /// </summary>
        static PluginTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", settingsDir);
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => { if (Directory.Exists(settingsDir)) Directory.Delete(settingsDir, true); };
        }

        /// <summary>
        /// Reset puts the application settings back to their defaults, so values that an earlier
        /// test saved don't leak into this one.
        /// </summary>
        public PluginTests()
        {
            Directory.CreateDirectory(dir);
            AppSettings.Default.Reset();
        }

        public void Dispose()
        {
            // form stays null in tests that never call Start. Clearing the modified flag silently
            // lets Close go ahead without the annotation counting as changed.
            if (form != null)
            {
                Editor.Synchronizer.DataServer.Annotation.SetModifiedSilent(false);
                form.Close();
            }
            answerTimer?.Dispose();
            // The id + "*" pattern matches every plugin file this test wrote directly in the
            // plugins folder. The folder-based plugin is handled by the recursive delete below.
            foreach (string file in Directory.GetFiles(Utils.PluginsPath, id + "*"))
                File.Delete(file);
            if (Directory.Exists(Path.Combine(Utils.PluginsPath, id)))
                Directory.Delete(Path.Combine(Utils.PluginsPath, id), true);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Searches the whole control tree by name. It throws IndexOutOfRangeException if no
        /// control of that name exists.
        /// </summary>
        private AnnotationEditor Editor => (AnnotationEditor)form.Controls.Find("annotationEditor1", true)[0];

        /// <summary>
        /// Opens the main window; a timer, which ticks inside any dialog's own loop, fills the New
        /// Plugin wizard with <paramref name="wizard"/> and answers message boxes Yes (or OK).
        /// </summary>
        private void Start(string fileName, Action<Form> wizard = null)
        {
            // Tick arrives as a window message, and modal loops dispatch those too, which is why
            // the handler runs while ShowDialog or a message box is still blocking the test.
            answerTimer = new Timer { Interval = 100 };
            answerTimer.Tick += (sender, e) =>
            {
                // Takes the first open form that is both modal and visible; when there is none,
                // the tick does nothing.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog is FormPlugin)
                {
                    // The wizard gets the delegate instead of the message-box handling. Only the
                    // wizard test passes one.
                    wizard(dialog);
                    return;
                }
                if (dialog == null)
                    return;
                // Any other modal dialog is treated as a message box. Its text is read from the
                // non-public instance field msgbox_text, so this depends on the dialog type having
                // that field.
                messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                // Yes is preferred, so that Yes/No questions go ahead; otherwise OK is clicked,
                // and First throws if the dialog has neither button.
                Button[] buttons = All(dialog).OfType<Button>().ToArray();
                (buttons.FirstOrDefault(b => b.Text == "Yes") ?? buttons.First(b => b.Text == "OK")).PerformClick();
            };
            answerTimer.Start();
            // The form opens the given file. DoEvents lets the queued window messages run before
            // the test starts clicking.
            form = new FormApp(fileName);
            form.Show();
            Application.DoEvents();
        }

        private string Plugin(string name, string run)
        {
            string path = Path.Combine(Utils.PluginsPath, name + ".cs");
            File.WriteAllText(path, "using AnnotationPro.Logic;\nusing AnnotationPro.Presentation;\nnamespace AnnotationPro.Plugin\n{\n" +
                "public class AnnotationPlugin : IAnnotationPlugin\n{\npublic void Run(AnnotationEditor editor)\n{\n" + run + "}\n}\n}\n");
            return path;
        }

        /// <summary>Plugins ▸ group ▸ item, clicked.</summary>
        private void RunFromMenu(string group, string item)
        {
            // Single throws unless exactly one submenu has that text and exactly one item in it
            // has that text, so a leftover plugin with the same group and name would fail the
            // test.
            var menuPlugins = (ToolStripMenuItem)form.MainMenuStrip.Items["menuPlugins"];
            var submenu = menuPlugins.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == group);
            submenu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        /// <summary>
        /// Clicks a top-level item of the Plugins menu, such as Workspace Mode or New Plugin....
        /// </summary>
        private void ClickPluginsMenu(string item)
            => ((ToolStripMenuItem)form.MainMenuStrip.Items["menuPlugins"]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();

        /// <summary>
        /// Builds one layer named Layer1 with one segment per label. Segment i starts at 44100 * (i
        /// + 1) and spans 22050, so labels "a", "b" start at 44100 and 88200.
        /// </summary>
        private string MakeAnt(string name, params string[] labels)
        {
            var annotation = new Annotation();
            annotation.New();
            var layer = new LayerObject { Name = "Layer1" };
            for (int i = 0; i < labels.Length; i++)
                layer.Segments.Add(new SegmentObject(44100 * (i + 1), 22050, labels[i]));
            annotation.Layers.Add(layer);
            string path = Path.Combine(dir, name);
            annotation.Save(path);
            return path;
        }

        /// <summary>
        /// Reads the first layer from disk, which is where a plugin's saved changes have to appear.
        /// </summary>
        private static string[] Labels(string path)
        {
            var annotation = new Annotation();
            annotation.Open(path);
            return annotation.Layers[0].Segments.Select(s => s.Label).ToArray();
        }

        /// <summary>
        /// Labels of the first layer of the annotation open in the editor, without saving.
        /// </summary>
        private string[] OpenLabels => Editor.Synchronizer.DataServer.Annotation.Layers[0].Segments.Select(s => s.Label).ToArray();

        [Fact]
        public void PluginInItsGroupSubmenuChangesTheOpenAnnotationsLabels()
        {
            // The name "id#Upper_Case" shows up as the submenu id with the item "Upper Case": the
            // text before '#' names the group and underscores become spaces.
            Plugin(id + "#Upper_Case", UpperCase);
            Start(MakeAnt("a.ant", "hello", "world"));

            RunFromMenu(id, "Upper Case");

            Assert.Equal(new[] { "HELLO", "WORLD" }, OpenLabels);
            Assert.Empty(messages);
        }

        [Fact]
        public void PluginInItsOwnFolderRunsItsChangedSourceTheNextTime()
        {
            // The plugin lives in a subfolder named after the id, and its group is still taken
            // from the part of the file name before '#'.
            Directory.CreateDirectory(Path.Combine(Utils.PluginsPath, id));
            string name = Path.Combine(id, id + "#Mark");
            Plugin(name, "editor.Synchronizer.DataServer.Annotation.Layers[0].Segments[0].Label += \"!\";\n");
            Start(MakeAnt("a.ant", "hello"));

            RunFromMenu(id, "Mark");
            // The source is rewritten between the two runs. "hello!?" can only come from the first
            // run adding "!" and the second run compiling the new text and adding "?".
            Plugin(name, "editor.Synchronizer.DataServer.Annotation.Layers[0].Segments[0].Label += \"?\";\n");
            RunFromMenu(id, "Mark");

            Assert.Equal(new[] { "hello!?" }, OpenLabels);
            Assert.Empty(messages);
        }

        [Fact]
        public void WorkspaceModeRunsOverTheSelectedFilesAndSavesThem()
        {
            // The plugin saves each annotation itself, because the check reads the files back from
            // disk.
            Plugin(id + "#Upper_Case", UpperCase + "editor.SaveAnnotation();\n");
            var workspace = new WorkspaceItemCollection { FilePath = Path.Combine(dir, "w.antw") };
            workspace.AddFile(MakeAnt("a.ant", "one"));
            workspace.AddFile(MakeAnt("b.ant", "two"));
            workspace.AddFile(MakeAnt("c.ant", "three"));
            workspace.Save();
            Start(workspace.FilePath);
            ListView files = All(form.Controls.Find("workspaceControl1", true)[0]).OfType<ListView>().Single();
            // a.ant and b.ant are selected and c.ant is not, so only the first two should change.
            foreach (ListViewItem item in files.Items)
                item.Selected = item.Text != "c.ant";

            ClickPluginsMenu("Workspace Mode");
            RunFromMenu(id, "Upper Case");

            // The toggle and the run together produce exactly one question, which the timer
            // answers Yes.
            Assert.Equal(new[] { "Worskapace Mode enabled. Continue?" }, messages);
            Assert.Equal(new[] { "ONE" }, Labels(Path.Combine(dir, "a.ant")));
            Assert.Equal(new[] { "TWO" }, Labels(Path.Combine(dir, "b.ant")));
            Assert.Equal(new[] { "three" }, Labels(Path.Combine(dir, "c.ant")));
        }

        [Fact]
        public void NewPluginWizardWritesAPluginThatCompilesAndRuns()
        {
            // The wizard is filled with a file name in the test's group and every option checked,
            // then confirmed with OK.
            Start(MakeAnt("a.ant", "a@#", "aaa"), wizard =>
            {
                wizard.Controls.Find("textBoxFileName", true)[0].Text = id + "#Wizard";
                foreach (CheckBox option in All(wizard).OfType<CheckBox>())
                    option.Checked = true;
                ((Button)wizard.Controls.Find("buttonOK", true)[0]).PerformClick();
            });

            ClickPluginsMenu("New Plugin...");
            RunFromMenu(id, "Wizard");

            Assert.Empty(messages);
            // The generated plugin turns "a@#" into "a[1]", leaves "aaa" as it is, and saves,
            // since these labels are read from the file.
            Assert.Equal(new[] { "a[1]", "aaa" }, Labels(Path.Combine(dir, "a.ant")));
        }

        [Fact]
        public void APluginThatDoesNotCompileReportsItsLineAndChangesNothing()
        {
            Plugin(id + "#Broken", "int count = \"many\";\n" + UpperCase);
            Start(MakeAnt("a.ant", "hello"));

            RunFromMenu(id, "Broken");

            string message = Assert.Single(messages);
            Assert.StartsWith("9:", message);
            Assert.Contains("string", message);
            // The labels and the modified flag are unchanged, so none of the UpperCase part ran.
            Assert.Equal(new[] { "hello" }, OpenLabels);
            Assert.False(Editor.IsAnnotationModified);
        }

        /// <summary>
        /// Port 0 makes the system pick a free loopback port; the listener is stopped so that
        /// CatalogServer can bind to that port.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ManagerShowsCustomAndCataloguePluginsInstallsAndRemoves()
        {
            // A file name without '#' belongs to no catalogue entry, and the manager lists it as
            // Custom.
            string local = Plugin(id + "_Local", "");
            string installed = Path.Combine(Utils.PluginsPath, id + "#Remote.cs");
            Directory.CreateDirectory(Path.Combine(dir, "src"));
            // The header block carries the Plugin Id, Version and Description lines, and the zip
            // name carries the name and version that the catalogue lists.
            File.WriteAllText(Path.Combine(dir, "src", id + "#Remote.cs"),
                "/*\n * Plugin Id: " + id + "\n * Plugin Version: 1.2\n * Plugin Description: Does nothing\n */\n");
            Utils.Compress(Path.Combine(dir, "src"), Path.Combine(dir, "Remote-1.2." + id + ".zip"), 5);

            // Settings.Default is shared by the whole process, so the catalogue address is put
            // back in finally even when an assertion fails.
            var settings = AnnotationPro.Plugin.Properties.Settings.Default;
            string defaultUrl = settings.PluginsUrl;
            try
            {
                using var server = new CatalogServer(dir, FreePort());
                server.Start();
                settings["PluginsUrl"] = server.Address;

                using var manager = new FormPluginManager();
                manager.Show();
                var list = (ListView)manager.Controls["listViewPlugins"];
                var tools = (ToolStrip)manager.Controls["toolStrip1"];
                // Finds a row by the PluginManagerItem in its Tag; Single fails if the id matches
                // no row or more than one.
                ListViewItem Item(Func<PluginManagerItem, bool> match) => list.Items.Cast<ListViewItem>().Single(i => match((PluginManagerItem)i.Tag));
                string Status(ListViewItem item) => item.SubItems[2].Text;

                Assert.Equal("Custom", Status(Item(p => p.FilePath == local)));
                ListViewItem remote = Item(p => p.Id == id);
                Assert.Equal(new[] { "Remote", "1.2", "Uninstalled", "Does nothing" }, remote.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                remote.Selected = true;
                tools.Items["buttonInstall"].PerformClick();
                // The row is looked up again after the install, so the assertions read whatever
                // row the list now holds for the id.
                remote = Item(p => p.Id == id);
                Assert.Equal("Installed", Status(remote));
                Assert.True(File.Exists(installed));

                remote.Selected = true;
                tools.Items["buttonRemove"].PerformClick();
                // Removing deletes the installed file, and the catalogue entry goes back to
                // Uninstalled instead of leaving the list.
                Assert.False(File.Exists(installed));
                Assert.Equal("Uninstalled", Status(Item(p => p.Id == id)));
            }
            finally
            {
                settings["PluginsUrl"] = defaultUrl;
            }
        }
    }
}
