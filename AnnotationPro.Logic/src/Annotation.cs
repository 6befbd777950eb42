/*
 * Holds one speech annotation as layers of timed segments, together with audio, video, settings,
 * speaker and configuration collections, and moves it between memory, a per-instance temporary
 * data folder and disk. Open unpacks an .ant zip archive or copies an .antx XML into that folder,
 * reads annotation.xml through AnnotationSystemDataSet and then LoadData. Save reverses this
 * through SaveData and then zips the folder or copies the XML out. Most edits (grouping, pause
 * filling, find/replace, clipboard, alignment) change segments in place and set IsModified, which
 * raises Modified unless Loading is set. Segment positions are sample counts, so Samplerate links
 * them to the seconds and milliseconds used by imports and exports.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using AnnotationPro.Data;
using AnnotationPro.Shared;
using static AnnotationPro.Shared.EventHandlers;
using ICSharpCode.SharpZipLib.Zip;
using System.Text.RegularExpressions;
using AnnotationPro.Logic.ImportExport.BVH;
using AnnotationPro.Logic.ImportExport.XRA;
using AnnotationPro.Logic.ImportExport.ELAN;
using AnnotationPro.Logic.ImportExport.WAV;

namespace AnnotationPro.Logic
{
	/// <summary>
	/// Represents main logic of speech data annotation.
	/// </summary>
	public class Annotation : Component
	{
		/// <summary>
		/// Format number written by New under the Version key and by SaveData under FileVersion.
		/// CheckAnnotationFormat asks the user before opening a file whose FileVersion is greater
		/// than this value.
		/// </summary>
		private const int   annotationVersion                       = 5;

        /// <summary>
        /// Backing field for IsModified. New, SetModifiedSilent and Open write it directly so that
        /// no Modified event is raised, and the save prompts in New and Open read it.
        /// </summary>
        private bool        isModified                              = false;

        /// <summary>
        /// Keys of the configuration entries that LoadData copies into the matching string
        /// properties and SaveData fills back from them. Samplerate and FileVersion are stored the
        /// same way, as text.
        /// </summary>
        public const string CONFIGURATION_FILE_VERSION_KEY          = "FileVersion";
        public const string CONFIGURATION_MODIFIED_KEY              = "Modified";
        public const string CONFIGURATION_SAMPLERATE_KEY            = "Samplerate";
        public const string CONFIGURATION_AUTHOR_KEY                = "Author";
        public const string CONFIGURATION_PROJECT_TITLE_KEY         = "ProjectTitle";
        public const string CONFIGURATION_PROJECT_ENVIRONMENT_KEY   = "ProjectEnvironment";
        public const string CONFIGURATION_PROJECT_NOISES_KEY        = "ProjectNoises";
        public const string CONFIGURATION_PROJECT_COLLECTION_KEY    = "ProjectCollection";
        public const string CONFIGURATION_PROJECT_CORPUS_TYPE_KEY   = "ProjectCorpusType";
        public const string CONFIGURATION_PROJECT_CORPUS_OWNER_KEY  = "ProjectCorpusOwner";
        public const string CONFIGURATION_PROJECT_LICENSE_KEY       = "ProjectLicense";
        public const string CONFIGURATION_PROJECT_DESCRIPTION_KEY   = "ProjectDescription";

		#region Properties and Variables
		
		/// <summary>
		/// Designer container, created by InitializeComponent and disposed in Dispose(bool).
		/// </summary>
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Get or sets collection of Layers.
        /// </summary>
        [Category("Annotation"), Description("Layers collection")]
        public LayerCollection Layers { get; set; } = new LayerCollection();

        /// <summary>
        /// Get or sets collection of AudioFiles.
        /// </summary>
        [Category("Annotation"), Description("Audio Files collection")]
        public AudioFileCollection AudioFiles { get; set; } = new AudioFileCollection();

        /// <summary>
        /// Get or sets collection of Video Files.
        /// </summary>
        [Category("Annotation"), Description("Video Files collection")]
        public VideoFileCollection VideoFiles { get; set; } = new VideoFileCollection();

        /// <summary>
        /// Get or sets collection of Settings.
        /// </summary>
        [Category("Annotation"), Description("Settings collection")]
        public SettingsCollection Settings { get; set; } = new SettingsCollection();

        /// <summary>
        /// Get or sets collection of Speakers.
        /// </summary>
        [Category("Annotation"), Description("Speakers collection")]
        public SpeakerCollection Speakers { get; set; } = new SpeakerCollection();

        /// <summary>
        /// Get or sets collection of Configurations.
        /// </summary>
        [Category("Annotation"), Description("Configuration collection")]
        public ConfigurationCollection Configuration { get; set; } = new ConfigurationCollection();

        /// <summary>
        /// Get or sets folder with data.
        /// </summary>
        [Category("Annotation"), Description("Folder for data")]
        public string DataFolder { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets FilePath of annotation.
        /// </summary>
        [Category("Annotation"), Description("Annotation File Path")]
        public string FilePath { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets Author of annotation.
        /// </summary>
        [Category("Annotation"), Description("Author of the annotation")]
        public string Author { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets samplerate of annotation.
        /// </summary>
        private int samplerate = 44100;

        /// <summary>
        /// Gets or sets current annotation samplerate. If set annotation will be converted to new samplerate.
        /// </summary>
        [Category("Annotation"), Description("Current annotation samplerate")]
        public int Samplerate
        {
            // Positions are stored in samples, so this rate is the divisor every seconds or
            // milliseconds conversion in the class uses.
            get { return samplerate; }
            set
            {
                // A change from a nonzero rate rescales every segment before the field is updated,
                // because ConvertSamplerate reads the old rate from this property. For example,
                // going from 44100 to 22050 halves each Start and Duration. When the current rate
                // is 0, as LoadData stores for an empty value, the new rate is taken without
                // rescaling.
                if (samplerate != 0 && value != samplerate)
                {
                        ConvertSamplerate(value);
                        IsModified = true;
                }
                samplerate = value;
            }
        }

        /// <summary>
        /// Get or sets modified flag. If sets Modified=true, Modified event is called. 
        /// </summary>
        [Category("Annotation"), Description("Gets or sets modified flag. If sets Modified=true, Modified event is called. ")]
        public bool IsModified
        {
            get { return isModified;}
            set
            {
                // While Loading is true the setter does nothing at all: neither the field nor the
                // Modified event changes. SetModifiedSilent is the way to write the flag during
                // that time.
                if (!Loading)
                {
                    isModified = value;
                    if (Modified != null)
                        Modified(this, new EventArgs() );
                }
            }
        }

        /// <summary>
        /// Get or sets inSessionMode property. Some logic will be changed if in session mode.
        /// </summary>
        [Category("Annotation"), Description("Gets or sets session mode")]
        public bool InSessionMode { get; set; }

        /// <summary>
        /// Get or sets inSessionMode property. Some logic will be changed if in session mode.
        /// </summary>
        [Category("Annotation"), Description("Gets or sets locking layers in session")]
        public bool LockExistingLayersInSession { get; set; }

        /// <summary>
        /// Get reference to selected layer in DataServer if any.
        /// </summary>
        [Category("Annotation"), Description("Get reference to selected layer in DataServer if any.")]
        public LayerObject SelectedLayer
        {
            get
            {
                // Returns the first layer in collection order that is both visible and selected. A
                // selected but hidden layer is ignored, and the result is null when none
                // qualifies.
                foreach (LayerObject layer in this.Layers)
                    if ( layer.IsVisible && layer.IsSelected )
                        return layer;
                return null;
            }
        }

        /// <summary>
        /// Get collection of selected layers.
        /// </summary>
        [Category("Annotation"), Description("Get collection of selected layers.")]
        public LayerCollection SelectedLayers
        {
            get
            {
                // Builds a fresh collection on each access, so callers such as CutToClipboard can
                // remove layers from Layers while iterating this result.
                LayerCollection result = new LayerCollection();
                foreach (LayerObject layer in this.Layers)
                    if (layer.IsVisible && layer.IsSelected)
                        result.Add(layer);
                return result;
            }
        }

        /// <summary>
        /// Get reference to selected segment if any.
        /// </summary>
        [Category("Annotation"), Description("Get reference to selected segment if any.")]
        public SegmentObject SelectedSegment
        {
            get
            {
                // Returns the first selected segment of the first visible layer that has one. The
                // layer itself need not be selected, and segments in hidden layers never count.
                foreach (LayerObject layer in this.Layers)
                    if (layer.IsVisible)
                        foreach (SegmentObject segment in layer.Segments)
                            if (segment.IsSelected)
                                return segment;
                return null;
            }
        }

        /// <summary>
        /// Get collection of selected segments.
        /// </summary>
        [Category("Annotation"), Description("Get collection of selected segments.")]
        public SegmentCollection SelectedSegments
        {
            get
            {
                // A new collection on every read, which lets CutToClipboard and Replace delete or
                // change segments in Layers while enumerating it. Hidden layers contribute
                // nothing.
                SegmentCollection result = new SegmentCollection();
                foreach (LayerObject layer in this.Layers)
                    if (layer.IsVisible)
                        foreach (SegmentObject segment in layer.Segments)
                            if (segment.IsSelected)
                                result.Add(segment);
                return result;
            }
        }

        /// <summary>
        /// Set to true after an .antx file is opened or saved. Save(string) then copies the XML
        /// straight out without the embedded-audio question.
        /// </summary>
        public bool IsPlainXmlFormat { get; set; }

		/// <summary>
		/// Occurs when some annotation to be changed.
		/// </summary>
		public event AnnotationChangedHandler Changed;

		/// <summary>
		/// Occurs when annotation is modified.
		/// </summary>
		public event ChangedHandler Modified;

		/// <summary>
		/// Occurs when some items has been selected or deselected. Passes reference to sender to define sender.
		/// </summary>
		public event SelectionChangedHandler SelectionChanged;

		/// <summary>
		/// Get annotation file name (not path).
		/// </summary>
		public string AnnotationFileName { get; } = "annotation.xml";

		/// <summary>
		/// Get suggested file name for SaveFileDialog.
		/// </summary>
		[Category("Annotation"), Description("Get suggested file name for SaveFileDialog.")]
		public string SuggestedFileName { get; set; } = "New Annotation";

        /// <summary>
        /// true, if annotation still loading some data.
        /// </summary>
        public bool Loading { get; set; }



        #region Project Info

        /// <summary>
        /// Get or sets Project Title of annotation.
        /// </summary>
        [Category("Annotation"), Description("Project Title")]
        public string ProjectTitle { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets Project Environemnt of annotation.
        /// </summary>
        [Category("Annotation"), Description("Project Environemnt")]
        public string ProjectEnvironment { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets Project Noises of annotation.
        /// </summary>
        [Category("Annotation"), Description("Project Noises")]
        public string ProjectNoises { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets Project Collection of annotation.
        /// </summary>
        [Category("Annotation"), Description("Project Collection")]
        public string ProjectCollection { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets Project Corpus type of annotation.
        /// </summary>
        [Category("Annotation"), Description("Project Corpus type")]
        public string ProjectCorpusType { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets Project Corpus Owner of annotation.
        /// </summary>
        [Category("Annotation"), Description("Project Corpus Owner")]
        public string ProjectCorpusOwner { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets Project Licence of annotation.
        /// </summary>
        [Category("Annotation"), Description("Project Licence")]
        public string ProjectLicense { get; set; } = string.Empty;

        /// <summary>
        /// Get or sets Project Description of annotation.
        /// </summary>
        [Category("Annotation"), Description("Project Description")]
        public string ProjectDescription { get; set; } = string.Empty;

        #endregion


        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of Annotation class.
        /// </summary>
        public Annotation()
		{
            // InitializeComponent only creates the components container used by Dispose.
            InitializeComponent();
		}

        /// <summary>
        /// Initializes a new instance of Annotation class.
        /// </summary>
        public Annotation(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			// Adding to the container before initialisation makes the container responsible for
			// disposing this component.
			InitializeComponent();
		}

		/// <summary>
		/// Destructs an instance of Annotation class.
		/// </summary>
		~Annotation()
		{
            // Deletes this instance's temporary data folder if one is still recorded.
            // ClearTempFiles swallows IO and access errors, so the finalizer does not throw on a
            // locked folder.
            ClearTempFiles();
		}

		#endregion


		#region Public Annotation methods

        /// <summary>
        /// Creates new annotation.
        /// </summary>
        public bool New()
        {
            #region Ask user to save File or Cancel
            // Unsaved changes prompt: Yes saves and aborts when that save fails or its dialog is
            // cancelled, No discards the changes, and Cancel aborts. Open() and Open(string) use
            // the same three-way logic.
            if (isModified)
            {
                DialogResult result = MessageBox.Show("Annotation has been modified. Save changes?", Application.ProductName,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (!Save())
                        return false;
                }
                else if (result == DialogResult.Cancel)
                    return false;
            }
            #endregion


            // Create DataFolder

            samplerate = 44100;

            // Removes the previous data folder. When one existed, ClearTempFiles also empties
            // FilePath, so the next Save shows a dialog.
            ClearTempFiles();
            // Each new annotation gets its own GUID-named folder under Utils.TemporaryFilesPath,
            // where annotation.xml and embedded audio copies live until Close or the next
            // New/Open.
            DataFolder = CreateDataFolder();

            AudioFiles.Clear();
            VideoFiles.Clear();
            Configuration.Clear();
            Layers.Clear();
            Settings.Clear();

            // Seeds four configuration entries. Created and Modified use the current culture's
            // short date and short time joined by a space, and Samplerate holds the value of the
            // property at this point.
            Configuration.Add(new ConfigurationObject("Version", annotationVersion.ToString()));
            Configuration.Add(new ConfigurationObject("Created", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()));
            Configuration.Add(new ConfigurationObject(CONFIGURATION_MODIFIED_KEY, DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()));
            Configuration.Add(new ConfigurationObject(CONFIGURATION_SAMPLERATE_KEY, Samplerate.ToString()));

            // The field is written directly, so no Modified event fires. Changed with zero layers,
            // zero segments and zero size tells listeners the annotation is empty.
            isModified = false;
            if (Changed != null)
                Changed(this, new AnnotationChangedEventArgs(0, 0, 0));

            return true;
        }

        /// <summary>
        /// Opens annotation, shows OpenFileDialog.
        /// </summary>
        public bool Open()
        {
            #region Ask user to save File or Cancel
            if (isModified)
            {
                DialogResult result = MessageBox.Show("Annotation has been modified. Save changes?", Application.ProductName,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (!Save())
                        return false;
                }
                else if (result == DialogResult.Cancel)
                    return false;
            }
            #endregion

            // The filter offers .ant, .antx and all files. Any choice is passed on, and
            // Open(string) decides the format by extension alone.
            OpenFileDialog openFile = new OpenFileDialog();

            openFile.Filter =
                "Annotation Files (*.ant)|*.ant" +
                "|XML Annotation Files(*.antx)|*.antx" +
                "|All Files (*.*)|*.*";

            // A cancelled dialog returns false and leaves the current annotation and its data
            // folder untouched.
            if (openFile.ShowDialog() != DialogResult.OK)
                return false;

            return Open(openFile.FileName);
        }

        /// <summary>
        /// Opens annotation from path, without OpenFileDialog.
        /// </summary>
        public bool Open(string fileName)
        {
            #region Ask user to save File or Cancel
            if (isModified)
            {
                DialogResult result = MessageBox.Show("Annotation has been modified. Save changes?", Application.ProductName,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (!Save())
                        return false;
                }
                else if (result == DialogResult.Cancel)
                    return false;
            }
            #endregion

            // The flag is cleared before the old data is dropped so that the prompt above is not
            // repeated for the discarded annotation; silently, as IsModified ignores it while the
            // editor has Loading set.
            SetModifiedSilent(false);

            ClearTempFiles();
            ClearData();

            // FilePath is assigned only after ClearTempFiles, because that call resets FilePath to
            // empty.
            FilePath = fileName;
            // A fresh folder is created for every open, so Decompress and OpenPlainAnnotation
            // always write into an empty directory.
            DataFolder = CreateDataFolder();

            // Any extension but .antx is read as an .ant archive, as Save writes it.
            string extension = Path.GetExtension(FilePath).ToLower();

            if (extension != ".antx")
            {
                // Decompress extracts every archive entry into DataFolder. On failure the method
                // returns false after the old data has already been cleared, leaving an empty
                // annotation with FilePath set.
                if (!Decompress())
                    return false;
            }
            else
            {
                if (!OpenPlainAnnotation())
                    return false;
                // Recording the plain format lets a later Save to .antx copy the XML without
                // asking about embedded audio files.
                IsPlainXmlFormat = true;
            }

            // Both branches above must leave annotation.xml in DataFolder; the dataset is always
            // read from there, never from the original location.
            string annotationFilePath = Path.Combine(DataFolder, AnnotationFileName);

            using (AnnotationSystemDataSet dataSet = new AnnotationSystemDataSet())
            {
                dataSet.ReadXml(annotationFilePath);
                // LoadData returns false when the user declines the version question in
                // CheckAnnotationFormat. In that case Changed is not raised.
                if (!LoadData(dataSet))
                    return false;
                // Reports the number of layer rows and segment rows read, and the size of
                // annotation.xml in bytes.
                Changed?.Invoke(this, new AnnotationChangedEventArgs(dataSet.Layer.Count, dataSet.Segment.Count, new FileInfo(annotationFilePath).Length));
            }

            return true;
        }

        /// <summary>
        /// Save annotation. If FilePath == string.Empty, call SaveAs.
        /// </summary>
        public bool Save()
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            #region if FilePath == string.Empty then SaveAs

            // The dialog appears only when no path is known. After a successful choice the path is
            // kept, so later saves go straight to it.
            if (FilePath == string.Empty)
            {
                saveFile.Filter =
                    "Annotation Files (*.ant)|*.ant" +
                    "|XML Annotation Files(*.antx)|*.antx" +
                    "|All Files (*.*)|*.*";
                // SuggestedFileName defaults to New Annotation unless a caller changed it.
                saveFile.FileName = this.SuggestedFileName;
                if (saveFile.ShowDialog() != DialogResult.OK)
                    return false;

                FilePath = saveFile.FileName;
            }
            #endregion

            // Format selection by extension and the actual writing happen in Save(string).
            return Save(FilePath); 
        }

        /// <summary>
        /// Save annotation to filePath without SaveFileDialog.
        /// </summary>
        public bool Save(string filePath)
        {
            // FilePath is set first because SaveData rewrites audio paths relative to FilePath's
            // folder, and Compress and SavePlainAnnotation write to FilePath.
            FilePath = filePath;
            // Save to Xml
            using (AnnotationSystemDataSet dataSet = new AnnotationSystemDataSet())
            {
                // SaveData updates the Modified timestamp and the project entries before copying
                // everything into rows. The XML written next is overwritten on every save and is
                // what both formats persist.
                SaveData(dataSet);
                string annotationFilePath = Path.Combine(DataFolder, AnnotationFileName);
                dataSet.WriteXml(annotationFilePath);
            }

            // Any extension but .antx is written as an .ant archive.
            string extension = Path.GetExtension(FilePath).ToLower();
            // Any extension other than .antx becomes a zip of the whole data folder, so embedded
            // audio copies travel with the annotation.
            if(extension != ".antx")
            {
                #region Save as .ant with level of compression
                // Saveing in .ant format (compression)
                if (!this.Compress(Options.Instance.FileCompressionLevel))
                    return false;
                #endregion
            }
            else
            {
                // A file that was already plain XML is written by copying annotation.xml to
                // FilePath.
                if (IsPlainXmlFormat)
                {
                    if (!SavePlainAnnotation())
                        return false;
                }
                else
                {
                    // Check embedded files
                    bool salvageWillBeRequired = false;
                    // An annotation opened from .ant may hold embedded audio files (External
                    // false) that exist only in the data folder. An .antx keeps only the XML, so
                    // one such file is enough to require confirmation.
                    foreach (AudioFileObject audioFile in this.AudioFiles)
                    {
                        if (!audioFile.External)
                        {
                            salvageWillBeRequired = true;
                            break;
                        }
                    }
                    if (salvageWillBeRequired)
                    {
                        // Yes writes the XML and switches to plain mode. No returns false with
                        // annotation.xml in the data folder already rewritten and IsModified left
                        // as it was.
                        if (Utils.QuestionWithCancel("If you save annotation as ANTX you loose information about the embedded files. Continue? "))
                        {
                            if (!SavePlainAnnotation())
                                return false;
                            IsPlainXmlFormat = true;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        if (!SavePlainAnnotation())
                            return false;
                        IsPlainXmlFormat = true;
                    }
                }
            }

            // Goes through the property, so Modified is raised unless Loading is set.
            IsModified = false;

            return true;
        }

        /// <summary>
        /// Sets IsModified silently (doesn't raise Modified event).
        /// </summary>
        public void SetModifiedSilent(bool isModified)
        {
            // Unlike IsModified, this ignores Loading and never raises Modified.
            this.isModified = isModified;
        }

        /// <summary>
        /// Find audio in the same folder as annotation.
        /// </summary>
        public string FindAudioInFolder()
        {
            // Without a path there is no folder to search. Otherwise the method looks for a .wav
            // with the annotation's base name beside it, so rec1.ant looks for rec1.wav, and
            // returns empty when that file is absent.
            if (FilePath == string.Empty)
                return string.Empty;

            string folder = Path.GetDirectoryName(FilePath);
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(FilePath);
            string wavFilePath = Path.Combine(folder, fileNameWithoutExtension + ".wav");
            if (!File.Exists(wavFilePath))
                return string.Empty;
            return wavFilePath;
        }

        /// <summary>
        /// Convert AudioFile to path depending in it type External or Embed.
        /// </summary>
        public string AudioFileToPath(AudioFileObject audioFile)
        {
            // External entries store a path relative to the annotation's folder and are resolved
            // against it. Embedded entries are looked up by Name inside DataFolder. A null entry
            // gives an empty string.
            if (audioFile == null)
                return string.Empty;

            if (audioFile.External)
                return Utils.GetAbsolutePath(GetAnnotationFileFolder(), audioFile.FileName);
            else return Path.Combine(DataFolder, audioFile.Name);
        }

        /// <summary>
        /// Empty when the annotation has not been saved yet, so relative paths are then resolved
        /// against an empty folder.
        /// </summary>
        private string GetAnnotationFileFolder()
        {
            if (!string.IsNullOrEmpty(this.FilePath))
                return Path.GetDirectoryName(FilePath);
            return string.Empty;
        }

        /// <summary>
        /// Convert AudioFile to Embed representation.
        /// </summary>
        public void AudioExternalToEmbed(AudioFileObject audioFile)
        {
            // Only external entries are converted. A null entry or one already embedded leaves
            // everything unchanged.
            if (audioFile == null || !audioFile.External)
                return;

            string sourceFile = AudioFileToPath(audioFile);
            // The source is the entry's resolved external path. Without it there is nothing to
            // copy, so the entry stays external.
            if (!File.Exists(sourceFile))
            {
                Utils.Info("External file doesn't exists. Can't import to ANT file.");
                return;
            }
            string destinationFile = Path.Combine(DataFolder, audioFile.Name);
            // An existing copy in DataFolder with the same Name is reused rather than overwritten.
            if (!File.Exists(destinationFile))
            {
                FileInfo fileInfo = new FileInfo(sourceFile);
                // 10485760 bytes is the 10 MB limit named in the message. Declining returns before
                // the copy and before the flag changes, so the entry stays external.
                if (fileInfo.Length > 10485760)
                {
                    if (!Utils.Question("File is larger than 10 MB. Embed this file? (Not recommended)"))
                        return;
                    File.Copy(sourceFile, destinationFile, false);
                }
                else
                    File.Copy(sourceFile, destinationFile, false);
            }
            // The flag is flipped only after the copy, so from now on AudioFileToPath points at
            // the copy in DataFolder.
            audioFile.External = false;
            this.IsModified = true;
        }

        /// <summary>
        /// Convert AudioFile to Embed representation.
        /// </summary>
        public void AudioEmbedToExternal(AudioFileObject audioFile)
        {
            // Only embedded entries are converted. The external file named by FileName must exist,
            // otherwise the entry would be left with no reachable audio.
            if (audioFile == null || audioFile.External)
                return;

            if (!File.Exists(Utils.GetAbsolutePath(GetAnnotationFileFolder(), audioFile.FileName)))
            {
                Utils.Info("External file doesn't exists. Can't link to external audio.");
                return;
            }

            // While External is still false, AudioFileToPath gives the copy in DataFolder. That
            // copy is deleted before the flag flips, so the next save does not zip it.
            string embedFile = AudioFileToPath(audioFile);
            if (File.Exists(embedFile))
                File.Delete(embedFile);

            audioFile.External = true;
            this.IsModified = true;
        }

        /// <summary>
        /// Insert AudioFile to Annotation.
        /// </summary>
        public AudioFileObject InsertAudioFile(string sourceFile, bool external)
        {
            // Name is the bare file name and serves as the lookup key. fileName is the path
            // relative to the annotation's folder, which is what gets stored.
            string name = Path.GetFileName(sourceFile);
            string fileName = GetRelativeFilePathToAnnotationFile(sourceFile, this.FilePath);

            // Matching is by file name only, so two files with the same name from different
            // folders map to one entry.
            AudioFileObject audioFile = this.AudioFiles.FindByName(name);
            if (audioFile == null)
            {
                audioFile = new AudioFileObject();
                audioFile.Name = name;
                audioFile.FileName = fileName;
                audioFile.External = external;
                // A new entry becomes the current audio. ClearCurrent below removes that mark from
                // all others before the add.
                audioFile.Current = true;

                // If this file is embed copy it to annotation folder
                if (!external)
                {
                    // The destination is computed while External is false, so it is DataFolder
                    // plus Name.
                    string destinationFileName = AudioFileToPath(audioFile);
                    if (!File.Exists(destinationFileName))
                    {
                        FileInfo fileInfo = new FileInfo(sourceFile);
                        // For a file over 10 MB, answering Yes keeps it linked as external and
                        // copies nothing. No copies it in anyway.
                        if (fileInfo.Length > 10485760)
                        {
                            if (Utils.Question("File is larger than 10 MB. Link this file as external? (Recommended)"))
                                audioFile.External = true;
                            else
                                File.Copy(sourceFile, destinationFileName, false);
                        }
                        else
                            File.Copy(sourceFile, destinationFileName, false);
                    }
                }

                // ClearCurrent runs before the add, so exactly the new entry ends up marked
                // current.
                this.AudioFiles.ClearCurrent();
                this.AudioFiles.Add(audioFile);
            }
            else
            {
                // An existing external entry gets the new relative path when it differs from
                // sourceFile. Embedded entries keep their stored copy. Either way the entry
                // becomes the only current one.
                if (audioFile.External && audioFile.FileName != sourceFile)
                    audioFile.FileName = fileName;
                this.AudioFiles.ClearCurrent();
                audioFile.Current = true;
            }

            this.IsModified = true;

            return audioFile;
        }

        /// <summary>
        /// The result is sourceFile expressed relative to GetAnnotationFileFolder, that is, the
        /// folder of the current FilePath.
        /// </summary>
        private string GetRelativeFilePathToAnnotationFile(string sourceFile, string filePath)
        {
            return Utils.GetRelativePath(sourceFile, this.GetAnnotationFileFolder(), true);
        }

        /// <summary>
        /// Remove AudioFile from Annotation.
        /// </summary>
        public void RemoveAudioFile(AudioFileObject audioFile)
        {
            // The entry's FileName is resolved against the annotation's folder. For an embedded
            // entry that is the original file the copy came from.
            string sourceFile = Utils.GetAbsolutePath(GetAnnotationFileFolder(), audioFile.FileName);

            if (!audioFile.External)
            {
                // Removing an embedded entry deletes the only copy in DataFolder. When the
                // original is also gone, the user must confirm losing the audio.
                if (!File.Exists(sourceFile))
                {
                    if (!Utils.Question("External file for embed file doesn't exist. Remove anyway? (Not recommended)"))
                        return;
                }
                // The embedded copy is deleted before the entry is dropped. External files on disk
                // are never touched here.
                string destinationFile = Path.Combine(this.DataFolder, audioFile.Name);
                if (File.Exists(destinationFile))
                    File.Delete(destinationFile);
            }

            this.AudioFiles.Remove(audioFile);
            this.IsModified = true;
        }

        /// <summary>
        /// Remove VideoFile from Annotation.
        /// </summary>
        public void RemoveVideoFile(VideoFileObject videoFile)
        {
            // Only the entry is removed. No video file on disk is deleted, since videos are never
            // copied into the data folder.
            this.VideoFiles.Remove(videoFile);
            this.IsModified = true;
        }

        /// <summary>
        /// Insert VideoFile to Annotation.
        /// </summary>
        public void InsertVideoFile(string sourceFile, double duration)
        {
            // Videos are matched by file name and store the absolute path given, unlike audio. For
            // an existing entry only FileName is updated and the stored Duration is kept.
            string name = Path.GetFileName(sourceFile);

            VideoFileObject videoFile = this.VideoFiles.FindByName(name);
            if (videoFile == null)
                this.VideoFiles.Add(new VideoFileObject() { Name = name, FileName = sourceFile, Duration = duration });
            else
                videoFile.FileName = sourceFile;
            this.IsModified = true;
        }
        #endregion

        #region Public Annotation File-menu methods

        /// <summary>
        /// Saves annotation file as new file. Shows SaveFileDialog.
        /// </summary>
        public bool SaveAs()
        {
            #region Saving
            // Always asks, even when FilePath is set, and suggests the current base name. The
            // extension chosen in the dialog decides the format in Save(string).
            SaveFileDialog saveFile = new SaveFileDialog();

            saveFile.Filter =
                "Annotation Files (*.ant)|*.ant" +
                "|XML Annotation Files (*.antx)|*.antx" +
                "|All Files (*.*)|*.*";

            // If FilePath is not empty suggest previous file name
            saveFile.FileName = Path.GetFileNameWithoutExtension(FilePath);

            if (saveFile.ShowDialog() != DialogResult.OK)
                return false;

            #endregion

            return Save(saveFile.FileName);
        }

        /// <summary>
        /// Save range as separate annotation. Works with embed and external files.
        /// </summary>
        public void SaveSubAnnotation(string annotationFilePath, float start, float end, bool withAudioFiles)
        {
            // New runs on a fresh instance, whose flag is false, so it shows no prompt. It gives
            // the sub-annotation its own data folder and seeded configuration.
            Annotation subAnnotation = new Annotation();
            subAnnotation.New();

            // Copy data to sub-annotation
            // The audio files are copied with absolute paths, as saving rewrites them relative to
            // the sub-annotation's folder.
            if (withAudioFiles)
                foreach (AudioFileObject audioFile in this.AudioFiles)
                    subAnnotation.AudioFiles.Add(new AudioFileObject() { Id = audioFile.Id, Name = audioFile.Name, External = audioFile.External, Current = audioFile.Current, FileName = Utils.GetAbsolutePath(GetAnnotationFileFolder(), audioFile.FileName) });
            // Configuration and Settings are assigned by reference, so the sub-annotation's
            // SaveData writes its timestamp and project values into the same entries this
            // annotation holds.
            subAnnotation.Configuration = this.Configuration;
            subAnnotation.Settings = this.Settings;
            subAnnotation.InSessionMode = this.InSessionMode;
            subAnnotation.IsModified = this.IsModified;
            subAnnotation.Author = this.Author;
            subAnnotation.LockExistingLayersInSession = this.LockExistingLayersInSession;
            subAnnotation.ProjectCollection = this.ProjectCollection;
            subAnnotation.ProjectCorpusOwner = this.ProjectCorpusOwner;
            subAnnotation.ProjectCorpusType = this.ProjectCorpusType;
            subAnnotation.ProjectDescription = this.ProjectDescription;
            subAnnotation.ProjectEnvironment = this.ProjectEnvironment;
            subAnnotation.ProjectLicense = this.ProjectLicense;
            subAnnotation.ProjectNoises = this.ProjectNoises;
            subAnnotation.ProjectTitle = this.ProjectTitle;
            // Samplerate is copied before any layer is added. The sub-annotation starts at 44100
            // from New, so a differing rate passes through ConvertSamplerate while there are still
            // no segments to rescale.
            subAnnotation.Samplerate = this.Samplerate;

            foreach (LayerObject layer in this.Layers)
            {
                // Each layer is copied into the sub-annotation and filled only with the segments
                // that overlap the range.
                LayerObject newLayer = layer.Copy(false);
                subAnnotation.Layers.Add(newLayer);
                foreach (SegmentObject segment in layer.Segments)
                {
                    // A segment that ends at or before start, or begins at or after end, lies
                    // fully outside the range and is skipped. Touching the boundary does not count
                    // as overlap.
                    if (segment.End <= start || segment.Start >= end)
                        continue;

                    SegmentObject newSegment = segment.Copy();

                    // A segment crossing the left edge is trimmed. For example, with start 1000 a
                    // segment at 800 with Duration 700 loses 200, becoming Start 1000 and Duration
                    // 500. The shift below then moves it to Start 0.
                    if (newSegment.Start < start)
                    {
                        newSegment.Duration -= start - newSegment.Start;
                        newSegment.Start = start;
                    }
                    // Ends beyond the range are clipped to end before the shift, so every copied
                    // segment fits within 0 to end minus start.
                    if (newSegment.End > end)
                        newSegment.End = end;
                    newSegment.Start -= start;

                    newLayer.Segments.Add(newSegment);
                }
            }

            // Save(string) chooses .ant or .antx from the extension and rewrites audio paths
            // relative to the new file's folder.
            subAnnotation.Save(annotationFilePath);
        }
        #endregion

        #region Public Edit-menu methods

        /// <summary>
        /// Selects all segments in group when parameter segment selected.
        /// </summary>
        public void SelectGroup(SegmentObject segment)
        {
            // An empty Group means ungrouped, so the selection spreads to no other segment.
            if (segment.Group == string.Empty)
                return;

            foreach (LayerObject layer in this.Layers)
            {
                foreach (SegmentObject groupSegment in layer.Segments)
                {
                    // Copies this segment's selection state to every other member of its group
                    // across all layers, including hidden and locked ones. IsModified is not set.
                    if (groupSegment != segment && groupSegment.Group == segment.Group)
                        groupSegment.IsSelected = segment.IsSelected;
                }
            }
            
        }

        /// <summary>
        /// Group all selected segments in annotation.
        /// </summary>
        public void GroupSelectedSegments()
        {
            // One fresh GUID is shared by every selected segment in every layer, hidden or not.
            // This replaces any group those segments had, so selected members of different groups
            // merge.
            string groupId = Guid.NewGuid().ToString();
            bool anyChanges = false;
            foreach (LayerObject layer in this.Layers)
            {
                foreach (SegmentObject segment in layer.Segments)
                {
                    if (segment.IsSelected)
                    {
                        segment.Group = groupId;
                        anyChanges = true;
                    }
                }
            }
            if (anyChanges)
                this.IsModified = true;
        }

        /// <summary>
        /// Ungroup all selected segments in annotation.
        /// </summary>
        public void UngroupSelectedSegments()
        {
            // Clears the group of each selected segment in all layers. Unselected members of the
            // same group keep their id.
            foreach (LayerObject layer in this.Layers)
            {
                foreach (SegmentObject segment in layer.Segments)
                {
                    if (segment.IsSelected)
                        segment.Group = string.Empty;
                }
            }
            this.IsModified = true;
        }

        /// <summary>
        /// Set groups to all unlocked layers in layerCollection selected only segments and join the group with same start or end
        /// this action is mostly for phrase tokenization and define allophone positions, for example to make
        /// "devised for the" group, and find "vi" as "vised or d"
        /// </summary>
        public void AutoGroup(LayerCollection layerCollection)
        {
            // Selection is not consulted: every segment of every unlocked layer acts once as the
            // reference. Other segments with exactly the same Start and End, in the same or
            // another unlocked layer, join its group. A new GUID is used when the reference has no
            // group yet.
            foreach (LayerObject layer in layerCollection)
            {
                if (layer.IsLocked)
                    continue;
                foreach (SegmentObject referenceSegment in layer.Segments)
                {
                    string newGroup = referenceSegment.Group;
                    if (newGroup == string.Empty)
                        newGroup = System.Guid.NewGuid().ToString();
                    bool groupApplied = false;
                    foreach (LayerObject currentLayer in layerCollection)
                    {
                        if (currentLayer.IsLocked)
                            continue;
                        foreach (SegmentObject currentSegment in currentLayer.Segments)
                        {
                            if (currentSegment == referenceSegment)
                                continue;
                            // Boundaries are compared as exact floats, so segments that differ by
                            // a fraction of a sample are not grouped.
                            if (currentSegment.Start == referenceSegment.Start && currentSegment.End == referenceSegment.End)
                            {
                                currentSegment.Group = newGroup;
                                groupApplied = true;
                            }
                        }
                    }
                    // The reference takes the group only when at least one partner was found, so
                    // segments with no match stay ungrouped.
                    if (groupApplied)
                        referenceSegment.Group = newGroup;

                }
            }

            this.IsModified = true;
        }

        #endregion

        #region Public Annotation Other logic methods

        /// <summary>
        /// Close annotation and remove temp directory.
        /// </summary>
        public void Close()
        {
            // Loading is set and never reset here, so later IsModified writes on this instance are
            // ignored. The temp folder and FilePath are cleared first, then all collections.
            this.Loading = true;
            this.ClearTempFiles();
            this.ClearData();
        }

		/// <summary>
		/// Fill all layers with pause segments with label pauseLabel if space distance between segments more then threshold.
		/// </summary>
		public void FillPauses(LayerCollection layerCollection, string pauseLabel, float rangeStart, float rangeEnd, float minimumSpace, float maximumSpace)
		{
			// Locked layers are left alone. Every other layer gets its gaps filled independently
			// over the same range and limits.
			foreach (LayerObject layer in layerCollection)
			{
				if (layer.IsLocked)
					continue;

				FillPauses(layer, pauseLabel, rangeStart, rangeEnd, minimumSpace, maximumSpace);
			}
		}

		/// <summary>
		/// Fill layer with pause segments with label pauseLabel if space distance between segments more then threshold.
		/// </summary>
		public void FillPauses(LayerObject layer, string pauseLabel, float rangeStart, float rangeEnd, float minimumSpace, float maximumSpace)
		{
            // The scan walks a copy, because pause segments are added to layer.Segments inside the
            // loop. It assumes the segments are in Start order.
            SegmentCollection sourceSegments = layer.Segments.Copy();

            // Holds the last segment seen that starts before rangeEnd. Every gap is measured from
            // its End.
            SegmentObject lastSegment = null;

			int index = 0;
            foreach (SegmentObject segment in sourceSegments)
            {
                if (lastSegment == null)
                {
                    // Leading gap. For range 0 to 10000 and a first segment at 3000, a pause 0 to
                    // 3000 is added when minimumSpace < 3000 < maximumSpace. Both limits are
                    // exclusive. When that segment ends beyond rangeEnd, the whole range length is
                    // tested instead.
                    if (segment.Start > rangeStart)
                    {
                        if (segment.End > rangeEnd)
                        {
                            float duration = rangeEnd - rangeStart;
                            if (duration > minimumSpace && duration < maximumSpace)
                                layer.Segments.Add(new SegmentObject(rangeStart, duration, pauseLabel));
                        }
                        else
                        {
                            float duration = segment.Start - rangeStart;
                            if (duration > minimumSpace && duration < maximumSpace)
                                layer.Segments.Add(new SegmentObject(rangeStart, duration, pauseLabel));
                        }
                    }
                    // The first segment always becomes the reference, even if it lies past
                    // rangeEnd.
                    lastSegment = segment;
                }
                else
                {
                    // A gap exists only when this segment starts after the previous one ended and
                    // starts inside the range. Overlapping or touching neighbours add nothing.
                    if (segment.Start > lastSegment.End && segment.Start > rangeStart && segment.Start < rangeEnd && segment.End > rangeStart)
                    {
                        // If the previous segment ended before the range began, the pause is
                        // clipped to start at rangeStart. Otherwise it runs from the previous End
                        // to this Start.
                        if (lastSegment.End < rangeStart)
                        {
                            float t = segment.Start - rangeStart;
                            if (t > minimumSpace && t < maximumSpace)
                                layer.Segments.Add(new SegmentObject(rangeStart, t, pauseLabel));
                        }
                        else
                        {
                            float t = segment.Start - lastSegment.End;
                            if (t > minimumSpace && t < maximumSpace)
                                layer.Segments.Add(new SegmentObject(lastSegment.End, t, pauseLabel));
                        }
                    }
                    // Segments starting at or after rangeEnd do not advance the reference, so the
                    // trailing gap below is measured from the last segment within the range.
                    if (segment.Start < rangeEnd)
                        lastSegment = segment;
                    index++;
                }
            }

            // Trailing gap from the last in-range End to rangeEnd, tested against the same
            // exclusive limits.
            if (lastSegment != null && lastSegment.End < rangeEnd)
            {
                float t = rangeEnd - lastSegment.End;
                if (t > minimumSpace && t < maximumSpace)
                    layer.Segments.Add(new SegmentObject(lastSegment.End, t, pauseLabel));
            }

            // An empty layer gets a single pause covering the whole range when its length fits the
            // limits.
            if (lastSegment == null)
            {
                float t = rangeEnd - rangeStart;
                if (t > minimumSpace && t < maximumSpace)
                    layer.Segments.Add(new SegmentObject(rangeStart, t, pauseLabel));
            }

            // New pauses were appended at the end, so sorting puts them back in time order.
            layer.Segments.Sort();
            this.IsModified = true;
        }

        /// <summary>
        /// Clear parameters in all segments of all selected layers.
        /// </summary>
        public void ClearParameters(LayerCollection selectedLayers)
        {
            // Same as the two-argument overload with every segment of each layer affected.
            ClearParameters(selectedLayers, false);
        }

        /// <summary>
        /// Clear parameters in all segments of all selected layers.
        /// </summary>
        public void ClearParameters(LayerCollection selectedLayers, bool onlySelectedSegments)
        {
            // Locked layers are not skipped. Labels stay, while the three parameters and RScript
            // become empty, limited to selected segments when onlySelectedSegments is true.
            foreach(LayerObject layer in selectedLayers)
                foreach (SegmentObject segment in layer.Segments)
                {
                    if(!onlySelectedSegments || segment.IsSelected)
                    {
                        segment.Parameter1 = string.Empty;
                        segment.Parameter2 = string.Empty;
                        segment.Parameter3 = string.Empty;
                        segment.RScript = string.Empty;
                    }
                }
            this.IsModified = true;
        }

        /// <summary>
        /// Select segments between two segments.
        /// </summary>
        /// <param name="segmentFrom"></param>
        /// <param name="segmentTo"></param>
        public void SelectSegmentRange(SegmentObject segmentFrom, SegmentObject segmentTo)
        {
            // Both segments must exist and belong to the same layer with a non-empty id. Otherwise
            // nothing is selected.
            if (segmentFrom == null || segmentTo == null || segmentFrom.IdLayer == Guid.Empty || segmentFrom.IdLayer != segmentTo.IdLayer)
                return;

            SegmentObject currentSegment = null;
            SegmentObject lastSegment = null;
            // Ordering by Start means either argument may come first. The walk always proceeds
            // left to right.
            if (segmentFrom.Start < segmentTo.Start)
            {
                currentSegment = segmentFrom;
                lastSegment = segmentTo;
            }
            else
            {
                currentSegment = segmentTo;
                lastSegment = segmentFrom;
            }

            // Selects each segment while walking right neighbours from the earlier endpoint. The
            // walk stops on reaching the later endpoint, or on null when it is never reached.
            while(currentSegment != null && currentSegment != lastSegment)
            {
                currentSegment.IsSelected = true;
                currentSegment = Layers.FindRightNeighbour(currentSegment);
            }
            // The loop stops before the later endpoint, so it is selected here. segmentTo is
            // selected even when the walk ended early.
            segmentTo.IsSelected = true;
            this.IsModified = true;
        }

        /// <summary>
        /// Deletes segment from any layer where it has found.
        /// </summary>
        public void DeleteSegment(SegmentObject segment)
        {
            // Removes the first match by reference and returns at once, which also leaves the
            // foreach before the changed collection is enumerated again.
            foreach (LayerObject layer in this.Layers)
            {
                foreach (SegmentObject layerSegment in layer.Segments)
                {
                    if (layerSegment == segment)
                    {
                        layer.Segments.Remove(layerSegment);
                        this.IsModified = true;
                        return;
                    }
                }
            }
            this.IsModified = true;
        }

        /// <summary>
        /// Joins all segments with label with previous or next segment in all layers of layerCollection.
        /// </summary>
        public void Consolidate(LayerCollection layerCollection, string label)
        {
            foreach (LayerObject layer in layerCollection)
            {
                if (layer.IsLocked)
                    continue;
                this.Consolidate(layer, label);
            }
        }

        /// <summary>
        /// Joins all segments with label with previous or next segment in layer.
        /// </summary>
        public void Consolidate(LayerObject layer, string label)
        {
            // Removals are gathered and applied after the loop, because removing from
            // layer.Segments inside its own foreach would change the collection being enumerated.
            SegmentCollection segmentsToRemove = new SegmentCollection();

            SegmentObject previousSegment = null;
            foreach (SegmentObject segment in layer.Segments)
            {
                // previousSegment stays on the first segment of a run of label segments. Each
                // following one extends it and is then dropped. With labels a, #, #, #, b and
                // label #, the first # takes the third one's End and the other two are removed.
                // Any gap between them is absorbed.
                if (previousSegment == null)
                    previousSegment = segment;
                else if (segment.Label == label && previousSegment.Label == label)
                {
                    previousSegment.End = segment.End;
                    segmentsToRemove.Add(segment);
                }
                else
                    previousSegment = segment;
            }
            foreach (SegmentObject segment in segmentsToRemove)
                layer.Segments.Remove(segment);
            this.IsModified = true;
        }

		/// <summary>
		/// Split selected layer in several layers by pause threshold (in miliseconds) - all piece between two segments with distance bigger then threshold.
		/// </summary>
		public List<SegmentCollection> SplitByPauses(LayerObject layer)
		{
            List<SegmentCollection> result = new List<SegmentCollection>();

            SegmentCollection segments = new SegmentCollection();
            SegmentObject previousSegment = null;
			// Converted to samples in the comparison below. At 44100 Hz, 10 ms is 441 samples, so
			// a gap of 442 samples starts a new group.
			int pauseThreshold = 10; // In miliseconds

			foreach (SegmentObject segment in layer.Segments)
			{
				// A gap longer than 10 ms between consecutive segments starts a new group. Segments are
				// taken in stored order.
				if (previousSegment != null && (segment.Start - previousSegment.End) > (float)pauseThreshold / 1000 * Samplerate)
				{
					// The guard stops an empty group from being produced, although with a non-null
					// previous segment the current group always already holds it.
					if (segments.Count > 0)
					{
						result.Add(segments);
						segments = new SegmentCollection();
					}
				}
				segments.Add(segment);
				previousSegment = segment;
			}
			// The final group is added after the loop. An empty layer returns an empty list.
			if (segments.Count > 0)
                result.Add(segments);

            return result;
		}

        /// <summary>
        /// Split selected layer in several layers by the same label.
        /// </summary>
        public List<SegmentCollection> Split(LayerObject layer, string label)
        {
            // Segments carrying the label act as separators and are dropped. Adjacent separators
            // do not create empty groups, so x, sep, sep, y, z gives [x] and [y, z].
            List<SegmentCollection> result = new List<SegmentCollection>();

            SegmentCollection segments = new SegmentCollection();
            foreach (SegmentObject segment in layer.Segments)
			{
				if (segment.Label == label)
				{
					if (segments.Count > 0)
					{
                        result.Add(segments);
                        segments = new SegmentCollection();
					}
				}
				else
					segments.Add(segment);
			}
			if (segments.Count > 0)
                result.Add(segments);
            return result;
        }

		/// <summary>
		/// Split selected layer in several layers by count of segments.
		/// </summary>
		public List<SegmentCollection> SplitByCount(LayerObject layer, int count)
		{
            // Fixed-size chunks taken in stored order. The last one may be shorter, so 7 segments
            // with count 3 give groups of 3, 3 and 1.
            List<SegmentCollection> result = new List<SegmentCollection>();

            SegmentCollection segments = new SegmentCollection();
			foreach (SegmentObject segment in layer.Segments)
			{
				if (segments.Count == count)
				{
                    result.Add(segments);
                    segments = new SegmentCollection();
				}
				segments.Add(segment);
			}
			if (segments.Count > 0)
                result.Add(segments);
            return result;
		}

        /// <summary>
        /// Find text in label.
        /// </summary>
        public void Find(string findText)
        {
            // The segment found is discarded. Only the selection side effects remain.
            Find(findText, new FindReplaceOptions());
        }

        /// <summary>
        /// Find text in label with options.
        /// </summary>
        public SegmentObject Find(string findText, FindReplaceOptions options)
        {
            // The search continues after the current selection. That selection is captured before
            // ClearSelection wipes it.
            SegmentObject currentSegment = this.SelectedSegment;
            Layers.ClearSelection();

            // Get start layer index
            int startLayerIndex = 0;
            // Layers before the current segment's layer are never searched, so the search does not
            // wrap around to the top.
            if (currentSegment != null)
            {
                LayerObject currentLayer = Layers.FindById(currentSegment.IdLayer);
                startLayerIndex = Layers.IndexOf(currentLayer);
            }

            foreach (LayerObject layer in Layers)
            {
                // Hidden, locked and closed layers are skipped.
                if (!layer.IsVisible || layer.IsLocked || layer.IsClosed)
                    continue;

                int layerIndex = Layers.IndexOf(layer);

                // If findText layer index if greated or equals the start layer index
                if (layerIndex >= startLayerIndex)
                {
                    // Find segment
                    foreach (SegmentObject segment in layer.Segments)
                    {
                        // In the starting layer, segments that begin before the current one, and
                        // the current one itself, are skipped. A different segment with the same
                        // Start can still match.
                        if (currentSegment != null && layerIndex == startLayerIndex && (segment.Start < currentSegment.Start || segment == currentSegment))
                            continue;
                        if (MatchStringInLabel(segment.Label, findText, options))
                        {
                            // The first match is selected with its layer and returned. Setting
                            // IsModified makes Modified notify listeners of the selection change.
                            segment.IsSelected = true;
                            layer.IsSelected = true;
                            this.IsModified = true;
                            return segment;
                        }
                    }
                }
            }
            // When nothing matches, the selection stays cleared, SelectionChanged is raised and
            // null is returned.
            if(SelectionChanged != null)
                SelectionChanged(this, new SelectionChangedEventArgs());
            
            return null;
        }

        /// <summary>
        /// Find all text in label.
        /// </summary>
        public List<SegmentObject> FindAll(string findText)
        {
            return FindAll(findText, new FindReplaceOptions());
        }

        /// <summary>
        /// Find all text in label with options.
        /// </summary>
        public List<SegmentObject> FindAll(string findText, FindReplaceOptions options, bool selectInEditor = true)
        {
            // With selectInEditor false, this is a pure query: the selection and IsModified are
            // left alone.
            List<SegmentObject> list = new List<SegmentObject>();
            if(selectInEditor)
                Layers.ClearSelection();

            foreach (LayerObject layer in Layers)
            {
                if (!layer.IsVisible || layer.IsClosed || layer.IsLocked)
                    continue;
                
                // Find segment
                foreach (SegmentObject segment in layer.Segments)
                    if (MatchStringInLabel(segment.Label, findText, options))
                    {
                        list.Add(segment);
                        if (selectInEditor)
                        {
                            segment.IsSelected = true;
                            layer.IsSelected = true;
                        }
                    }
            }
            if (selectInEditor)
                this.IsModified = true;

            return list;
        }


        /// <summary>
        /// Replace text in labels of selected segments with text.
        /// </summary>
        public void Replace(string findText, string replaceText)
        {
            Replace(findText, replaceText, new FindReplaceOptions());
        }

        /// <summary>
        /// Replace text in labels of selected segments with options.
        /// </summary>
        public void Replace(string findText, string replaceText, FindReplaceOptions options)
        {
            // Only selected segments in visible, open and unlocked layers are changed. The layer
            // is found through the segment's IdLayer.
            foreach (SegmentObject segment in SelectedSegments)
            {
                LayerObject layer = Layers.FindById(segment.IdLayer);
                if (layer == null || !layer.IsVisible || layer.IsClosed || layer.IsLocked)
                    continue;

                // Each label is checked first and then rewritten with the same pattern built by
                // ReplaceStringInLabel, so every occurrence in the label is replaced.
                if (MatchStringInLabel(segment.Label, findText, options))
                    segment.Label = ReplaceStringInLabel(segment.Label, findText, replaceText, options);
            }

            this.IsModified = true;
        }

        /// <summary>
        /// Replace all text in labels of segments with label text.
        /// </summary>
        public void ReplaceAll(string findText, string replaceText)
        {
            ReplaceAll(findText, replaceText, new FindReplaceOptions());
        }


        /// <summary>
        /// Replace all text in labels of segments with label text with options.
        /// </summary>
        public void ReplaceAll(string findText, string replaceText, FindReplaceOptions options)
        {
            // Every segment of every visible, open and unlocked layer is processed, whatever the
            // selection.
            foreach (LayerObject layer in Layers)
            {
                if (!layer.IsVisible || layer.IsClosed || layer.IsLocked)
                    continue;

                // Find segment
                foreach (SegmentObject segment in layer.Segments)
                    if (MatchStringInLabel(segment.Label, findText, options))
                        segment.Label = ReplaceStringInLabel(segment.Label, findText, replaceText, options);
            }
            this.IsModified = true;
        }

        #endregion

        #region Public Clipboard methods

        /// <summary>
        /// Copies selected segments or layers to clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            // Layers go to the clipboard only when no segment is selected. In every other case the
            // selected segments are placed there, even when there are none.
            if (this.SelectedSegments.Count == 0 && this.SelectedLayers.Count > 0)
            {
                // The format is named after the collection type's full name, and
                // PasteFromClipboard looks data up under the same name.
                DataFormats.Format format = DataFormats.GetFormat(typeof(LayerCollection).FullName);
                Clipboard.SetData(format.Name, this.SelectedLayers);
            }
            else
            {
                DataFormats.Format format = DataFormats.GetFormat(typeof(SegmentCollection).FullName);
                Clipboard.SetData(format.Name, this.SelectedSegments);
            }
        }

        /// <summary>
        /// Copies selected segments or layers to clipboard and removes it.
        /// </summary>
        public void CutToClipboard()
        {
            // Copying happens first, and the same test then decides whether layers or segments are
            // removed, so what is removed matches what was copied.
            this.CopyToClipboard();
            if (this.SelectedSegments.Count == 0 && this.SelectedLayers.Count > 0)
            {
                // SelectedLayers is a separate collection, so removing from Layers during this
                // loop is possible.
                foreach (LayerObject layer in this.SelectedLayers)
                    Layers.Remove(layer);
            }
            else
            {
                foreach (SegmentObject segment in this.SelectedSegments)
                    DeleteSegment(segment);
            }
            this.IsModified = true;
        }

        /// <summary>
        /// Paste segments or layers to the destination layer at the start point.
        /// </summary>
        public void PasteFromClipboard(LayerObject destinationLayer, float startPosition, float maxPosition)
        {
            // Format names match the ones used by CopyToClipboard. Layers take priority over
            // segments, and segments over plain text.
            DataFormats.Format layerCollectionFormat = DataFormats.GetFormat(typeof(LayerCollection).FullName);
            DataFormats.Format segmentCollectionFormat = DataFormats.GetFormat(typeof(SegmentCollection).FullName);

            if (Clipboard.ContainsData(layerCollectionFormat.Name))
            {
                // Pasted layers get a new Id and a Copy suffix, and their segments are re-pointed
                // to that Id, so they never share an id with the layer they came from.
                LayerCollection layers = (LayerCollection)Clipboard.GetData(layerCollectionFormat.Name);
                foreach (LayerObject layer in layers)
                {
                    layer.Id = System.Guid.NewGuid();
                    layer.Name += " Copy";
                    foreach (SegmentObject segment in layer.Segments)
                        segment.IdLayer = layer.Id;
                    this.Layers.Add(layer);
                }
                this.IsModified = true;
            }
            else if (Clipboard.ContainsData(segmentCollectionFormat.Name))
            {
                // Pasting segments requires some selected visible layer, but the segments are
                // placed starting at destinationLayer.
                if (this.SelectedLayer == null)
                {
                    Utils.Info("Please select a destination layer where you want to paste.");
                    return;
                }

                SegmentCollection segments = (SegmentCollection)Clipboard.GetData(segmentCollectionFormat.Name);
                if (segments == null || segments.Count == 0)
                    return;

                // The whole span must fit. With startPosition 1000 and clipboard segments spanning
                // 200 to 900, the pasted end would be 1700, which must not exceed maxPosition.
                if (startPosition + segments.MostRightSegment.End - segments.MostLeftSegment.Start > maxPosition)
                {
                    Utils.Info("One or more segments exceed the maximum annotation length.");
                    return;
                }

                // The leftmost clipboard start is the reference, so relative offsets are kept and
                // the earliest segment lands at startPosition.
                float originalStart = segments.MostLeftSegment.Start;

                LayerObject currentLayer = destinationLayer;
                System.Guid lastIdLayer = System.Guid.Empty;

                foreach (SegmentObject segment in segments)
                {
                    segment.Start = startPosition + segment.Start - originalStart;
                    // A change of source layer id moves pasting to the next layer below. When the
                    // current layer is last, a copy of it is appended. This expects segments from
                    // one source layer to be consecutive in clipboard order.
                    if (lastIdLayer != System.Guid.Empty && segment.IdLayer != lastIdLayer)
                    {
                        int currentLayerIndex = Layers.IndexOf(currentLayer);
                        if (currentLayerIndex < Layers.Count - 1)
                            currentLayer = Layers[currentLayerIndex + 1];
                        else
                        {
                            currentLayer = currentLayer.Copy();
                            Layers.Add(currentLayer);
                        }
                    }
                    lastIdLayer = segment.IdLayer;
                    // A copy is added, so the clipboard's objects are not inserted into the layer
                    // themselves.
                    currentLayer.Segments.Add(segment.Copy());
                }
                this.IsModified = true;
            }
            else if (Clipboard.ContainsText())
            {
                // Plain text replaces the label of the segment selected in destinationLayer.
                // Without such a segment nothing happens.
                if (destinationLayer.SelectedSegment != null)
                {
                    destinationLayer.SelectedSegment.Label = Clipboard.GetText();
                    this.IsModified = true;
                }
            }
        }
        #endregion

        #region Public Other


        /// <summary>
        /// Crop all layer to selection.
        /// </summary>
        public void Crop(float start, float end)
        {
            // Each layer crops itself to the range, locked ones included.
            foreach (LayerObject layer in Layers)
                layer.Crop(start, end);
            this.IsModified = true;
        }

        /// <summary>
        /// Raises the SelectionChanged event.
        /// </summary>
        public void SendSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Lets other components raise SelectionChanged with their own sender and arguments.
            if (this.SelectionChanged != null)
                this.SelectionChanged(sender, e);
        }

        /// <summary>
        /// Clears selection.
        /// </summary>
        public void ClearSelection()
        {
            // Equivalent to clearing both layer and segment selection across all layers.
            this.Layers.ClearSelection();
        }

        /// <summary>
        /// Clears layer and segment selection.
        /// </summary>
        public void ClearSelection(bool clearLayers, bool clearSegments)
        {
            this.Layers.ClearSelection(clearLayers, clearSegments);
        }

        #endregion

        #region Private Search methods

        private bool MatchStringInLabel(string input, string pattern, FindReplaceOptions options)
        {
            RegexOptions reOptions = RegexOptions.None;
            // The search text is escaped, so characters such as . or * are matched literally.
            string matchPattern = Regex.Escape
                (pattern);

            if (!options.MatchCase) reOptions = RegexOptions.IgnoreCase;
            // Whole-word mode puts \b on both sides and overrides the prefix and suffix options.
            // For example, ab matches in ab cd but not in abc.
            if (options.FindWholeWordsOnly)
            {
                matchPattern = @"\b" + matchPattern + @"\b";
            }
            else
            {
                // Prefix requires a word boundary before the text and suffix one after it. Both
                // together act like whole-word mode.
                if (options.MatchPrefix) matchPattern = "\\b" + matchPattern;
                if (options.MatchSuffix) matchPattern += "\\b";
            }

            return Regex.IsMatch(input, matchPattern, reOptions);
        }

        private string ReplaceStringInLabel(string input, string pattern, string replacement, FindReplaceOptions options)
        {
            RegexOptions reOptions = RegexOptions.None;
            if (!options.MatchCase) reOptions = RegexOptions.IgnoreCase;
            // The pattern is built exactly as in MatchStringInLabel, so a replacement affects what
            // a search found. The replacement goes to Regex.Replace, so $ sequences in it are
            // treated as substitution tokens.
            string matchPattern = Regex.Escape
                (pattern);
            if (options.FindWholeWordsOnly)
            {
                matchPattern = @"\b" + matchPattern + @"\b";
            }
            else
            {
                if (options.MatchPrefix) matchPattern = "\\b" + matchPattern;
                if (options.MatchSuffix) matchPattern += "\\b";
            }

            return Regex.Replace(input, matchPattern, replacement, reOptions);
        }


        #endregion

        #region Private Load/Save methods

        /// <summary>
        /// Convert all segments in annotation with new samplerate.
        /// </summary>
        private void ConvertSamplerate(int newSamplerate)
        {
            // Reads the old rate through the property before the setter stores the new one. Float
            // division gives scale 0.5 for 22050 over 44100, and locked layers are scaled too.
            float oldSamplerate = this.Samplerate;
            float scale = newSamplerate / oldSamplerate;
            foreach (LayerObject layer in this.Layers)
                foreach (SegmentObject segment in layer.Segments)
                {
                    segment.Start = segment.Start * scale;
                    segment.Duration = segment.Duration * scale;
                }
        }

        /// <summary>
        /// Clear all layers and segments.
        /// </summary>
        private void ClearData()
		{
            // Speakers are cleared here as well.
            AudioFiles.Clear();
            VideoFiles.Clear();
            Configuration.Clear();
            Layers.Clear();
            Settings.Clear();
            Speakers.Clear();
        }

		private bool LoadData(AnnotationSystemDataSet dataSet)
		{
			if (dataSet == null)
				return false;

            #region Load Configuration
            // Configuration is read into a separate collection first, so CheckAnnotationFormat can
            // inspect the file's entries before they replace the current ones.
            ConfigurationCollection annotationConfiguration = new ConfigurationCollection();
            foreach (AnnotationSystemDataSet.ConfigurationRow configurationRow in dataSet.Configuration)
			{
				ConfigurationObject configurationObject = new ConfigurationObject();

				configurationObject.Key = configurationRow.Key;
				configurationObject.Value = configurationRow.Value;

                annotationConfiguration.Add(configurationObject);
            }

            if (!CheckAnnotationFormat(annotationConfiguration))
                return false;

            Configuration = annotationConfiguration;

            // Project properties are restored from configuration entries under the fixed keys, the
            // same ones SaveData writes.
            Author                  = Configuration.ByKey(CONFIGURATION_AUTHOR_KEY).Value;
            ProjectTitle            = Configuration.ByKey(CONFIGURATION_PROJECT_TITLE_KEY).Value;
            ProjectEnvironment      = Configuration.ByKey(CONFIGURATION_PROJECT_ENVIRONMENT_KEY).Value;
            ProjectNoises           = Configuration.ByKey(CONFIGURATION_PROJECT_NOISES_KEY).Value;
            ProjectCollection       = Configuration.ByKey(CONFIGURATION_PROJECT_COLLECTION_KEY).Value;
            ProjectCorpusType       = Configuration.ByKey(CONFIGURATION_PROJECT_CORPUS_TYPE_KEY).Value;
            ProjectCorpusOwner      = Configuration.ByKey(CONFIGURATION_PROJECT_CORPUS_OWNER_KEY).Value;
            ProjectLicense          = Configuration.ByKey(CONFIGURATION_PROJECT_LICENSE_KEY).Value;
            ProjectDescription      = Configuration.ByKey(CONFIGURATION_PROJECT_DESCRIPTION_KEY).Value;

            string samplerateStr   = Configuration.ByKey(CONFIGURATION_SAMPLERATE_KEY).Value;
            // The field is written directly, not the property, so loading never triggers a
            // rescale. An empty value stores 0, which later lets the setter adopt a rate without
            // converting. int.Parse throws on non-numeric text.
            if (samplerateStr == string.Empty)
                samplerate = 0;
            else
                samplerate = int.Parse(samplerateStr);



            // Load AudioFiles
            foreach (AnnotationSystemDataSet.AudioFileRow audioFileRow in dataSet.AudioFile)
			{
                // Stored FileName values are kept as written, which for external files is relative
                // to the annotation's folder.
                this.AudioFiles.Add(new AudioFileObject() 
                {
                    Id = audioFileRow.Id, 
                    Name = audioFileRow.Name, 
                    External = audioFileRow.External,
                    Current = audioFileRow.Current,
                    FileName = audioFileRow.FileName
				});
			}

            // Load VideoFiles
            foreach (AnnotationSystemDataSet.VideoFileRow videoFileRow in dataSet.VideoFile)
            {
                this.VideoFiles.Add(new VideoFileObject()
                {
                    Id = videoFileRow.Id,
                    Name = videoFileRow.Name,
                    FileName = videoFileRow.FileName,
                    Duration = videoFileRow.Duration
                });
            }

            // Load Layers and Segments
            foreach (AnnotationSystemDataSet.LayerRow layerRow in dataSet.Layer)
			{
                // IsLockedInSession is not stored in the file. It is taken from the current
                // session flags at load time.
                LayerObject layer = new LayerObject()
                {
                    Id                  = layerRow.Id,  
                    Name                = layerRow.Name, 
                    ForeColor           = Color.FromArgb(layerRow.ForeColor),
                    BackColor           = Color.FromArgb(layerRow.BackColor),
                    IsSelected          = layerRow.IsSelected,
                    Height              = layerRow.Height, 
                    CoordinateControlStyle = layerRow.CoordinateControlStyle,
                    IsLocked            = layerRow.IsLocked, 
                    IsClosed            = layerRow.IsClosed, 
                    ShowOnSpectrogram   = layerRow.ShowOnSpectrogram,
                    ShowAsChart         = layerRow.ShowAsChart,
                    ChartMinimum        = layerRow.ChartMinimum,
                    ChartMaximum        = layerRow.ChartMaximum,
                    IsLockedInSession   = InSessionMode && LockExistingLayersInSession,
                    ShowBoundaries      = layerRow.ShowBoundaries,
                    IncludeInFrequency  = layerRow.IncludeInFrequency,
                    Parameter1Name      = layerRow.Parameter1Name,
                    Parameter2Name      = layerRow.Parameter2Name,
                    Parameter3Name      = layerRow.Parameter3Name,
                    IsVisible           = layerRow.IsVisible,
                    FontSize            = layerRow.FontSize,
                    VideoPlayerIndex    = layerRow.VideoPlayerIndex
                };

				this.Layers.Add(layer);

				// Segments are found through the dataset relation from layer row to segment rows,
				// so each segment stays under the layer it was saved with.
				foreach (AnnotationSystemDataSet.SegmentRow segmentRow in layerRow.GetSegmentRows())
				{
					SegmentObject segment = new SegmentObject()
					{
						Id = segmentRow.Id,
						IdLayer = segmentRow.IdLayer,
						Label = segmentRow.Label,
						ForeColor = Color.FromArgb(segmentRow.ForeColor),
						BackColor = Color.FromArgb(segmentRow.BackColor),
						BorderColor = Color.FromArgb(segmentRow.BorderColor),
						Start = (float)segmentRow.Start,
						Duration = (float)segmentRow.Duration,
						IsSelected = segmentRow.IsSelected,
						Feature = segmentRow.Feature,
						Language = segmentRow.Language,
						Group = segmentRow.Group,
						Name = segmentRow.Name,
						Parameter1 = segmentRow.Parameter1,
						Parameter2 = segmentRow.Parameter2,
                        Parameter3 = segmentRow.Parameter3,
                        IsMarker = segmentRow.IsMarker,
                        Marker = segmentRow.Marker,
                        RScript = segmentRow.RScript,
                        IdVideoFile = segmentRow.IdVideoFile,
                        VideoOffset = segmentRow.VideoOffset,
                    };

					layer.Segments.Add(segment);
				}
			}
            #endregion

            return true;
        }

        /// <summary>
        /// Before open annotation's version try to convert it to current format.
        /// </summary>
        private bool CheckAnnotationFormat(ConfigurationCollection annotationConfiguration)
        {
            // Three cases ask the user and return the answer: missing version, non-numeric
            // version, and a version newer than annotationVersion. Any equal or older version
            // passes without a question.
            ConfigurationObject fileVersion = annotationConfiguration.ByKey(CONFIGURATION_FILE_VERSION_KEY);
            if (fileVersion == null)
            {
                return Utils.Question("This annotation not contains version info. It has been created in very old Annotation Pro or unknown application.\n\n" +
                    "Are you sure you want to open it?");
            }

            int version;
            if (!Int32.TryParse(fileVersion.Value, out version))
            {
                return Utils.Question("This annotation contains invalid version info. It has been created in unknown application.\n\n" +
                    "Are you sure you want to open it?");
            }

            if (version > annotationVersion)
            {
                return Utils.Question("This annotation has been create by newer version of Annotation Pro. It can crash or works incorrect with this Annotation Pro.\n\n" +
                    "Are you sure you want to open it?");
            }

            return true;
        }

        /// <summary>
        /// Save all data in dataSet.
        /// </summary>
        private void SaveData(AnnotationSystemDataSet dataSet)
		{
			if (dataSet == null)
				return;

			///////////////////////////////////////////
			// Configuraton
			///////////////////////////////////////////

            // Update configuration
            this.Configuration.ByKey(CONFIGURATION_MODIFIED_KEY).Value = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
            // Also stamps the current format number, so the file records the version that wrote
            // it.
            this.Configuration.ByKey(CONFIGURATION_FILE_VERSION_KEY).Value = annotationVersion.ToString();
            this.Configuration.ByKey(CONFIGURATION_SAMPLERATE_KEY).Value = Samplerate.ToString();
            this.Configuration.ByKey(CONFIGURATION_AUTHOR_KEY).Value = Author;
            this.Configuration.ByKey(CONFIGURATION_PROJECT_TITLE_KEY).Value = ProjectTitle;
            this.Configuration.ByKey(CONFIGURATION_PROJECT_ENVIRONMENT_KEY).Value = ProjectEnvironment;
            this.Configuration.ByKey(CONFIGURATION_PROJECT_NOISES_KEY).Value = ProjectNoises;
            this.Configuration.ByKey(CONFIGURATION_PROJECT_COLLECTION_KEY).Value = ProjectCollection;
            this.Configuration.ByKey(CONFIGURATION_PROJECT_CORPUS_TYPE_KEY).Value = ProjectCorpusType;
            this.Configuration.ByKey(CONFIGURATION_PROJECT_CORPUS_OWNER_KEY).Value = ProjectCorpusOwner;
            this.Configuration.ByKey(CONFIGURATION_PROJECT_LICENSE_KEY).Value = ProjectLicense;
            this.Configuration.ByKey(CONFIGURATION_PROJECT_DESCRIPTION_KEY).Value = ProjectDescription;

			// Rows are added in collection order, with keys and values as plain strings.
			foreach (ConfigurationObject file in Configuration)
			{
				dataSet.Configuration.AddConfigurationRow(
					file.Key,
					file.Value
				);
			}

			///////////////////////////////////////////
			// Files
			///////////////////////////////////////////

			foreach (AudioFileObject file in AudioFiles)
            {
                // The in-memory FileName is rewritten to the relative form before the row is
                // added. After SaveSubAnnotation's absolute paths this makes them relative to the
                // new file's folder.
                file.FileName = GetRelativeFilePathToAnnotationFile(file.FileName, FilePath);
                dataSet.AudioFile.AddAudioFileRow(
                    file.Id,
                    file.Name,
                    file.FileName,
                    file.External,
                    file.Current
                );
            }

            // The Guid.Empty key maps segments without a video to a null row, as does an IdVideoFile
            // that is the Id of no entry in VideoFiles.
            Dictionary<Guid, AnnotationSystemDataSet.VideoFileRow> videoFilesDictionary = new Dictionary<Guid, AnnotationSystemDataSet.VideoFileRow>();
            videoFilesDictionary.Add(Guid.Empty, null);

            foreach (VideoFileObject file in VideoFiles)
            {
                AnnotationSystemDataSet.VideoFileRow videoFileRow = dataSet.VideoFile.AddVideoFileRow(
                    file.Id,
                    file.Name,
                    file.FileName,
                    file.Duration
                );
                // Dictionary.Add throws on a duplicate key, so two video entries with the same Id
                // would stop the save with an exception.
                videoFilesDictionary.Add(file.Id, videoFileRow);
            }

            ///////////////////////////////////////////
            // Layers
            ///////////////////////////////////////////
            foreach (LayerObject layer in Layers)
            {
                // The layer row is created first because every segment row below takes it as its
                // parent.
                AnnotationSystemDataSet.LayerRow layerRow = dataSet.Layer.AddLayerRow(
                    layer.Id,
                    layer.Name,
                    layer.ForeColor.ToArgb(),
                    layer.BackColor.ToArgb(),
                    layer.IsSelected,
                    layer.Height, 
                    layer.CoordinateControlStyle,
                    layer.IsLocked,
                    layer.IsClosed,
                    layer.ShowOnSpectrogram,
                    layer.ShowAsChart,
                    layer.ChartMinimum,
                    layer.ChartMaximum,
                    layer.ShowBoundaries,
                    layer.IncludeInFrequency,
                    layer.Parameter1Name,
                    layer.Parameter2Name,
                    layer.Parameter3Name,
                    layer.IsVisible,
                    layer.FontSize,
                    layer.VideoPlayerIndex
                );

                foreach (SegmentObject segment in layer.Segments)
                {
                    // The video column takes a row object rather than an id. A segment whose
                    // IdVideoFile is unknown is written with no video row.
                    dataSet.Segment.AddSegmentRow(
                        segment.Id,
                        layerRow,
                        segment.Label,
                        segment.ForeColor.ToArgb(),
                        segment.BackColor.ToArgb(),
                        segment.BorderColor.ToArgb(),
                        segment.Start,
                        segment.Duration,
                        segment.IsSelected,
                        segment.Feature,
                        segment.Language,
                        segment.Group,
                        segment.Name,
                        segment.Parameter1,
                        segment.Parameter2,
                        segment.Parameter3,
                        segment.IsMarker,
                        segment.Marker,
                        segment.RScript,
                        videoFilesDictionary.ContainsKey(segment.IdVideoFile) ? videoFilesDictionary[segment.IdVideoFile] : null,
                        segment.VideoOffset
                    );
                        
                }
            }
        }


        /// <summary>
        /// Create random folder with guid name in temp folder.
        /// </summary>
        private string CreateDataFolder()
        {
            // A new GUID per call makes each folder unique. It is the working directory for
            // annotation.xml and any embedded audio.
            string appFolder = Utils.TemporaryFilesPath;

            string randomFolder = Path.Combine(appFolder, Guid.NewGuid().ToString());
            if(!Directory.Exists(randomFolder))
                Directory.CreateDirectory(randomFolder);
            return randomFolder;
        }

        /// <summary>
        /// Clear temp folder created by current instance.
        /// </summary>
        private void ClearTempFiles()
        {
            // Nothing to delete, and FilePath is then left as it was.
            if (DataFolder == string.Empty)
                return;

            string appFolder = Utils.TemporaryFilesPath;

            // The path is rebuilt from TemporaryFilesPath and the folder's own name, so only a
            // directory directly under the temporary path is deleted.
            DirectoryInfo dir = new DirectoryInfo(DataFolder);

            string randomFolder = Path.Combine(appFolder, dir.Name);

            // Delete this directory
            try
            {
                // The delete is recursive. Locked files or missing rights are ignored, and the
                // folder may then remain on disk.
                if (Directory.Exists(randomFolder))
                    Directory.Delete(randomFolder, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            // Both paths are cleared even when deletion failed. Callers that need FilePath, such
            // as Open, set it afterwards.
            DataFolder = string.Empty;
            FilePath = string.Empty;
        }


        /// <summary>
        /// Compress (archive) annotation into single compressed file.
        /// </summary>
        private bool Compress(int level)
        {
            try
            {
                // File.Create replaces any existing archive at FilePath. The level comes from
                // Options.FileCompressionLevel.
                using (ZipOutputStream zipFile = new ZipOutputStream(File.Create(this.FilePath)))
                {
                    zipFile.SetLevel(level);

                    DirectoryInfo di = new DirectoryInfo(DataFolder);
                    // Only top-level files of the data folder are archived, each under its bare
                    // name.
                    foreach (FileInfo file in di.EnumerateFiles())
                    {
                        ZipEntry entry = new ZipEntry(file.Name);
                        entry.DateTime = DateTime.Now;
                        zipFile.PutNextEntry(entry);

                        using (FileStream fs = file.OpenRead())
                            fs.CopyTo(zipFile);
                    }
                    // Finish writes the zip directory before Close. Any exception is shown to the
                    // user and reported as false.
                    zipFile.Finish();
                    zipFile.Close();
                }
            }
            catch (Exception ex)
            {
                AnnotationPro.Shared.Utils.Info(ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decompress file into temp folder.
        /// </summary>
        private bool Decompress()
        {
            try
            {
                // A trailing separator makes the prefix test exact, so a sibling folder whose name
                // merely starts with the same text is not accepted.
                string dataFolderFullPath = Path.GetFullPath(DataFolder);
                if (!dataFolderFullPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    dataFolderFullPath += Path.DirectorySeparatorChar;

                using (ZipInputStream zipFile = new ZipInputStream(File.OpenRead(this.FilePath)))
                {
                    ZipEntry entry;
                    while ((entry = zipFile.GetNextEntry()) != null)
                    {
                        string explodeFileName = Path.Combine(DataFolder, entry.Name);
                        // Entries with an empty name are skipped.
                        if (entry.Name != string.Empty)
                        {
                            explodeFileName = Path.GetFullPath(explodeFileName);
                            // Entries whose full path falls outside DataFolder, for example names
                            // containing .., are skipped instead of written.
                            if (!explodeFileName.StartsWith(dataFolderFullPath, StringComparison.OrdinalIgnoreCase))
                                continue;

                            using (FileStream streamWriter = File.Create(explodeFileName))
                            {
                                int size = 2048;
                                byte[] data = new byte[2048];
                                while (true)
                                {
                                    // Copies the current entry in 2048-byte chunks until Read
                                    // returns 0 at the entry's end.
                                    size = zipFile.Read(data, 0, data.Length);
                                    if (size > 0)
                                    {
                                        streamWriter.Write(data, 0, size);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AnnotationPro.Shared.Utils.Info(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Open plain xml annotation.
        /// </summary>
        private bool OpenPlainAnnotation()
        {
            string source = FilePath;
            string destination = Path.Combine(DataFolder, AnnotationFileName);
            try
            {
                // Copies without overwrite. The data folder was just created empty, so
                // annotation.xml does not exist yet.
                File.Copy(source, destination);
            }
            catch(Exception ex)
            {
                AnnotationPro.Shared.Utils.Info(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Save plain xml annotation.
        /// </summary>
        private bool SavePlainAnnotation()
        {
            string source = Path.Combine(DataFolder, AnnotationFileName);
            string destination = FilePath;
            try
            {
                // Overwrites the target, as every save of an .antx replaces the file.
                File.Copy(source, destination, true);
            }
            catch (Exception ex)
            {
                AnnotationPro.Shared.Utils.Info(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows PathFileDialog and return CSV file for save.
        /// </summary>
        public string GetCSVFilePath()
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            #region if FilePath == string.Empty
            // With a known annotation path, the CSV goes beside it under the same base name
            // without asking. Otherwise the dialog suggests Annotation Export plus the first
            // layer's name, and an empty result means it was cancelled.
            if (FilePath == string.Empty)
            {

                saveFile.Filter = "CSV Files (*.csv)|*.csv" + "|All Files (*.*)|*.*";
                saveFile.FileName = "Annotation Export";
                if (Layers.Count > 0)
                    saveFile.FileName += " " + Layers[0].Name;
                if (saveFile.ShowDialog() != DialogResult.OK)
                    return string.Empty;

                return saveFile.FileName;
            }
            #endregion

            return Path.Combine(Path.GetDirectoryName(FilePath), Path.GetFileNameWithoutExtension(FilePath) + ".csv");
        }

        public string ExportLayerToCSVString(LayerObject layer, bool complexParamsToColumns = false)
        {
            string result = string.Empty;
            // The annotation's base name is split on underscores into up to three columns, and
            // absent parts are written as ---. For example, spk1_sessA.ant gives spk1, sessA and
            // ---.
            string[] fileParts = Path.GetFileNameWithoutExtension(FilePath).Split('_');

            foreach (SegmentObject segment in layer.Segments)
            {
                result += Path.GetFileName(FilePath) + "\t";

                if (fileParts.Length > 0)
                    result += fileParts[0] + "\t";
                else
                    result += "---" + "\t";

                if (fileParts.Length > 1)
                    result += fileParts[1] + "\t";
                else
                    result += "---" + "\t";

                if (fileParts.Length > 2)
                    result += fileParts[2] + "\t";
                else
                    result += "---" + "\t";

                result += layer.Name + "\t";
                // Start and Duration are each written twice, rounded in samples and in
                // milliseconds. For example, Start 22050 at 44100 gives 22050 and 500.
                result += Math.Round(segment.Start) + "\t";
                result += Math.Round(segment.Start / this.samplerate * 1000) + "\t";
                result += Math.Round(segment.Duration) + "\t";
                result += Math.Round(segment.Duration / this.samplerate * 1000) + "\t";
                result += segment.Label + "\t";

                // In complex mode, each parameter made of plus-separated values spreads into
                // several tab columns, so a+b+c becomes three columns.
                if (complexParamsToColumns)
                {
                    result += ExpandParameterToCsvColumnValues(segment.Parameter1) + "\t";
                    result += ExpandParameterToCsvColumnValues(segment.Parameter2) + "\t";
                    result += ExpandParameterToCsvColumnValues(segment.Parameter3);
                }
                else
                {
                    result += segment.Parameter1 + "\t";
                    result += segment.Parameter2 + "\t";
                    result += segment.Parameter3;
                }

                // One line per segment, with no header. GetContentHeaderCSVString supplies the
                // column names separately.
                result += Environment.NewLine;
            }
            return result;
        }

        private string ExpandParameterToCsvColumnValues(string parameter)
        {
            // A parameter without a plus sign is returned unchanged as a single column.
            if(!parameter.Contains("+"))
                return parameter;

            string[] values = parameter.Split('+');
            return string.Join("\t", values);
        }

        /// <summary>
        /// Shows or use FilePath and return annotation file path for save.
        /// </summary>
        private string GetFilePath()
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            #region if FilePath == string.Empty
            // Same dialog rules as GetCSVFilePath, but with an .ant filter and a known FilePath
            // returned unchanged.
            if (FilePath == string.Empty)
            {
                saveFile.Filter = "Annotation Files (*.ant)|*.ant" + "|All Files (*.*)|*.*";
                saveFile.FileName = "Annotation";
                if (Layers.Count > 0)
                    saveFile.FileName += " " + Layers[0].Name;
                if (saveFile.ShowDialog() != DialogResult.OK)
                    return string.Empty;
                return saveFile.FileName;
            }
            #endregion
            return FilePath;
        }

        /// <summary>
        /// Get frequency list from layer and merge it with general frequency list.
        /// </summary>
        private void AddWordFrequenciesFromLayer(LayerObject layer, Dictionary<string, int> frequencyList, bool groupByFiles)
        {
            foreach (SegmentObject segment in layer.Segments)
            {
                // Slashes count as spaces. Each word is lowercased and stripped of ! , . ? ; : (
                // ), so Hello, world/hello counts hello twice and world once.
                string[] words = segment.Label.Trim().Replace("/", " ").Split(' ');
                foreach (string word in words)
                {
                    string validWord = word.ToLower().Trim().Replace("!", string.Empty).Replace(",", string.Empty).Replace(".", string.Empty).Replace("?", string.Empty).Replace(";", string.Empty).Replace(":", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty);
                    if (validWord != string.Empty)
                    {
                        // With groupByFiles the key becomes the annotation's file name, then !,
                        // then the word. Since ! is stripped from words, the separator is
                        // unambiguous.
                        if (groupByFiles)
                            validWord = Path.GetFileName(FilePath) + "!" + validWord;

                        if (frequencyList.ContainsKey(validWord))
                            frequencyList[validWord]++;
                        else
                            frequencyList.Add(validWord, 1);
                    }
                }
            }
        }

        #endregion

        #region Importing Export

        /// <summary>
        /// Import text as layer. Each new line is put like segment.
        /// </summary>
        public LayerObject ImportLayerFromText(int startInSamples, string text)
        {
            LayerObject result = new LayerObject();

            char[] delimeters = new char[] { '\r', '\n' };
            // Both line-break characters split, and empty entries are dropped, so blank lines
            // create no segments.
            string[] lines = text.Split(delimeters, StringSplitOptions.RemoveEmptyEntries);

            // The duration of a segment is this fixed count multiplied by the line's character
            // count.
            int samplesPerCharacter = 2646;
            int currentPosition = startInSamples;
            foreach (string line in lines)
            {
                int duration = line.Length * samplesPerCharacter;
                SegmentObject segment = new SegmentObject(currentPosition, duration, line);
                segment.IdLayer = result.Id;
                result.Segments.Add(segment);
                // For example, starting at 0, the line abc lasts 3 × 2646 = 7938 samples, so the
                // next one begins at 7938 + 44100 = 52038.
                currentPosition = currentPosition + duration + 44100; // line duration + 1 sec
            }
            return result;
        }

        public LayerObject ImportLayerFromText(int startInSamples, int lineDurationInSamples, string text)
        {
            LayerObject result = new LayerObject();

            char[] delimeters = new char[] { '\r', '\n' };
            string[] lines = text.Split(delimeters, StringSplitOptions.RemoveEmptyEntries);

            int currentPosition = startInSamples;
            foreach (string line in lines)
            {
                // Every line gets the same duration and the segments follow back to back.
                SegmentObject segment = new SegmentObject(currentPosition, lineDurationInSamples, line);
                segment.IdLayer = result.Id;
                result.Segments.Add(segment);
                currentPosition = currentPosition + lineDurationInSamples; // line duration + pauseDuration of 0
            }
            return result;
        }

        public bool SpaceSegmentsEqually(LayerObject layer, float samplesCount)
        {
            // Sorting first makes the order of layer.Segments the time order used below.
            layer.Segments.Sort();

            if (layer.SelectedSegments.Count > 0)
            {
                // Between first select and lasts Selected
                float totalDuration = 0;
                // Collects the first contiguous run of selected segments. The scan stops at the
                // first unselected segment after that run.
                SegmentCollection selectedSegments = new SegmentCollection();
                bool firstSelectedFound = false;
                SegmentObject lastSegment = null;
                foreach (SegmentObject segment in layer.Segments)
                {
                    if (firstSelectedFound && !segment.IsSelected)
                        break;

                    if (!firstSelectedFound && segment.IsSelected)
                    {
                        firstSelectedFound = true;
                        selectedSegments.Add(segment);
                    }
                    else if (segment.IsSelected)
                    {
                        selectedSegments.Add(segment);
                        totalDuration += segment.Duration;
                        lastSegment = segment;
                    }
                }
                // The sum covered all selected segments but the first, and now loses the last,
                // leaving only the inner segments' total.
                if (lastSegment != null)
                    totalDuration -= lastSegment.Duration;

                // Fewer than two segments in the run cannot be spaced, so the method returns false
                // and changes nothing.
                if (selectedSegments.Count < 2)
                    return false;

                // Free space between the outer two, split evenly. First 0 to 100, inner Duration
                // 100, last at 1000: (1000 − 100 − 100) / 2 = 400, so the inner segment moves to
                // Start 500.
                float pauseDuration = ((selectedSegments[selectedSegments.Count - 1].Start - selectedSegments[0].End) - totalDuration) / (selectedSegments.Count - 1);

                SegmentObject lastSourceSegment = null;
                foreach (SegmentObject segment in selectedSegments)
                {
                    // The last segment of the run is never moved, so the run keeps its outer
                    // boundaries.
                    if (selectedSegments.IndexOf(segment) != selectedSegments.Count - 1)
                    {
                        SegmentObject sourceSegment = layer.Segments[layer.Segments.IndexOf(segment)];
                        if (sourceSegment != null)
                        {
                            if (lastSourceSegment == null)
                                lastSourceSegment = sourceSegment;
                            else
                            {
                                sourceSegment.Start = lastSourceSegment.End + pauseDuration;
                                lastSourceSegment = sourceSegment;
                            }
                        }
                    }
                }


            }
            else
            {

                float totalDuration = 0;
                foreach (SegmentObject segment in layer.Segments)
                    totalDuration += segment.Duration;


                // Without a selection, the whole layer is spread over samplesCount with equal
                // pauses before, between and after. With 1000 samples and two 100-sample segments,
                // the pause is 800 / 3 ≈ 266.67, giving starts of 266.67 and 633.33.
                float pauseDuration = (samplesCount - totalDuration) / (layer.Segments.Count + 1);
                SegmentObject lastSegment = null;
                foreach (SegmentObject segment in layer.Segments)
                {
                    if (lastSegment == null)
                        segment.Start = pauseDuration;
                    else
                        segment.Start = lastSegment.End + pauseDuration;
                    lastSegment = segment;
                }
            }

            return true;
        }

        /// <summary>
        /// Import BLF (Brugman LAB Format) annotation as a layer.
        /// </summary>
        public LayerObject ImportLayerFromBLF(string fileName)
        {
            LayerObject result = new LayerObject();
            // The layer is named after the file. When Open fails, this empty named layer is
            // returned.
            result.Name = Path.GetFileNameWithoutExtension(fileName);

            BLFFileObject blfFile = new BLFFileObject();

            if (!blfFile.Open(fileName))
                return result;

            for (int i = 0; i < blfFile.Rows.Count; i++)
            {
                BLFRowObject blfRow = blfFile.Rows[i];

                // Each row lasts until the next row's start. The last one gets a fixed duration of
                // 100 in the same units as Start.
                float duration = 100;
                if (i < blfFile.Rows.Count - 1)
                    duration = blfFile.Rows[i + 1].Start - blfRow.Start;

                SegmentObject segment = new SegmentObject(blfRow.Start, duration, blfRow.Label);
                segment.IdLayer = result.Id;
                result.Segments.Add(segment);
            }
            return result;
        }

        /// <summary>
        /// Import TRS (transcriber) annotation as a layer.
        /// </summary>
        public LayerObject ImportLayerFromTRS(string fileName, int samplerate)
        {
            LayerObject result = new LayerObject();
            result.Name = Path.GetFileNameWithoutExtension(fileName);

            TRSFileObject trsFile = new TRSFileObject();

            if (!trsFile.Open(fileName))
                return result;

            for (int i = 0; i < trsFile.Segments.Count; i++)
            {
                TRSSegmentObject trs_Segment = trsFile.Segments[i];
                // Times are multiplied by the samplerate argument, so a start of 1.5 at 44100
                // becomes 66150.
                SegmentObject segment = new SegmentObject(trs_Segment.Start*samplerate, trs_Segment.Duration*samplerate, trs_Segment.Label);
                segment.IdLayer = result.Id;
                result.Segments.Add(segment);
            }
            return result;
        }

        /// <summary>
        /// Import CSV (comma separated values) layer where each line has LABEL START STOP in seconds.
        /// </summary>
        public LayerObject ImportLayerFromCSVLabelStartStop(string fileName, int samplerate)
        {
            LayerObject layer = new LayerObject();

            layer.Name = Path.GetFileNameWithoutExtension(fileName);

            // Read with the system's default encoding, one record per line. Blank lines are
            // ignored.
            string[] lines = System.IO.File.ReadAllLines(fileName, System.Text.Encoding.Default);
            foreach (string source_Line in lines)
            {
                string line = source_Line.Trim();
                if (line == string.Empty)
                    continue;

                // Lines must have exactly three tab-separated fields. Otherwise the user may skip
                // the line, or answer No to abort with null.
                string[] fields = line.Split('\t');
                if (fields.Length != 3)
                {
                    if (!AnnotationPro.Shared.Utils.Question("Incorrect fields count:\n\n" + line + "\n\nContinue?"))
                        return null;
                    continue;
                }

                // Both time fields must parse as floats in the current culture, which is why the
                // message points to the decimal separator.
                float start = 0;
                if (!float.TryParse(fields[1], out start) ||
                    !float.TryParse(fields[2], out start))
                {
                    if (!AnnotationPro.Shared.Utils.Question("Can't parse start or stop (Check decimal separator in Options):\n\n" + line + "\n\nContinue?"))
                        return null;
                    continue;
                }

                SegmentObject segment = new SegmentObject();
                segment.Label = fields[0].Trim();
                // Times are taken as seconds. The line a, 0.5, 1.2 at 44100 becomes a segment from
                // 22050 to 52920, with End set after Start.
                segment.Start = float.Parse(fields[1]) * samplerate;
                segment.End = float.Parse(fields[2]) * samplerate;
                segment.IdLayer = layer.Id;
                layer.Segments.Add(segment);

            }
            // Input lines may come in any order; sorting restores time order.
            layer.Segments.Sort();
            return layer;
        }

        public LayerCollection ImportLayersFromPraatF0(string fileName, int samplerate)
        {
            // A single chart layer named F0 is always returned, empty when the header does not
            // match.
            LayerCollection result = new LayerCollection();

            LayerObject layer = new LayerObject();
            layer.Name = "F0";
            layer.ShowAsChart = true;
            layer.ChartMaximum = 700;
            layer.ShowBoundaries = false;
            result.Add(layer);

            SegmentObject lastSegment = null;

            string[] lines = System.IO.File.ReadAllLines(fileName);
            // The first line must be exactly this header, with three spaces between columns, and
            // at least one data row must follow.
            if (lines.Length < 2 || lines[0].Trim() != "Time_s   F0_Hz")
                return result;

            foreach (string line in lines)
            {
                if (line.Trim() == "Time_s   F0_Hz")
                    continue;

                // Columns are separated by three spaces, which are turned into # so Split can cut
                // them. Rows that do not give two parts are skipped.
                string[] arr = line.Trim().Replace("   ", "#").Split('#');
                if (arr.Length != 2)
                    continue;


                // The time column always uses invariant culture, so a dot decimal separator is
                // expected regardless of system settings.
                float time = float.Parse(arr[0], System.Globalization.CultureInfo.InvariantCulture) * samplerate;
                string value = arr[1];

                // Each row closes the previous value at its own time, so values form contiguous
                // steps. The last added segment keeps its initial duration of 1000.
                if (lastSegment != null)
                    lastSegment.End = time;
                lastSegment = new SegmentObject(time, 1000, value);
                // Undefined rows are not added, but they still end the previous segment and take
                // its place, so no value stretches across the undefined stretch.
                if (value != "--undefined--")
                    layer.Segments.Add(lastSegment);
            }

            return result;
        }

        public LayerCollection ImportLayersFromPraatFormants(string fileName, int samplerate)
        {
            // Four chart layers F1 to F4 are always returned, filled in parallel from the same
            // rows.
            LayerCollection result = new LayerCollection();

            LayerObject f1Layer = new LayerObject();
            f1Layer.Name = "F1";
            f1Layer.ShowAsChart = true;
            f1Layer.ChartMaximum = 7000;
            f1Layer.ShowBoundaries = false;

            LayerObject f2Layer = new LayerObject();
            f2Layer.Name = "F2";
            f2Layer.ShowAsChart = true;
            f2Layer.ChartMaximum = 7000;
            f2Layer.ShowBoundaries = false;

            LayerObject f3Layer = new LayerObject();
            f3Layer.Name = "F3";
            f3Layer.ShowAsChart = true;
            f3Layer.ChartMaximum = 7000;
            f3Layer.ShowBoundaries = false;

            LayerObject f4Layer = new LayerObject();
            f4Layer.Name = "F4";
            f4Layer.ShowAsChart = true;
            f4Layer.ChartMaximum = 7000;
            f4Layer.ShowBoundaries = false;

            result.Add(f1Layer);
            result.Add(f2Layer);
            result.Add(f3Layer);
            result.Add(f4Layer);

            SegmentObject f1LastSegment = null;
            SegmentObject f2LastSegment = null;
            SegmentObject f3LastSegment = null;
            SegmentObject f4LastSegment = null;

            string[] lines = System.IO.File.ReadAllLines(fileName);
            // At least five lines and this exact header are required. Otherwise the four empty
            // layers are returned.
            if (lines.Length < 5 || lines[0].Trim() != "Time_s   F1_Hz   F2_Hz   F3_Hz   F4_Hz")
                return result;

            foreach (string line in lines)
            {
                if (line.Trim() == "Time_s   F1_Hz   F2_Hz   F3_Hz   F4_Hz")
                    continue;

                string[] arr = line.Trim().Replace("   ", "#").Split('#');
                if (arr.Length != 5)
                    continue;


                // Each row closes the previous segment of all four layers at this row's time, the
                // same stepping as in the F0 import.
                float time = float.Parse(arr[0], System.Globalization.CultureInfo.InvariantCulture) * samplerate;
                string f1 = arr[1];
                string f2 = arr[2];
                string f3 = arr[3];
                string f4 = arr[4];

                if (f1LastSegment != null)
                    f1LastSegment.End = time;
                if (f2LastSegment != null)
                    f2LastSegment.End = time;
                if (f3LastSegment != null)
                    f3LastSegment.End = time;
                if (f4LastSegment != null)
                    f4LastSegment.End = time;

                // New segments start with duration 1 until the next row sets their End. Undefined
                // values are left out layer by layer.
                f1LastSegment = new SegmentObject(time, 1, f1);
                f2LastSegment = new SegmentObject(time, 1, f2);
                f3LastSegment = new SegmentObject(time, 1, f3);
                f4LastSegment = new SegmentObject(time, 1, f4);

                if (f1 != "--undefined--")
                    f1Layer.Segments.Add(f1LastSegment);
                if (f2 != "--undefined--")
                    f2Layer.Segments.Add(f2LastSegment);
                if (f3 != "--undefined--")
                    f3Layer.Segments.Add(f3LastSegment);
                if (f4 != "--undefined--")
                    f4Layer.Segments.Add(f4LastSegment);
            }

            return result;
        }

        /// <summary>
        /// Import TextGrid as LayerCollection.
        /// </summary>
        public LayerCollection ImportLayersFromTextGrid(string fileName, int samplerate)
        {
            // Stays null until the line item []: appears, so a file without tiers returns null.
            LayerCollection result = null;

            string[] lines = System.IO.File.ReadAllLines(fileName);

            LayerObject currentLayer = null;
            SegmentObject lastSegment = null;
            SegmentObject currentSegment = null;
            double lastXMax = 0;
            foreach (string source_Line in lines)
            {
                string line = source_Line.Trim();

                // Before the tier list, the last xmax line read is kept as the total end. It is
                // later used to close the final point of a point tier.
                if (this.GetTextGridPairFromLine(line).Key == "xmax" && result == null)
                    lastXMax = double.Parse(this.GetTextGridPairFromLine(line).Value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                else if (result != null || line == "item []:")
                {
                    // From item []: onward every line is parsed as tier content. A new item line
                    // flushes the pending segment and the finished layer.
                    if (line == "item []:")
                        result = new LayerCollection();
                    else if (line.StartsWith("item ["))
                    {
                        if (currentLayer != null && currentSegment != null)
                            currentLayer.Segments.Add(currentSegment);
                        // currentSegment is null at the start of a tier, so the tier's own xmin
                        // and xmax lines are not taken as segment times.
                        currentSegment = null;
                        if (currentLayer != null)
                            result.Add(currentLayer);
                        currentLayer = new LayerObject();
                    }
                    else if (this.GetTextGridPairFromLine(line).Key == "name" && currentLayer != null)
                    {
                        // Tier names are stored without their surrounding quotes.
                        currentLayer.Name = this.GetTextGridPairFromLine(line).Value;
                        if (currentLayer.Name.StartsWith("\""))
                            currentLayer.Name = currentLayer.Name.Substring(1);
                        if (currentLayer.Name.EndsWith("\""))
                            currentLayer.Name = currentLayer.Name.Substring(0, currentLayer.Name.Length - 1);
                    }
                    else if (line.StartsWith("intervals [") || line.StartsWith("points ["))
                    {
                        // A new interval or point flushes the previous segment. Points are tagged
                        // TextTier so their ends can be derived from the next point.
                        if (currentLayer != null && currentSegment != null)
                            currentLayer.Segments.Add(currentSegment);
                        lastSegment = currentSegment;
                        currentSegment = new SegmentObject();
                        if (line.StartsWith("points ["))
                            currentSegment.Tag = "TextTier";
                    }
                    else if (this.GetTextGridPairFromLine(line).Key == "xmin" || this.GetTextGridPairFromLine(line).Key == "number")
                    {
                        if (currentSegment != null)
                        {
                            // Dots are swapped for the current culture's decimal separator so that
                            // double.Parse reads dot-formatted values on any system.
                            double value = double.Parse(this.GetTextGridPairFromLine(line).Value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                            currentSegment.Start = (float)(value * (float)samplerate);
                            // A point has only a time, so the previous point ends where this one
                            // starts. Points at 0.5 and 1.2 s at 44100 become 22050 to 52920, with
                            // the last ending at the file's xmax.
                            if (currentSegment.Tag.ToString() == "TextTier" && lastSegment != null)
                                lastSegment.End = currentSegment.Start;
                        }
                    }
                    else if (this.GetTextGridPairFromLine(line).Key == "xmax" && currentSegment != null)
                    {
                        double value = double.Parse(this.GetTextGridPairFromLine(line).Value.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                        // For intervals, xmax sets End in samples.
                        currentSegment.End = (float)(value * (float)samplerate);
                    }
                    else if (this.GetTextGridPairFromLine(line).Key == "text" || this.GetTextGridPairFromLine(line).Key == "mark")
                    {
                        if (currentSegment != null)
                        {
                            // Interval text and point mark become the label, without the
                            // surrounding quotes.
                            currentSegment.Label = this.GetTextGridPairFromLine(line).Value;
                            if (currentSegment.Label.StartsWith("\""))
                                currentSegment.Label = currentSegment.Label.Substring(1);
                            if (currentSegment.Label.EndsWith("\""))
                                currentSegment.Label = currentSegment.Label.Substring(0, currentSegment.Label.Length - 1);
                        }
                    }
                }
            }
            // The final segment is flushed after the loop. A trailing point ends at the header's
            // xmax, scaled to samples.
            if (currentLayer != null && currentSegment != null)
            {
                if (currentSegment.Tag.ToString() == "TextTier")
                    currentSegment.End = (float)(lastXMax * (float)samplerate);
                currentLayer.Segments.Add(currentSegment);
            }

            if (currentLayer != null)
                result.Add(currentLayer);

            return result;

        }

        public KeyValuePair<string, string> GetTextGridPairFromLine(string line)
        {
            // An empty line gives the default pair, whose Key is null, so it matches no key test.
            if (line == string.Empty && !line.Contains("="))
                return new KeyValuePair<string, string>();

            // Exactly one = is required. A line such as name = "words" gives the key name and the
            // still-quoted value. A value containing another = yields the default pair.
            string[] arr = line.Split('=');
            if (arr.Length != 2)
                return new KeyValuePair<string, string>();

            return new KeyValuePair<string, string>(arr[0].Trim(), arr[1].Trim());
        }

        public LayerCollection ImportLayersFromXRA(string fileName, int samplerate)
        {
            // Parsing is done entirely by XraReader, and its layers are returned unchanged.
            XraReader reader = new ImportExport.XRA.XraReader(fileName, samplerate);
            return reader.Read();
        }

        public LayerCollection ImportLayersFromEAF(string fileName, int samplerate)
        {
            // Parsing is done entirely by ElanReader, and its layers are returned unchanged.
            ElanReader reader = new ImportExport.ELAN.ElanReader(fileName, samplerate);
            return reader.Read();
        }

        public LayerCollection ImportLayersFromBVH(string fileName, BvhImportOptions options, int samplerate)
        {
            // Parsing is done entirely by BvhReader under the given options.
            BvhReader reader = new ImportExport.BVH.BvhReader(fileName, options, samplerate);
            return reader.Read();
        }

        public void ExportChartLayerAsWAV(string fileName, LayerObject layer)
        {
            // The writer receives this annotation and the layer and produces the WAV itself.
            WavWriter writer = new ImportExport.WAV.WavWriter(fileName, this, layer);
            writer.Write();
        }

        /// <summary>
        /// Export to CSV. Show save dialog and if open is true open CSV in application registred for CSV extension.
        /// </summary>
        public void ExportToCSV(bool open)
        {
            // An empty path means the dialog was cancelled.
            string filePath = GetCSVFilePath();
            if (filePath == string.Empty)
                return;

            // Content has no header row. With open set, Process.Start opens the file in the
            // application associated with .csv.
            string content = this.GetContentCSVString();
            File.WriteAllText(filePath, content, Encoding.UTF8);
            if (open)
                Process.Start(filePath);
        }

        /// <summary>
        /// Export to TextGrid. Show save dialog and if open is true open TextGrid in application registred for TextGrid extension.
        /// </summary>
        public void ExportToTextGrid(bool open, float lengthInSamples, int threshold)
        {
            // Suggests the annotation's base name or Annotation Export. A cancelled dialog writes
            // nothing.
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "TextGrid Files (*.TextGrid)|*.TextGrid";
            if (FilePath == string.Empty)
                saveFile.FileName = "Annotation Export";
            else
                saveFile.FileName = Path.GetFileNameWithoutExtension(FilePath);
            if (saveFile.ShowDialog() != DialogResult.OK)
                return;

            ExportToTextGrid(saveFile.FileName, open, lengthInSamples, threshold);
        }

        /// <summary>
        /// Export to TextGrid without dialogs.
        /// </summary>
        public void ExportToTextGrid(string fileName, bool open, float lengthInSamples, int threshold)
        {
            StringBuilder textGridData = new StringBuilder();
            // The header's size equals the layer count, and layers become items numbered from 1 in
            // collection order.
            textGridData.Append(this.ExportTextGridHeader(lengthInSamples, this.Layers.Count));
            int layerIndex = 1;
            foreach (LayerObject layer in this.Layers)
            {
                textGridData.Append(this.ExportLayerToTextGridString(layer, layerIndex, lengthInSamples, threshold));
                layerIndex++;
            }
            System.IO.File.WriteAllText(fileName, textGridData.ToString());

            // Opens Explorer with the written file selected rather than opening the file itself.
            if (open)
                Process.Start("explorer.exe", "/select, " + fileName);
        }

        /// <summary>
        /// Export layer to TextGrid without dialogs.
        /// </summary>
        public void ExportLayerToTextGrid(LayerObject layer, string fileName, float lengthInSamples, int threshold)
        {
            StringBuilder textGridData = new StringBuilder();
            // A single-tier TextGrid, so the header says size = 1 and the layer is item 1.
            textGridData.Append(this.ExportTextGridHeader(lengthInSamples, 1));
            textGridData.Append(this.ExportLayerToTextGridString(layer, 1, lengthInSamples, threshold));
            System.IO.File.WriteAllText(fileName, textGridData.ToString());
        }

        public string ExportTextGridHeader(float lengthInSamples, int layersCount)
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine("File type = \"ooTextFile\"");
            result.AppendLine("Object class = \"TextGrid\"");

            result.AppendLine("");
            result.AppendLine("xmin = 0 ");
            // Length in seconds, lengthInSamples divided by samplerate. A comma produced by the
            // current culture is replaced with a dot, so 88200 at 44100 writes 2.
            result.AppendLine("xmax = " + (lengthInSamples / this.samplerate).ToString().Replace(",", ".") + " ");
            result.AppendLine("tiers? <exists> ");
            result.AppendLine("size = " + layersCount.ToString() + " ");
            result.AppendLine("item []: ");
            return result.ToString();
        }

        public string ExportLayerToTextGridString(LayerObject layer, int layerIndex, float lengthInSamples, int threshold)
        {
            StringBuilder result = new StringBuilder();
            result.AppendLine("    item [" + layerIndex.ToString() + "]:");
            result.AppendLine("        class = \"IntervalTier\" ");
            result.AppendLine("        name = \"" + layer.Name + "\" ");
            result.AppendLine("        xmin = 0 ");
            result.AppendLine("        xmax = " + (lengthInSamples / this.samplerate).ToString().Replace(",", ".") + " ");
            // The interval count is unknown until gap intervals are added, so a placeholder is
            // written now and replaced at the end.
            result.AppendLine("        intervals: size = %SegmentCount%: ");

            int index = 1;

            foreach (SegmentObject segment in layer.Segments)
            {
                SegmentObject next = null;
                int indexOf = layer.Segments.IndexOf(segment);
                if (indexOf == layer.Segments.Count - 1)
                    next = null;
                else
                    next = layer.Segments[indexOf + 1];


                // A layer that does not start at 0 gets a leading empty interval, so the tier
                // begins at time 0.
                if (indexOf == 0 && segment.Start > 0)
                {
                    result.Append(this.ExportSegmentToTextGridString(new SegmentObject(0, segment.Start, ""), index));
                    index++;
                }

                if (next != null)
                {
                    // Threshold in milliseconds converted to samples: 50 ms at 44100 is 2205
                    // samples.
                    float th = ((float)threshold / 1000) * this.Samplerate;
                    float gap = next.Start - segment.End;
                    // Gaps above the threshold become separate empty intervals after the segment.
                    if (gap > th)
                    {
                        result.Append(this.ExportSegmentToTextGridString(segment, index));
                        index++;

                        result.Append(this.ExportSegmentToTextGridString(new SegmentObject(segment.End, next.Start - segment.End, ""), index));
                        index++;
                    }
                    else if (gap > 0)
                    {
                        result.Append(this.ExportSegmentToTextGridString(new SegmentObject(segment.Start, next.Start - segment.Start, segment.Label), index));
                        index++;
                    }
                    else
                    {
                        // Touching or overlapping neighbours are written exactly as they are.
                        result.Append(this.ExportSegmentToTextGridString(segment, index));
                        index++;
                    }
                }
                else
                {
                    result.Append(this.ExportSegmentToTextGridString(segment, index));
                    index++;
                    // After the last segment, an empty interval fills up to the given length.
                    if (segment.End < lengthInSamples)
                    {
                        result.Append(this.ExportSegmentToTextGridString(new SegmentObject(segment.End, lengthInSamples - segment.End, ""), index));
                        index++;
                    }
                }


            }
            // index is one past the last written interval, so index − 1 is the count.
            result = result.Replace("%SegmentCount%", (index - 1).ToString());

            return result.ToString();
        }

        public string ExportSegmentToTextGridString(SegmentObject segment, int index)
        {

            string result = string.Empty;
            result = result + "        intervals [" + index.ToString() + "]:" + Environment.NewLine;

            // Bounds are written in seconds, with a dot as decimal separator whatever the culture.
            result = result + "            xmin = " + (segment.Start / this.Samplerate).ToString().Replace(",", ".") + " " + Environment.NewLine;
            result = result + "            xmax = " + (segment.End / this.Samplerate).ToString().Replace(",", ".") + " " + Environment.NewLine;
            // Double quotes inside labels are doubled, as TextGrid text escapes them, so say "hi"
            // is written with each quote doubled.
            result = result + "            text = \"" + segment.Label.Replace("\"", "\"\"") + "\" " + Environment.NewLine;

            return result;
        }

        /// <summary>
        /// Export to XRA. Show save dialog and if open is true open XRA in application registred for XRA extension.
        /// </summary>
        public void ExportToXRA(bool open)
        {
            // Same dialog pattern as the TextGrid export, with an .xra filter.
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Sppas XRA Files (*.xra)|*.xra";
            if (FilePath == string.Empty)
                saveFile.FileName = "Annotation Export";
            else
                saveFile.FileName = Path.GetFileNameWithoutExtension(FilePath);
            if (saveFile.ShowDialog() != DialogResult.OK)
                return;

            ExportToXRA(saveFile.FileName, open);
        }

        /// <summary>
        /// Export to EAF. Show save dialog and if open is true open EAF in application registred for EAF extension.
        /// </summary>
        public void ExportToEAF(bool open)
        {
            // Same dialog pattern as the XRA export, with an .eaf filter.
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Elan Files (*.eaf)|*.eaf";
            if (FilePath == string.Empty)
                saveFile.FileName = "Annotation Export";
            else
                saveFile.FileName = Path.GetFileNameWithoutExtension(FilePath);
            if (saveFile.ShowDialog() != DialogResult.OK)
                return;

            ExportToEAF(saveFile.FileName, open);
        }

        /// <summary>
        /// Export to XRA without dialogs.
        /// </summary>
        private void ExportToXRA(string fileName, bool open)
        {

            // Writer errors are shown as a message and not passed on to the caller.
            try
            {
                XraWriter writer = new XraWriter(fileName, this);
                writer.Write();
                if (open)
                    Process.Start(fileName);
            }
            catch (Exception ex)
            {
                AnnotationPro.Shared.Utils.Info(ex.Message);
            }
        }

        /// <summary>
        /// Export to EAF without dialogs.
        /// </summary>
        private void ExportToEAF(string fileName, bool open)
        {

            try
            {
                // Errors from ElanWriter or from opening the file are reported to the user, not
                // thrown.
                ElanWriter writer = new ElanWriter(fileName, this);
                writer.Write();
                if (open)
                    Process.Start(fileName);
            }
            catch (Exception ex)
            {
                AnnotationPro.Shared.Utils.Info(ex.Message);
            }
        }

        public string GetContentHeaderCSVString(string paramsCsvHeader = "Param1\tParam2\tParam3")
        {
            // Column order matches ExportLayerToCSVString. Callers pass expanded parameter names
            // when they export with complexParamsToColumns.
            return "File\tFilePart1\tFilePart2\tFilePart3\tLayer\tStart\tStartInMiliseconds\tDuration\tDurationInMiliseconds\tLabel\t" + paramsCsvHeader + Environment.NewLine;
        }


        /// <summary>
        /// Get CSV content string.
        /// </summary>
        public string GetContentCSVString()
        {
            string result = string.Empty;
            // Concatenates every layer's lines with parameters unexpanded, including hidden and
            // locked layers.
            foreach (LayerObject layer in Layers)
                result += ExportLayerToCSVString(layer);

            return result;
        }

        /// <summary>
        /// Get frequency list merge with it.
        /// </summary>
        public void GetFrequencyList(Dictionary<string, int> frequencyList, bool groupByFiles)
        {
            // Check at least one layer with IncludeInFrequency property
            bool includeInFrequencyFound = false;
            // Layers flagged IncludeInFrequency are counted. When none is flagged, only the first
            // layer is counted. Counts are merged into the caller's dictionary.
            foreach (LayerObject layer in Layers)
                if (layer.IncludeInFrequency)
                {
                    includeInFrequencyFound = true;
                    break;
                }

            if (includeInFrequencyFound)
            {
                foreach (LayerObject layer in Layers)
                    if (layer.IncludeInFrequency)
                        AddWordFrequenciesFromLayer(layer, frequencyList, groupByFiles);
            }
            else if (Layers.Count > 0)
            {
                AddWordFrequenciesFromLayer(Layers[0], frequencyList, groupByFiles);
            }
        }

        #endregion

        #region Duration

        /// <summary>
        /// Get the right bound of the Duration of all segments in All layers
        /// </summary>
        public float Length
        {
            get
            {
                // Result in seconds: the largest End divided by Samplerate. An annotation with no
                // segments gives 0, and 88200 at 44100 gives 2.
                float result = 0;
                foreach (LayerObject layer in Layers)
                    foreach (SegmentObject segment in layer.Segments)
                        if (segment.End / (float)this.Samplerate > result)
                            result = (segment.End) / (float)this.Samplerate;
                return result;
            }
        }

        #endregion

        /// <summary>
        /// Releases the resources used by the component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only for explicit disposal. Finalizer cleanup is
            // handled by ~Annotation.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
		{
			///
			/// Required for Windows Forms Class Composition Designer support
			///
			this.components = new System.ComponentModel.Container();
		}


        #region Segment/Layer Selection

        /// <summary>
        /// Inverts selection for all selected segments in selected layers.
        /// </summary>
        public void InvertSegmentSelection()
        {
            // Requires at least one visible selected layer. Selected layers without segments are
            // skipped.
            if (this.SelectedLayer == null)
                return;

            bool segmentSelected = false;
            foreach (LayerObject layer in SelectedLayers)
            {
                if (layer.Segments.Count == 0)
                    continue;

                layer.InvertSegmentSelection();
                segmentSelected = true;
            }

            // Marked as modified only if some layer actually had segments to invert.
            if (segmentSelected)
                this.IsModified = true;
        }

        /// <summary>
        /// Returns left most segment in collection. If has any with the same start, return last added window.
        /// </summary>
        public SegmentObject FindLeftMostSegment()
        {
            SegmentObject result = null;
            // Strict comparison means that among equal starts the first segment found in layer
            // order wins. With no segments the result is null.
            float left = float.MaxValue;
            foreach (LayerObject layer in Layers)
                foreach (SegmentObject segment in layer.Segments)
                    if (segment.Start < left)
                    {
                        left = segment.Start;
                        result = segment;
                    }
            return result;
        }

        /// <summary>
        /// Returns right most segment in collection. If has any with the same start, return the longest window.
        /// </summary>
        public SegmentObject FindRightMostSegment()
        {
            SegmentObject result = null;
            // Starting from 0 means segments ending at or before 0 are never returned. Ties keep
            // the first one found.
            float right = 0;
            foreach (LayerObject layer in Layers)
                foreach (SegmentObject segment in layer.Segments)
                    if (segment.End > right)
                    {
                        right = segment.End;
                        result = segment;
                    }
            return result;
        }

        #endregion

        #region Align Selected Layers

        /// <summary>
        /// Aligns segments of selected layer with segments of other selected layers
        /// </summary>
        /// <param name="maxDistance">Max allowed distance between two segments' start and
        /// end frame boundaries</param>
        public void AlignSelectedLayers(int maxDistance)
        {
            // The first selected layer is the pattern. Every segment of the other selected layers
            // is compared with every pattern segment, and fewer than two selected layers means
            // nothing to align.
            LayerCollection layers = this.SelectedLayers;
            if (layers.Count < 2)
                return;

            LayerObject patternLayer = layers[0];
            foreach( SegmentObject patternSegment in patternLayer.Segments )
            {
                foreach (LayerObject alignLayer in layers)
                {
                    if (alignLayer == patternLayer)
                        continue;

                    foreach (SegmentObject alignSegment in alignLayer.Segments)
                    {
                        // Passing false avoids raising Modified for each snap. The flag is set
                        // once after all comparisons.
                        AlignSegments(patternSegment, alignSegment, maxDistance, false);
                    }
                }
            }
            this.IsModified = true;
        }

        private void AlignSegments(SegmentObject patternSegment, SegmentObject alignSegment, int maxDistance, bool changeIsModified)
        {
            // Segments on the same layer are never aligned with each other.
            if (patternSegment.IdLayer == alignSegment.IdLayer)
                return;

            // The distance is converted to milliseconds. 200 samples at 44100 is about 4.5 ms, so
            // it snaps when maxDistance is 5.
            if (Math.Abs(patternSegment.Start - alignSegment.Start) / Samplerate * 1000 <= maxDistance)
            {
                // End is saved and written back after moving Start, so the segment's end boundary
                // stays where it was.
                float alignSegmentEnd = alignSegment.End;
                alignSegment.Start = patternSegment.Start;
                alignSegment.End = alignSegmentEnd;
                if (changeIsModified)
                    this.IsModified = true;
            }

            // End is compared after the start snap, so both boundaries can snap independently.
            if (Math.Abs(patternSegment.End - alignSegment.End) / Samplerate * 1000 <= maxDistance)
            {
                alignSegment.End = patternSegment.End;
                if (changeIsModified)
                    this.IsModified = true;
            }
        }

        #endregion

        public void ClearVideoIndex(int videoIndex, bool changeIsModified)
        {
            // Layers bound to the given player index are reset to 0. The flag is set only when
            // changeIsModified is true.
            foreach (LayerObject layer in Layers)
                if (layer.VideoPlayerIndex == videoIndex)
                {
                    layer.VideoPlayerIndex = 0;
                    if (changeIsModified)
                        this.IsModified = true;
                }
            
        }
    }
}
