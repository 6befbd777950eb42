/*
 * Describes one plugin entry by id, title, description, version and file path, with a status from
 * four states.
 */
namespace AnnotationPro.Plugin.Model
{
    public enum PluginManagerItemStatus
    {
        None,
        Custom,
        Installed,
        Uninstalled
    }

    public class PluginManagerItem
    {
        public PluginManagerItem()
        {
        }

        /// <summary>
        /// Status is not a parameter here, so it keeps its default value, None, the enum's first
        /// member.
        /// </summary>
        public PluginManagerItem(string id, string title, string description, string version, string filePath)
        {
            this.Id = id;

            this.Title = title;

            this.Description = description;

            this.Version = version;

            this.FilePath = filePath;
        }

        public string Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Version { get; set; }

        public string FilePath { get; set; }

        public PluginManagerItemStatus Status { get; set; }

        /// <summary>
        /// Formats the entry as id, colon, title, e.g. "p1: Trim".
        /// </summary>
        public override string ToString()
        {
            return $"{this.Id}: {this.Title}";
        }
    }
}
