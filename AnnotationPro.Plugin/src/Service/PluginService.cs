/*
 * Builds the plugin manager's list by reading plugin source files from the plugins folder and
 * fetching the remote catalogue through a WebService instance, then merging the two lists by id.
 * Local metadata comes from comment header lines inside each .cs file, while remote metadata comes
 * from the catalogue page. Installing downloads a zip into the temporary folder, extracts it into
 * the plugins folder where GetLocalPlugins will find it, then deletes the zip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AnnotationPro.Shared;
using AnnotationPro.Plugin.Model;

namespace AnnotationPro.Plugin.Service
{
    public class PluginService
    {
        private WebService webService = new WebService();

        /// <summary>
        /// Applied with Multiline so ^ and $ match per line, e.g. the line " * Plugin Version: 1.2"
        /// yields "1.2".
        /// </summary>
        private const string PATTERN_VERSION = @"^ \* Plugin Version: (.+)$";
        private const string PATTERN_DESCRIPTION = @"^ \* Plugin Description: (.+)$";
        private const string PATTERN_ID = @"^ \* Plugin Id: (.+)$";

        /// <summary>
        /// Emits one builder.AppendLine statement per input line, escaping backslashes before
        /// quotes so the quote escapes are not doubled, e.g. say "x" becomes
        /// builder.AppendLine("say \"x\""); it reads with Encoding.Default, not the UTF-8 used by
        /// ReadLocalPlugin.
        /// </summary>
        public static string CreateCodeTemplateFromFile(string filePath)
        {
            string[] lines = File.ReadAllLines(filePath, Encoding.Default);
            StringBuilder sb = new StringBuilder();
            foreach (string line in lines)
            {
                sb.AppendLine("builder.AppendLine(\"" + line.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\");");
            }
            return sb.ToString();
        }

        public List<PluginManagerItem> GetRemotePlugins()
        {
            return webService.GetAllPlugins();
        }

        /// <summary>
        /// Here FilePath is the remote link, and its last segment names the temporary zip.
        /// </summary>
        public void DownloadPlugin(PluginManagerItem plugin)
        {
            string fileName = Path.GetFileName(plugin.FilePath);
            string filePath = Path.Combine(Utils.TemporaryFilesPath, fileName);
            webService.DownloadFile(plugin.FilePath, filePath);

            Utils.Decompress(filePath, Utils.PluginsPath);

            File.Delete(filePath);
        }

        /// <summary>
        /// Deletes only the single file at FilePath, which for a local item is the .cs file found
        /// by GetLocalPlugins.
        /// </summary>
        public void RemovePlugin(PluginManagerItem plugin)
        {
            File.Delete(plugin.FilePath);
        }

        public List<PluginManagerItem> GetLocalPlugins()
        {
            List<PluginManagerItem> pluginManagerItems = new List<PluginManagerItem>();
            // Searching subfolders finds plugins that extracted into their own directories.
            foreach (string pluginFile in Directory.GetFiles(Utils.PluginsPath, "*.cs", SearchOption.AllDirectories))
            {
                pluginManagerItems.Add(ReadLocalPlugin(pluginFile));
            }
            return pluginManagerItems;
        }

        /// <summary>
        /// A header line that is absent leaves that field as an empty string.
        /// </summary>
        private PluginManagerItem ReadLocalPlugin(string pluginFile)
        {
            string content = File.ReadAllText(pluginFile, Encoding.UTF8);

            string version = string.Empty;
            Match match = Regex.Match(content, PATTERN_VERSION, RegexOptions.Multiline);
            if (match.Success)
            {
                // With CRLF line endings $ matches before \n, so the capture ends in \r, which
                // Trim removes.
                version = match.Groups[1].Value.Trim();
            }

            string id = string.Empty;
            match = Regex.Match(content, PATTERN_ID, RegexOptions.Multiline);
            if (match.Success)
            {
                id = match.Groups[1].Value.Trim();
            }

            string description = string.Empty;
            match = Regex.Match(content, PATTERN_DESCRIPTION, RegexOptions.Multiline);
            if (match.Success)
            {
                description = match.Groups[1].Value.Trim();
            }

            // For example, "Export#Praat.cs" gives the title "Export - Praat".
            string title = Path.GetFileNameWithoutExtension(pluginFile).Replace("#", " - ");

            return new PluginManagerItem()
            {
                Id = id,
                Version = version,
                FilePath = pluginFile,
                Description = description,
                Title = title
            };
        }

        /// <summary>
        /// Every local plugin appears once, and remote plugins are added only when no local plugin
        /// shares their id.
        /// </summary>
        public List<PluginManagerItem> JoinPlugins(List<PluginManagerItem> localPlugins, List<PluginManagerItem> remotePlugins)
        {
            List<PluginManagerItem> pluginManagerItems = new List<PluginManagerItem>();

            foreach (PluginManagerItem localPlugin in localPlugins)
            {
                PluginManagerItem pluginManagerItem = new PluginManagerItem()
                {
                    Id = localPlugin.Id,
                    Version = localPlugin.Version,
                    FilePath = localPlugin.FilePath,
                    Title = localPlugin.Title,
                    Description = localPlugin.Description,
                    Status = PluginManagerItemStatus.Custom,
                };

                // A local plugin without an id stays Custom; a matched one takes the remote title
                // and description but keeps its local version and path.
                if (!string.IsNullOrEmpty(localPlugin.Id))
                {
                    PluginManagerItem remotePlugin = remotePlugins.FirstOrDefault(p => p.Id == localPlugin.Id);
                    if (remotePlugin != null)
                    {
                        pluginManagerItem.Title = remotePlugin.Title;
                        pluginManagerItem.Description = remotePlugin.Description;
                        pluginManagerItem.Status = PluginManagerItemStatus.Installed;
                    }
                }

                pluginManagerItems.Add(pluginManagerItem);
            }

            foreach (PluginManagerItem remotePlugin in remotePlugins)
            {
                // The empty-id check keeps a remote entry whose link gave no id from pairing with
                // a local plugin that also lacks one, so such entries are listed as Uninstalled.
                PluginManagerItem localPlugin = localPlugins.FirstOrDefault(p => p.Id == remotePlugin.Id && remotePlugin.Id != string.Empty);
                if (localPlugin == null)
                {
                    PluginManagerItem pluginManagerItem = new PluginManagerItem()
                    {
                        Id = remotePlugin.Id,
                        Version = remotePlugin.Version,
                        Title = remotePlugin.Title,
                        FilePath = remotePlugin.FilePath,
                        Description = remotePlugin.Description,
                        Status = PluginManagerItemStatus.Uninstalled,
                    };
                    pluginManagerItems.Add(pluginManagerItem);
                }
            }

            return pluginManagerItems;
        }

    }
}
