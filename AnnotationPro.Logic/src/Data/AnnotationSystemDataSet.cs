/*
 * Defines the typed DataSet for one annotation: five tables (Configuration, AudioFile, VideoFile,
 * Layer, Segment) built on TypedTable and TypedRow, and two relations from Layer and VideoFile to
 * Segment. Each table's constructor lists its columns as name, type and value triples and passes a
 * factory that wraps a DataRowBuilder in the matching row class. Each Add...Row method hands its
 * arguments to AddRow in that same column order. Row classes read columns by name through Get<T>,
 * and LayerRow.GetSegmentRows follows Layer_Segment from a layer to its segments.
 */
using System;
using System.Data;

namespace AnnotationPro.Data
{
    /// <summary>
    /// The annotation file model (annotation.xml inside .ant, or the whole .antx file).
    /// </summary>
    public class AnnotationSystemDataSet : DataSet
    {
        /// <summary>
        /// The name given to the base constructor becomes DataSetName, which WriteXml uses as the
        /// root element, so renaming it changes the XML that is written.
        /// </summary>
        public AnnotationSystemDataSet() : base("AnnotationSystemDataSet")
        {
            // ReadXml maps elements to these tables by name and namespace, so a different value
            // here would stop earlier saved files from matching the tables.
            Namespace = "http://tempuri.org/AnnotationSystemDataSet.xsd";
            // Tables are added before the relations because a DataRelation needs both its tables
            // in the same DataSet. The properties already hold their tables at this point, since
            // auto-property initializers run before the constructor body.
            Tables.Add(Configuration);
            Tables.Add(AudioFile);
            Tables.Add(VideoFile);
            Tables.Add(Layer);
            Tables.Add(Segment);
            // With constraints created by default, this relation puts a unique constraint on
            // Layer.Id and a foreign key on Segment.IdLayer. A duplicate layer Id, or a segment
            // whose IdLayer matches no layer, is rejected while constraints are enforced. The
            // foreign key's default rules cascade a layer's deletion or Id change to its segments.
            Relations.Add("Layer_Segment", Layer.Columns["Id"], Segment.Columns["IdLayer"]);
            // Segments without a video point at Guid.Empty, so this relation has no constraint.
            Relations.Add("VideoFile_Segment", VideoFile.Columns["Id"], Segment.Columns["IdVideoFile"], false);
        }

        /// <summary>
        /// The properties are get-only and set once per DataSet, so the tables added to Tables are
        /// always the instances these properties return.
        /// </summary>
        public ConfigurationDataTable Configuration { get; } = new ConfigurationDataTable();
        public AudioFileDataTable AudioFile { get; } = new AudioFileDataTable();
        public VideoFileDataTable VideoFile { get; } = new VideoFileDataTable();
        public LayerDataTable Layer { get; } = new LayerDataTable();
        public SegmentDataTable Segment { get; } = new SegmentDataTable();

        public class ConfigurationDataTable : TypedTable<ConfigurationRow>
        {
            /// <summary>
            /// After the table name and row factory come the columns as name, type and value
            /// triples. The factory is what lets rows of this table be cast to ConfigurationRow.
            /// </summary>
            public ConfigurationDataTable() : base("Configuration", b => new ConfigurationRow(b),
                "Key", typeof(string), "",
                "Value", typeof(string), "")
            {
            }

            public ConfigurationRow AddConfigurationRow(string key, string value) => AddRow(key, value);
        }

        public class ConfigurationRow : TypedRow
        {
            internal ConfigurationRow(DataRowBuilder builder) : base(builder) { }
            public string Key => Get<string>("Key");
            public string Value => Get<string>("Value");
        }

        public class AudioFileDataTable : TypedTable<AudioFileRow>
        {
            public AudioFileDataTable() : base("AudioFile", b => new AudioFileRow(b),
                "Id", typeof(Guid), Guid.Empty,
                "Name", typeof(string), "",
                "FileName", typeof(string), "",
                "External", typeof(bool), false,
                "Current", typeof(bool), false)
            {
            }

            /// <summary>
            /// Arguments reach AddRow by position, so their order must follow the constructor's
            /// column list: Id, Name, FileName, External, Current. A new column needs a value at
            /// the same position in both places.
            /// </summary>
            public AudioFileRow AddAudioFileRow(Guid id, string name, string fileName, bool external, bool current)
                => AddRow(id, name, fileName, external, current);
        }

        public class AudioFileRow : TypedRow
        {
            internal AudioFileRow(DataRowBuilder builder) : base(builder) { }
            public Guid Id => Get<Guid>("Id");
            public string Name => Get<string>("Name");
            public string FileName => Get<string>("FileName");
            public bool External => Get<bool>("External");
            public bool Current => Get<bool>("Current");
        }

        public class VideoFileDataTable : TypedTable<VideoFileRow>
        {
            public VideoFileDataTable() : base("VideoFile", b => new VideoFileRow(b),
                "Id", typeof(Guid), Guid.Empty,
                "Name", typeof(string), "",
                "FileName", typeof(string), "",
                "Duration", typeof(double), 0.0)
            {
            }

            public VideoFileRow AddVideoFileRow(Guid id, string name, string fileName, double duration)
                => AddRow(id, name, fileName, duration);
        }

        public class VideoFileRow : TypedRow
        {
            internal VideoFileRow(DataRowBuilder builder) : base(builder) { }
            public Guid Id => Get<Guid>("Id");
            public string Name => Get<string>("Name");
            public string FileName => Get<string>("FileName");
            public double Duration => Get<double>("Duration");
        }

        public class LayerDataTable : TypedTable<LayerRow>
        {
            /// <summary>
            /// Colour columns hold ints from ToArgb. The SystemColors defaults are read when the
            /// table is constructed, so they reflect the system colours at that moment.
            /// </summary>
            public LayerDataTable() : base("Layer", b => new LayerRow(b),
                "Id", typeof(Guid), Guid.Empty,
                "Name", typeof(string), "",
                "ForeColor", typeof(int), System.Drawing.SystemColors.ControlText.ToArgb(),
                "BackColor", typeof(int), System.Drawing.SystemColors.Control.ToArgb(),
                "IsSelected", typeof(bool), false,
                "Height", typeof(int), 70,
                "CoordinateControlStyle", typeof(int), 0,
                "IsLocked", typeof(bool), false,
                "IsClosed", typeof(bool), false,
                "ShowOnSpectrogram", typeof(bool), false,
                "ShowAsChart", typeof(bool), false,
                "ChartMinimum", typeof(double), -50.0,
                "ChartMaximum", typeof(double), 50.0,
                "ShowBoundaries", typeof(bool), true,
                "IncludeInFrequency", typeof(bool), false,
                "Parameter1Name", typeof(string), "Parameter 1",
                "Parameter2Name", typeof(string), "Parameter 2",
                "Parameter3Name", typeof(string), "Parameter 3",
                "IsVisible", typeof(bool), true,
                "FontSize", typeof(int), 10,
                "VideoPlayerIndex", typeof(int), 0)
            {
            }

            /// <summary>
            /// All 21 parameters go to AddRow by position. Swapping two of the same type, such as
            /// isLocked and isClosed, still compiles but stores each value in the other's column.
            /// </summary>
            public LayerRow AddLayerRow(Guid id, string name, int foreColor, int backColor, bool isSelected, int height,
                int coordinateControlStyle, bool isLocked, bool isClosed, bool showOnSpectrogram, bool showAsChart,
                double chartMinimum, double chartMaximum, bool showBoundaries, bool includeInFrequency,
                string parameter1Name, string parameter2Name, string parameter3Name, bool isVisible, int fontSize,
                int videoPlayerIndex)
                => AddRow(id, name, foreColor, backColor, isSelected, height, coordinateControlStyle, isLocked, isClosed,
                    showOnSpectrogram, showAsChart, chartMinimum, chartMaximum, showBoundaries, includeInFrequency,
                    parameter1Name, parameter2Name, parameter3Name, isVisible, fontSize, videoPlayerIndex);
        }

        public class LayerRow : TypedRow
        {
            internal LayerRow(DataRowBuilder builder) : base(builder) { }
            public Guid Id => Get<Guid>("Id");
            public string Name => Get<string>("Name");
            public int ForeColor => Get<int>("ForeColor");
            public int BackColor => Get<int>("BackColor");
            public bool IsSelected => Get<bool>("IsSelected");
            public int Height => Get<int>("Height");
            public int CoordinateControlStyle => Get<int>("CoordinateControlStyle");
            public bool IsLocked => Get<bool>("IsLocked");
            public bool IsClosed => Get<bool>("IsClosed");
            public bool ShowOnSpectrogram => Get<bool>("ShowOnSpectrogram");
            public bool ShowAsChart => Get<bool>("ShowAsChart");
            public double ChartMinimum => Get<double>("ChartMinimum");
            public double ChartMaximum => Get<double>("ChartMaximum");
            public bool ShowBoundaries => Get<bool>("ShowBoundaries");
            public bool IncludeInFrequency => Get<bool>("IncludeInFrequency");
            public string Parameter1Name => Get<string>("Parameter1Name");
            public string Parameter2Name => Get<string>("Parameter2Name");
            public string Parameter3Name => Get<string>("Parameter3Name");
            public bool IsVisible => Get<bool>("IsVisible");
            public int FontSize => Get<int>("FontSize");
            public int VideoPlayerIndex => Get<int>("VideoPlayerIndex");

            /// <summary>
            /// Returns the rows whose IdLayer equals this layer's Id, found through the
            /// Layer_Segment relation, with each cast to SegmentRow. A layer with no segments gives
            /// an empty array. The cast relies on Segment rows being built by SegmentDataTable's
            /// factory.
            /// </summary>
            public SegmentRow[] GetSegmentRows() => Array.ConvertAll(GetChildRows("Layer_Segment"), row => (SegmentRow)row);
        }

        public class SegmentDataTable : TypedTable<SegmentRow>
        {
            /// <summary>
            /// Segment colours default to fixed ARGB values: Color.Black.ToArgb() is -16777216
            /// (0xFF000000) and Color.White.ToArgb() is -1.
            /// </summary>
            public SegmentDataTable() : base("Segment", b => new SegmentRow(b),
                "Id", typeof(Guid), Guid.Empty,
                "IdLayer", typeof(Guid), Guid.Empty,
                "Label", typeof(string), "",
                "ForeColor", typeof(int), System.Drawing.Color.Black.ToArgb(),
                "BackColor", typeof(int), System.Drawing.Color.White.ToArgb(),
                "BorderColor", typeof(int), System.Drawing.Color.Black.ToArgb(),
                "Start", typeof(double), 0.0,
                "Duration", typeof(double), 0.0,
                "IsSelected", typeof(bool), false,
                "Feature", typeof(string), "",
                "Language", typeof(string), "",
                "Group", typeof(string), "",
                "Name", typeof(string), "",
                "Parameter1", typeof(string), "",
                "Parameter2", typeof(string), "",
                "Parameter3", typeof(string), "",
                "IsMarker", typeof(bool), false,
                "Marker", typeof(string), "",
                "RScript", typeof(string), "",
                "IdVideoFile", typeof(Guid), Guid.Empty,
                "VideoOffset", typeof(int), 0)
            {
            }

            /// <summary>
            /// The caller passes parent rows, and their Ids are stored in place of Guids. A null
            /// parent yields null through ?. for IdLayer or IdVideoFile. Since Layer_Segment
            /// enforces a foreign key, a non-null layer row must carry an Id present in this
            /// DataSet's Layer table.
            /// </summary>
            public SegmentRow AddSegmentRow(Guid id, LayerRow parentLayerRow, string label, int foreColor, int backColor,
                int borderColor, double start, double duration, bool isSelected, string feature, string language,
                string group, string name, string parameter1, string parameter2, string parameter3, bool isMarker,
                string marker, string rScript, VideoFileRow parentVideoFileRow, int videoOffset)
                => AddRow(id, parentLayerRow?.Id, label, foreColor, backColor, borderColor, start, duration, isSelected,
                    feature, language, group, name, parameter1, parameter2, parameter3, isMarker, marker, rScript,
                    parentVideoFileRow?.Id, videoOffset);
        }

        /// <summary>
        /// Each property reads its column by name through Get&lt;T&gt;, so renaming a column in
        /// SegmentDataTable means renaming the string here too.
        /// </summary>
        public class SegmentRow : TypedRow
        {
            internal SegmentRow(DataRowBuilder builder) : base(builder) { }
            public Guid Id => Get<Guid>("Id");
            public Guid IdLayer => Get<Guid>("IdLayer");
            public string Label => Get<string>("Label");
            public int ForeColor => Get<int>("ForeColor");
            public int BackColor => Get<int>("BackColor");
            public int BorderColor => Get<int>("BorderColor");
            public double Start => Get<double>("Start");
            public double Duration => Get<double>("Duration");
            public bool IsSelected => Get<bool>("IsSelected");
            public string Feature => Get<string>("Feature");
            public string Language => Get<string>("Language");
            public string Group => Get<string>("Group");
            public string Name => Get<string>("Name");
            public string Parameter1 => Get<string>("Parameter1");
            public string Parameter2 => Get<string>("Parameter2");
            public string Parameter3 => Get<string>("Parameter3");
            public bool IsMarker => Get<bool>("IsMarker");
            public string Marker => Get<string>("Marker");
            public string RScript => Get<string>("RScript");
            public Guid IdVideoFile => Get<Guid>("IdVideoFile");
            public int VideoOffset => Get<int>("VideoOffset");
        }
    }
}
