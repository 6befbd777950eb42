/*
 * Shows a dialog listing the plugins from the local list joined with the catalogue list, with
 * title, version, status and description per row. Install, Remove and Refresh each end in
 * LoadPlugins, which rebuilds the list and then resets the toolbar through UpdateButtons. The
 * selected row's Tag carries the PluginManagerItem that install and remove act on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AnnotationPro.Plugin.Model;
using AnnotationPro.Plugin.Service;
using AnnotationPro.Shared;

namespace AnnotationPro.Plugin
{
    /// <summary>
    /// Lists the plugins of the plugins folder joined with the catalogue's, each with its status,
    /// and installs, removes and refreshes them.
    /// </summary>
    public partial class FormPluginManager : Form
    {
        private readonly PluginService pluginService = new PluginService();

        public FormPluginManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list allows one selection, so the first selected item is the chosen plugin; the
        /// result is null when nothing is selected.
        /// </summary>
        private PluginManagerItem SelectedPlugin => listViewPlugins.SelectedItems.Count > 0 ? (PluginManagerItem)listViewPlugins.SelectedItems[0].Tag : null;

        private void LoadPlugins()
        {
            List<PluginManagerItem> remotePlugins;
            try
            {
                remotePlugins = pluginService.GetRemotePlugins();
                // Clearing the label removes an error left by an earlier failed load.
                labelCatalogue.Text = string.Empty;
            }
            catch (Exception ex)
            {
                // Without the catalogue the local plugins are still listed, all as Custom.
                remotePlugins = new List<PluginManagerItem>();
                labelCatalogue.Text = "Plugin catalogue not available: " + ex.Message;
            }

            // Clearing the items also clears the selection, so UpdateButtons below disables
            // Install and Remove until a row is picked again.
            listViewPlugins.Items.Clear();
            foreach (PluginManagerItem plugin in pluginService.JoinPlugins(pluginService.GetLocalPlugins(), remotePlugins))
            {
                ListViewItem item = new ListViewItem(new[] { plugin.Title, plugin.Version, plugin.Status.ToString(), plugin.Description });
                item.Tag = plugin;
                listViewPlugins.Items.Add(item);
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            PluginManagerItem plugin = SelectedPlugin;
            // Install is offered only for an Uninstalled plugin and Remove for every other status,
            // so exactly one of them is enabled for a selected row.
            buttonInstall.Enabled = plugin != null && plugin.Status == PluginManagerItemStatus.Uninstalled;
            buttonRemove.Enabled = plugin != null && plugin.Status != PluginManagerItemStatus.Uninstalled;
        }

        private void FormPluginManager_Load(object sender, EventArgs e)
        {
            LoadPlugins();
        }

        private void listViewPlugins_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed download is reported as a message, and the list is reloaded anyway to
                // show the status after the attempt.
                pluginService.DownloadPlugin(SelectedPlugin);
            }
            catch (Exception ex)
            {
                Utils.Info(ex.Message);
            }
            LoadPlugins();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            pluginService.RemovePlugin(SelectedPlugin);
            LoadPlugins();
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadPlugins();
        }
    }
}
