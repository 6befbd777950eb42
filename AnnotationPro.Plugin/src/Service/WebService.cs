/*
 * Downloads the configured catalogue page, turns each data row of its plugin table into a
 * PluginManagerItem, and downloads files with WebClient. Version and id come from the zip link's
 * file name, not from the page text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using AnnotationPro.Plugin.Model;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;

namespace AnnotationPro.Plugin.Service
{
    public class WebService
    {
        // The catalogue address is a setting; the zip links are expected on the same host.
        private static string PLUGINS_URL => Properties.Settings.Default.PluginsUrl;
        private static string PATTERN_FILE_NAME => "^" + Regex.Escape(new Uri(PLUGINS_URL).GetLeftPart(UriPartial.Authority)) + @"/.+/(.+)-(\d+\.\d+)\.(.+)\.zip$";

        public WebService()
        {
            // This sets a process-wide setting on every construction, affecting all later
            // connections.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }

        public string LoadWebContent(string url)
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.Encoding = Encoding.UTF8;
                return webClient.DownloadString(url);
            }
        }

        public List<PluginManagerItem> GetAllPlugins()
        {
            return ParsePluginsInfoFromContent(LoadWebContent(PLUGINS_URL));
        }

        private List<PluginManagerItem> ParsePluginsInfoFromContent(string content)
        {
            List<PluginManagerItem> pluginInfos = new List<PluginManagerItem>();
            // The first matched row is treated as the table header and skipped.
            var pluginRows = new HtmlParser().ParseDocument(content).QuerySelectorAll("figure.plugin-list table tr");
            int index = 0;
            foreach (IElement pluginRow in pluginRows)
            {
                if (index == 0)
                {
                    // is header row, ignore it
                    index++;
                    continue;
                }
                pluginInfos.Add(ParsePluginInfo(pluginRow));
                index++;
            }
            return pluginInfos;
        }

        private PluginManagerItem ParsePluginInfo(IElement pluginRow)
        {
            // Cells are read by position: title first, description second, download link in the
            // fourth.
            var columns = pluginRow.Children.ToList();

            string title = PlainText(columns[0].TextContent);
            string description = PlainText(columns[1].TextContent);
            string filePath = PlainText(columns[3].QuerySelector("a")?.GetAttribute("href"));

            string version = string.Empty;
            string id = string.Empty;
            // A link that does not match leaves id and version empty, so JoinPlugins never pairs
            // this entry with a local plugin.
            Match match = Regex.Match(filePath, PATTERN_FILE_NAME);
            if (match.Success)
            {
                version = match.Groups[2].Value;
                id = match.Groups[3].Value;
            }

            return new PluginManagerItem()
            {
                Id = id,
                Title = title,
                Description = description,
                Version = version,
                FilePath = filePath,
            };
        }

        private string PlainText(string html)
        {
            // Entities are decoded before tags are stripped, so "&lt;b&gt;Tool&lt;/b&gt;" becomes
            // "<b>Tool</b>" and then "Tool".
            return Regex.Replace(WebUtility.HtmlDecode(html), "<.*?>", string.Empty).Trim();
        }

        public void DownloadFile(string sourceUrl, string destinationPath)
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.DownloadFile(sourceUrl, destinationPath);
            }
        }
    }
}
