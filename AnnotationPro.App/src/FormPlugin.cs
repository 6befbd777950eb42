using System;
using System.IO;
using System.Windows.Forms;
using AnnotationPro.Plugin.Model;

namespace AnnotationPro.App
{
    /// <summary>
    /// The New Plugin wizard: the user names the plugin and picks its options, and OK writes the
    /// generated source into the plugins folder, where the Plugins menu lists it.
    /// </summary>
    public partial class FormPlugin : Form
    {
        private readonly PluginObject plugin;

        public FormPlugin(PluginObject plugin)
        {
            InitializeComponent();
            this.plugin = plugin;
            this.textBoxFileName.Text = plugin.FileName;
            this.checkBoxSelectLayers.Checked = plugin.SelectLayers;
            this.checkBoxIgnoreLayers.Checked = plugin.IgnoreLayers;
            this.checkBoxIgnoreLabels.Checked = plugin.IgnoreLabels;
            this.checkBoxReplaceLabels.Checked = plugin.ReplaceLabels;
            this.checkBoxWorkspaceMode.Checked = plugin.WorkspaceMode;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            plugin.FileName = this.textBoxFileName.Text;
            plugin.SelectLayers = this.checkBoxSelectLayers.Checked;
            plugin.IgnoreLayers = this.checkBoxIgnoreLayers.Checked;
            plugin.IgnoreLabels = this.checkBoxIgnoreLabels.Checked;
            plugin.ReplaceLabels = this.checkBoxReplaceLabels.Checked;
            plugin.WorkspaceMode = this.checkBoxWorkspaceMode.Checked;

            File.WriteAllText(plugin.GetFilePath(), plugin.BuildCode());
            this.DialogResult = DialogResult.OK;
        }
    }
}
