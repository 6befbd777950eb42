using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AnnotationPro.Plugin;
using AnnotationPro.Plugin.Model;
using AnnotationPro.Shared;
using PluginCatalog;
using Xunit;

namespace AnnotationPro.Tests
{
    public class PluginTests
    {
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
            string id = Guid.NewGuid().ToString("N");
            string local = Path.Combine(Utils.PluginsPath, "Local_" + id + ".cs");
            string installed = Path.Combine(Utils.PluginsPath, "Test#Remote_" + id + ".cs");
            string folder = Path.Combine(Path.GetTempPath(), id);
            Directory.CreateDirectory(Path.Combine(folder, "src"));
            File.WriteAllText(local, "// no header\n");
            File.WriteAllText(Path.Combine(folder, "src", "Test#Remote_" + id + ".cs"),
                "/*\n * Plugin Id: " + id + "\n * Plugin Version: 1.2\n * Plugin Description: Does nothing\n */\n");
            Utils.Compress(Path.Combine(folder, "src"), Path.Combine(folder, "Remote-1.2." + id + ".zip"), 5);

            var settings = AnnotationPro.Plugin.Properties.Settings.Default;
            string defaultUrl = settings.PluginsUrl;
            try
            {
                using var server = new CatalogServer(folder, FreePort());
                server.Start();
                settings["PluginsUrl"] = server.Address;

                using var form = new FormPluginManager();
                form.Show();
                var list = (ListView)form.Controls["listViewPlugins"];
                var tools = (ToolStrip)form.Controls["toolStrip1"];
                ListViewItem Item(Func<PluginManagerItem, bool> match) => list.Items.Cast<ListViewItem>().Single(i => match((PluginManagerItem)i.Tag));
                string Status(ListViewItem item) => item.SubItems[2].Text;

                Assert.Equal("Custom", Status(Item(p => p.FilePath == local)));
                ListViewItem remote = Item(p => p.Id == id);
                Assert.Equal(new[] { "Remote", "1.2", "Uninstalled", "Does nothing" }, remote.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                remote.Selected = true;
                tools.Items["buttonInstall"].PerformClick();
                remote = Item(p => p.Id == id);
                Assert.Equal("Installed", Status(remote));
                Assert.True(File.Exists(installed));

                remote.Selected = true;
                tools.Items["buttonRemove"].PerformClick();
                Assert.False(File.Exists(installed));
                Assert.Equal("Uninstalled", Status(Item(p => p.Id == id)));
            }
            finally
            {
                settings["PluginsUrl"] = defaultUrl;
                File.Delete(local);
                File.Delete(installed);
                Directory.Delete(folder, true);
            }
        }
    }
}
