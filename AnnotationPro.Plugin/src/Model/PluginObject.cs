/*
 * Holds the options for a new plugin and turns them into C# source text for a class implementing
 * IAnnotationPlugin. The five flags are read only by BuildCode, where each decides whether a block
 * of fields, checks or calls is written into the generated class. FileName and GetFilePath give a
 * .cs path under Utils.PluginsPath. When run, the generated plugin reads the annotation from the
 * editor, filters its layers, passes every segment of each kept layer to ProcessSegment, then
 * refreshes the editor's layers.
 */
using AnnotationPro.Shared;
using System.IO;
using System.Text;

namespace AnnotationPro.Plugin.Model
{
    public class PluginObject
    {
        /// <summary>
        /// Extension that GetFilePath appends, matching the C# source BuildCode produces.
        /// </summary>
        private const string PLUGIN_EXTENSION = ".cs";

        /// <summary>
        /// Backing field for FileName, holding either its initial value or a value already passed
        /// through the setter's cleanup.
        /// </summary>
        private string fileName = string.Empty;

        /// <summary>
        /// With every option off, BuildCode emits only the fixed skeleton: SelectLayers keeps every
        /// layer and ProcessSegment has an empty body.
        /// </summary>
        public PluginObject()
        {
            this.SelectLayers = false;
            this.IgnoreLayers = false;
            this.IgnoreLabels = false;
            this.ReplaceLabels = false;
            this.WorkspaceMode = false;
        }

        public PluginObject(bool selectLayers, bool ignoreLayers, bool ignoreLabels, bool replaceLabels, bool workspaceMode)
        {
            this.SelectLayers = selectLayers;
            this.IgnoreLayers = ignoreLayers;
            this.IgnoreLabels = ignoreLabels;
            this.ReplaceLabels = replaceLabels;
            this.WorkspaceMode = workspaceMode;
        }

        public bool SelectLayers { get; set; }

        public bool IgnoreLayers { get; set; }

        public bool IgnoreLabels { get; set; }

        public bool ReplaceLabels { get; set; }

        public bool WorkspaceMode { get; set; }

        /// <summary>
        /// The setter stores the value after Utils.RemoveFileNameIllegalChars, so reading it back
        /// may give a different string than was assigned.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = Utils.RemoveFileNameIllegalChars(value);
            }
        }

        /// <summary>
        /// Combines Utils.PluginsPath with the cleaned name plus .cs; FileName "Trim" gives Trim.cs
        /// inside that folder.
        /// </summary>
        public string GetFilePath()
        {
            return Path.Combine(Utils.PluginsPath, this.FileName + PLUGIN_EXTENSION);
        }

        /// <summary>
        /// Emits the source in a fixed order: usings and class header, optional list fields,
        /// annotation and audio fields, optional ReplacePattern class, then SelectLayers, Run,
        /// ProcessLayer, ProcessSegment and the closing braces.
        /// </summary>
        public string BuildCode()
        {
            StringBuilder code = new StringBuilder();

            code.AppendLine("using AnnotationPro.Logic;");
            code.AppendLine("using AnnotationPro.Presentation;");
            code.AppendLine("using System.Collections.Generic;");
            code.AppendLine("");
            code.AppendLine("namespace AnnotationPro.Plugin");
            code.AppendLine("{");
            // The generated class is always named AnnotationPlugin and implements
            // IAnnotationPlugin, so its Run method is the entry point.
            code.AppendLine("    public class AnnotationPlugin : IAnnotationPlugin");
            code.AppendLine("    {");

            // This field is read by the check emitted later under the same flag; the two blocks
            // must stay paired or the generated source names a missing field.
            if (this.SelectLayers)
            {
                code.AppendLine("        // add new layers to load only them");
                code.AppendLine("        private readonly List<string> selectLayers = new List<string>() {");
                code.AppendLine("            \"Layer1\",");
                code.AppendLine("            \"Layer2\",");
                code.AppendLine("        };");
                code.AppendLine("");
            }

            if (this.IgnoreLayers)
            {
                code.AppendLine("        // add new layers to ignore them");
                code.AppendLine("        private readonly List<string> ignoreLayers = new List<string>() {");
                code.AppendLine("            \"Layer3\",");
                code.AppendLine("            \"Layer4\",");
                code.AppendLine("        };");
                code.AppendLine("");
            }

            // The generated check uses List.Contains on segment.Label, so a label is ignored only
            // on a whole-string match, not a substring.
            if (this.IgnoreLabels)
            {
                code.AppendLine("        // add new labels to ignore them");
                code.AppendLine("        private readonly List<string> ignoreLabels = new List<string>() {");
                code.AppendLine("            \"aaa\",");
                code.AppendLine("            \"bbb\",");
                code.AppendLine("            \"ccc\",");
                code.AppendLine("        };");
                code.AppendLine("");
            }

            // These entries are ReplacePattern objects, a nested class emitted further down under
            // the same flag.
            if (this.ReplaceLabels)
            {
                code.AppendLine("        // add new patterns to create new replacement rule");
                code.AppendLine("        private readonly List<ReplacePattern> replacePatterns = new List<ReplacePattern>()");
                code.AppendLine("        {");
                code.AppendLine("            new ReplacePattern(\"@\", \"[1]\"), // replace '@' by '[1]' in labels");
                code.AppendLine("            new ReplacePattern(\"#\", string.Empty), // remove '#' from labels");
                code.AppendLine("        };");
                code.AppendLine("");
            }

            code.AppendLine("        private Annotation annotation;");
            code.AppendLine("        private Audio audio;");
            code.AppendLine("");

            if (this.ReplaceLabels)
            {
                code.AppendLine("        private class ReplacePattern");
                code.AppendLine("        {");
                code.AppendLine("            public ReplacePattern(string find, string replace)");
                code.AppendLine("            {");
                code.AppendLine("                Find = find;");
                code.AppendLine("                Replace = replace;");
                code.AppendLine("            }");
                code.AppendLine("");
                code.AppendLine("            public string Find { get; set; }");
                code.AppendLine("            public string Replace { get; set; }");
                code.AppendLine("        }");
                code.AppendLine("");
            }

            // The generated SelectLayers copies layers from annotation.Layers into a new
            // LayerCollection, skipping those rejected by the checks below.
            code.AppendLine("        public LayerCollection SelectLayers()");
            code.AppendLine("        {");
            code.AppendLine("            LayerCollection layers = new LayerCollection();");
            code.AppendLine("");
            code.AppendLine("            foreach(var layer in annotation.Layers)");
            code.AppendLine("            {");

            // The select check is written before the ignore check; with both flags a layer is kept
            // only if it is in selectLayers and not in ignoreLayers.
            if (this.SelectLayers)
            {
                code.AppendLine("                // ignore not selected layers");
                code.AppendLine("                if (!selectLayers.Contains(layer.Name)) continue;");
                code.AppendLine("");
            }

            if (this.IgnoreLayers)
            {
                code.AppendLine("                // ignore layers");
                code.AppendLine("                if (ignoreLayers.Contains(layer.Name)) continue;");
                code.AppendLine("");
            }

            code.AppendLine("                layers.Add(layer);");
            code.AppendLine("            }");
            code.AppendLine("");
            code.AppendLine("            return layers;");
            code.AppendLine("        }");
            code.AppendLine("");
            code.AppendLine("        public void Run(AnnotationEditor editor)");
            code.AppendLine("        {");
            // The fields are set before SelectLayers is called, because that method reads
            // annotation.Layers.
            code.AppendLine("            annotation = editor.Synchronizer.DataServer.Annotation;");
            code.AppendLine("            audio = editor.Synchronizer.DataServer.Audio;");
            code.AppendLine("");
            code.AppendLine("            LayerCollection layers = SelectLayers();");
            code.AppendLine("");
            code.AppendLine("            foreach (LayerObject layer in layers)");
            code.AppendLine("            {");
            code.AppendLine("                ProcessLayer(layer);");
            code.AppendLine("            }");
            code.AppendLine("");
            // The generated Run calls RefreshLayers only once, after every kept layer has been
            // processed.
            code.AppendLine("            editor.RefreshLayers(false);");
            code.AppendLine("");

            // With WorkspaceMode, SaveAnnotation becomes the last step of the generated Run, after
            // the refresh.
            if (this.WorkspaceMode)
            {
                code.AppendLine("           // need for workspace mode plugins");
                code.AppendLine("           editor.SaveAnnotation();");
                code.AppendLine("");
            }

            code.AppendLine("        }");
            code.AppendLine("");
            code.AppendLine("        private void ProcessLayer(LayerObject layer)");
            code.AppendLine("        {");
            code.AppendLine("            foreach (SegmentObject segment in layer.Segments)");
            code.AppendLine("            {");
            code.AppendLine("                ProcessSegment(segment);");
            code.AppendLine("            }");
            code.AppendLine("        }");
            code.AppendLine("");
            code.AppendLine("        private void ProcessSegment(SegmentObject segment)");
            code.AppendLine("        {");

            // The ignore check returns before the replacement loop, so a label found in
            // ignoreLabels is never rewritten.
            if (this.IgnoreLabels)
            {
                code.AppendLine("            // ignore labels");
                code.AppendLine("            if (ignoreLabels.Contains(segment.Label)) return;");
                code.AppendLine("");
            }

            // Patterns run in list order, each on the previous result: the label "a@#" becomes
            // "a[1]#", then "a[1]".
            if (this.ReplaceLabels)
            {
                code.AppendLine("            // replace in labels");
                code.AppendLine("            foreach (var pattern in replacePatterns)");
                code.AppendLine("            {");
                code.AppendLine("                segment.Label = segment.Label.Replace(pattern.Find, pattern.Replace);");
                code.AppendLine("            }");
            }

            code.AppendLine("        }");
            code.AppendLine("    }");
            code.AppendLine("}");

            // Only the text is returned; nothing here writes it to the path from GetFilePath.
            return code.ToString();
        }
    }
}
