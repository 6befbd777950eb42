// Stand-in for the plugin catalogue web server that the plugin manager (AnnotationPro.Plugin
// WebService) reads: a loopback HTTP server that builds the catalogue page from the plugin zips of
// a folder and serves those zips.
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PluginCatalog
{
    public class CatalogServer : IDisposable
    {
        // A zip is named name-1.2.id.zip, as the plugin manager reads version and id from the link.
        private static readonly Regex ZipName = new Regex(@"^(.+)-(\d+\.\d+)\.(.+)\.zip$");
        private static readonly Regex Description = new Regex(@"^ \* Plugin Description: (.+)$", RegexOptions.Multiline);

        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public CatalogServer(string folder, int port)
        {
            this.folder = folder;
            Address = "http://localhost:" + port + "/plugins";
            listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        /// <summary>The catalogue page; the plugin manager's PluginsUrl setting points here.</summary>
        public string Address { get; }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }

                using (HttpListenerResponse response = context.Response)
                {
                    string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                    string zipPath = Path.Combine(folder, Path.GetFileName(path));
                    byte[] body;
                    if (path == "/plugins")
                    {
                        response.ContentType = "text/html; charset=utf-8";
                        body = Encoding.UTF8.GetBytes(BuildPage(context.Request.Url.GetLeftPart(UriPartial.Authority) + "/plugins/"));
                    }
                    else if (path.StartsWith("/plugins/") && ZipName.IsMatch(Path.GetFileName(path)) && File.Exists(zipPath))
                    {
                        response.ContentType = "application/zip";
                        body = File.ReadAllBytes(zipPath);
                    }
                    else
                    {
                        response.StatusCode = 404;
                        body = new byte[0];
                    }
                    response.ContentLength64 = body.Length;
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
        }

        /// <summary>
        /// One table row per zip under a header row: title, description, version, download link.
        /// Title, version and id come from the zip's name, the description from the header of the
        /// .cs file it holds.
        /// </summary>
        private string BuildPage(string zipBaseUrl)
        {
            StringBuilder page = new StringBuilder();
            page.AppendLine("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>Plugins</title></head><body>");
            page.AppendLine("<figure class=\"plugin-list\"><table>");
            page.AppendLine("<tr><th>Title</th><th>Description</th><th>Version</th><th>Download</th></tr>");
            foreach (string zipPath in Directory.GetFiles(folder, "*.zip"))
            {
                string fileName = Path.GetFileName(zipPath);
                Match name = ZipName.Match(fileName);
                if (!name.Success)
                {
                    continue;
                }
                page.AppendLine("<tr><td>" + WebUtility.HtmlEncode(name.Groups[1].Value.Replace("_", " ")) +
                    "</td><td>" + WebUtility.HtmlEncode(ReadDescription(zipPath)) +
                    "</td><td>" + name.Groups[2].Value +
                    "</td><td><a href=\"" + zipBaseUrl + Uri.EscapeDataString(fileName) + "\">Download</a></td></tr>");
            }
            page.AppendLine("</table></figure></body></html>");
            return page.ToString();
        }

        private static string ReadDescription(string zipPath)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipPath))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    if (entry.Name.EndsWith(".cs", StringComparison.OrdinalIgnoreCase))
                    {
                        using (StreamReader reader = new StreamReader(entry.Open(), Encoding.UTF8))
                        {
                            Match match = Description.Match(reader.ReadToEnd().Replace("\r", string.Empty));
                            return match.Success ? match.Groups[1].Value.Trim() : string.Empty;
                        }
                    }
                }
            }
            return string.Empty;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
