/*
 * Runs the main window of the annotation program: it hosts an AnnotationEditor beside workspace,
 * video, feature-space and properties panels in nested split containers, and routes menu, toolbar
 * and key commands to the editor or the workspace. On Load it copies persisted settings into the
 * editor and the Options singleton, builds the Plugins menu, then opens the command-line file or
 * starts a new document. On closing it asks each modified document to be released before writing
 * the settings back. Plugins are C# sources compiled at run time through CodeDom, or prebuilt
 * assemblies, run once or once per selected workspace file.
 */
using AnnotationPro.Presentation;
using AnnotationPro.Shared;
using static AnnotationPro.Shared.EventHandlers;
using Microsoft.Win32;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AnnotationPro.Plugin;
using Microsoft.CSharp;

namespace AnnotationPro.App
{
	/// <summary>
	/// The form keeps little document state of its own: the recent-file list, the command-line path
	/// and the Auto Add check mark. Panel visibility and editing options live in annotationEditor1,
	/// and the menus and toolbar buttons mirror them. The designer code links the editor, the
	/// workspace control and each property pane to one another, so those links exist before the
	/// constructor body runs.
	/// </summary>
	public class FormApp : Form
	{

		/// <summary>
		/// Stays empty when the program starts without a file. FormApp_Load compares it with
		/// String.Empty to choose between starting a new document and opening the file.
		/// </summary>
		private String commandLineFileName = String.Empty;

		/// <summary>
		/// Receives the path given on the command line, or an empty string. The file itself is
		/// opened later in FormApp_Load, once the settings are loaded.
		/// </summary>
		public FormApp(String commandLineFileName)
		{
			// Must come first. It creates menuStrip1, the toolbar buttons and the editor that the
			// following lines change, and it wires every designer event handler.
			InitializeComponent();

			// The higher index goes first so the second insert does not shift it. After both
			// inserts the top bar reads: Workspace button, separator, New, Open, Save, separator,
			// File menu.
			menuStrip1.Items.Insert(4, new System.Windows.Forms.ToolStripSeparator());
			menuStrip1.Items.Insert(1, new System.Windows.Forms.ToolStripSeparator());

			// Right alignment moves these three toggles, the last three items of menuStrip1, to
			// the far end of the bar, away from the menus.
			buttonProperties.Alignment = ToolStripItemAlignment.Right;
            buttonVideo.Alignment = ToolStripItemAlignment.Right;
            buttonFeatureSpace.Alignment = ToolStripItemAlignment.Right;
			this.commandLineFileName = commandLineFileName;
			// Syncs the splitters and check marks with the designer defaults before any settings
			// are loaded. buttonPluginsRunForWorkspace does not exist yet at this point.
			this.annotationEditor_StateChanged(this, new EventArgs());
		}


	

		/// <summary>
		/// Copies persisted settings into the editor, the layout and Options. SaveProperties writes
		/// the same keys back and must stay in step with this method.
		/// </summary>
		private void LoadProperties()
		{
			// Panel flags go to the editor first. The split containers follow them only when
			// annotationEditor_StateChanged runs, which turns each flag into a Panel collapse
			// state.
			annotationEditor1.WorkspaceVisible = Properties.Settings.Default.WorkspaceVisible;
			annotationEditor1.PropertiesVisible = Properties.Settings.Default.PropertiesVisible;
            annotationEditor1.VideoVisible = Properties.Settings.Default.VideoVisible;
            annotationEditor1.FeatureSpaceVisible = Properties.Settings.Default.FeatureSpaceVisible;
			annotationEditor1.SpectrogramVisible = Properties.Settings.Default.SpectrogramVisible;
			annotationEditor1.WaveformVisible = Properties.Settings.Default.WaveformVisible;
			annotationEditor1.LayerListVisible = Properties.Settings.Default.LayerListVisible;
			// The editor property WorkspaceModeEnabled is stored under the key
			// RunPluginsForWorkspace, and SaveProperties writes it back under the same key.
			annotationEditor1.WorkspaceModeEnabled = Properties.Settings.Default.RunPluginsForWorkspace;
			// The coordinate style is stored as an integer and cast back to
			// CoordinateControlStyle. SaveProperties performs the reverse cast to Int32.
			this.coordinateInputDevice1.Style = (CoordinateControlStyle)Properties.Settings.Default.CoordinateStyle;
			
			// splitWorkspace fixes Panel1, the workspace list, so its stored width is the plain
			// distance from the left edge, unlike PropertiesWidth below.
			this.splitWorkspace.SplitterDistance = Properties.Settings.Default.WorkspaceWidth;
			// PropertiesWidth is kept as the width measured from the right edge, because Panel2 is
			// the fixed panel. For example, an 820-pixel container with a stored 227 puts the
			// splitter at 593.
			this.splitProperties.SplitterDistance = this.splitProperties.Width - Properties.Settings.Default.PropertiesWidth;
            // Both horizontal splitters store the distance from the top. splitFeatureSpace fixes
            // its upper panel, which holds the coordinate control.
            this.splitFeatureSpace.SplitterDistance = Properties.Settings.Default.FeatureSpaceHeight;
            this.splitVideo.SplitterDistance = Properties.Settings.Default.VideoHeight;
            // Goes through the AutoAddToWorkspace property, which only sets the Tools menu check
            // mark.
            AutoAddToWorkspace = Properties.Settings.Default.AutoAddToWorkspace;

			// Editing and playback toggles. annotationEditor_StateChanged later reads them back
			// through the editor's Synchronizer to set the Tools menu check marks.
			annotationEditor1.FollowCursor = Properties.Settings.Default.FollowCursor;
			annotationEditor1.AutoRewind = Properties.Settings.Default.AutoRewind;
			annotationEditor1.LoopAudio = Properties.Settings.Default.LoopAudio;
			annotationEditor1.Magnify = Properties.Settings.Default.Magnify;
			annotationEditor1.Boundaries = Properties.Settings.Default.Boundaries;
            annotationEditor1.BlackAndWhite = Properties.Settings.Default.BlackAndWhite;
			annotationEditor1.SnapToSegments = Properties.Settings.Default.SnapToSegments;
			annotationEditor1.StickToNeighbours = Properties.Settings.Default.StickToNeighbours;
			annotationEditor1.AutoSelection = Properties.Settings.Default.AutoSelection;
			// The editor's AutoEditMode is stored under the key QuickEditMode.
			annotationEditor1.AutoEditMode = Properties.Settings.Default.QuickEditMode;
			annotationEditor1.SaveOpenAudio = Properties.Settings.Default.SaveOpenAudio;
            annotationEditor1.CursorFollowEdit = Properties.Settings.Default.CursorFollowEdit;
            annotationEditor1.BorderChangeWithCursor = Properties.Settings.Default.BorderChangeWithCursor;

            annotationEditor1.HighQualityAudioDisplay = Properties.Settings.Default.HighQualityAudioDisplay;
            annotationEditor1.HighQualityAnnotationDisplay = Properties.Settings.Default.HighQualityAnnotationDisplay;

            // The designer starts the FFT width at 512. The stored value replaces it as it is,
            // with no range check here.
            annotationEditor1.FFTWindowWidth = Properties.Settings.Default.FFTWindowWidth;
            // Stored names are matched exactly. "Bartlet" is the key SaveProperties writes for
            // Bartlett, so both sides must change together. A value matching none of these leaves
            // the designer default, Hamming.
            if (Properties.Settings.Default.FFTFilterWindow == "Bartlet")
            {
                annotationEditor1.FFTFilterWindow = FFTFilterWindow.Bartlett;
            }
            if (Properties.Settings.Default.FFTFilterWindow == "BartlettHann")
            {
                annotationEditor1.FFTFilterWindow = FFTFilterWindow.BartlettHann; ;
            }
            if (Properties.Settings.Default.FFTFilterWindow == "Blackman")
            {
                annotationEditor1.FFTFilterWindow = FFTFilterWindow.Blackman;
            }
            if (Properties.Settings.Default.FFTFilterWindow == "Gauss")
            {
                annotationEditor1.FFTFilterWindow = FFTFilterWindow.Gauss;
            }
            if (Properties.Settings.Default.FFTFilterWindow == "Hamming")
            {
                annotationEditor1.FFTFilterWindow = FFTFilterWindow.Hamming;
            }
            if (Properties.Settings.Default.FFTFilterWindow == "Hann")
            {
                annotationEditor1.FFTFilterWindow = FFTFilterWindow.Hann;
            }
            if (Properties.Settings.Default.FFTFilterWindow == "Triangle")
            {
                annotationEditor1.FFTFilterWindow = FFTFilterWindow.Triangle;
            }
            
            // The stored spectrogram values replace the designer defaults of 0.7 brightness, 0.24
            // contrast and -1 high-cut frequency.
            annotationEditor1.SpectrogramBrightness = Properties.Settings.Default.SpectrogramBrightness;
            annotationEditor1.SpectrogramContrast = Properties.Settings.Default.SpectrogramContrast;
            annotationEditor1.SpectrogramHighCutFrequency = Properties.Settings.Default.SpectrogramHighCutFrequency;  

			// Reads the six stored recent paths and rebuilds the Recent Files menu from them.
			LoadRecentFiles();

			// From here on the values go to the shared Options.Instance object rather than to the
			// editor. SaveProperties reads the same properties back from it.
			Options.Instance.AllowEditExistingInSession = Properties.Settings.Default.AllowEditExistingInSession;
			Options.Instance.AllowOneEditInSession = Properties.Settings.Default.AllowOneEditInSession;
			Options.Instance.AutoStartSession = Properties.Settings.Default.AutoStartSession;
			Options.Instance.EmailForSendSession = Properties.Settings.Default.EmailForSendSession;
			Options.Instance.HideExistingInSession = Properties.Settings.Default.HideExistingInSession;
			Options.Instance.HideFileNameInSession = Properties.Settings.Default.HideFileNameInSession;
			Options.Instance.MaxListenCountInSession = Properties.Settings.Default.MaxListenCountInSession;
			Options.Instance.UserMustAuthorizeSession = Properties.Settings.Default.UserMustAuthorizeSession;
            Options.Instance.OptionsPassword = Properties.Settings.Default.OptionsPassword;
			Options.Instance.EditInOrderInSession = Properties.Settings.Default.EditInOrderInSession;
			Options.Instance.AskToOpenMatchedSoundFile = Properties.Settings.Default.AskToOpenMatchedSoundFile;
			Options.Instance.RScriptPath = Properties.Settings.Default.RScriptPath;
			Options.Instance.DecimalSeparator = Properties.Settings.Default.DecimalSeparator;
			Options.Instance.ExternalAudioFiles = Properties.Settings.Default.ExternalAudioFiles;
			Options.Instance.InsertNoiseAsSilence = Properties.Settings.Default.InsertNoiseAsSilence;
			Options.Instance.FileCompressionLevel = Properties.Settings.Default.FileCompressionLevel;
			Options.Instance.DefaultLayerFontSize = Properties.Settings.Default.DefaultLayerFontSize;
            Options.Instance.CurrentSegmentationModuleName = Properties.Settings.Default.CurrentSegmentationModuleName;
            Options.Instance.SegmentMinimumWithOnScreenToShow = Properties.Settings.Default.SegmentMinimumWithOnScreenToShow;
			// An empty path is looked up again on every start. A path found here is written back
			// on exit by SaveProperties.
			if (Options.Instance.RScriptPath == string.Empty)
			{
				// FindRScript reads the registry and may search a folder tree on disk. That cost
				// is paid only while no path is stored.
				Options.Instance.RScriptPath = FindRScript();
			}

            // The culture is set after every Options value has been copied. It is applied both to
            // Application and to the current thread, so formatting and parsing on the UI thread
            // use it.
            System.Windows.Forms.Application.CurrentCulture = Utils.GetCultureInfo();
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Windows.Forms.Application.CurrentCulture;
        }

		/// <summary>
		/// Writes back each value LoadProperties reads, then persists everything once with Save.
		/// </summary>
		private void SaveProperties()
		{
			// Runs only from FormApp_FormClosing, after the editor has been closed, so the layout
			// values read here are the final ones of the session.
			Properties.Settings.Default.CoordinateStyle = (Int32)this.coordinateInputDevice1.Style;
			Properties.Settings.Default.WorkspaceWidth = this.splitWorkspace.SplitterDistance;
			// Stored as the distance from the right edge, the inverse of LoadProperties.
			Properties.Settings.Default.PropertiesWidth = this.splitProperties.Width - this.splitProperties.SplitterDistance;
            Properties.Settings.Default.VideoHeight = this.splitVideo.SplitterDistance;
			Properties.Settings.Default.FeatureSpaceHeight = this.splitFeatureSpace.SplitterDistance;
			Properties.Settings.Default.WorkspaceVisible = annotationEditor1.WorkspaceVisible;
			Properties.Settings.Default.PropertiesVisible = annotationEditor1.PropertiesVisible;
            Properties.Settings.Default.VideoVisible = annotationEditor1.VideoVisible;
            Properties.Settings.Default.FeatureSpaceVisible = annotationEditor1.FeatureSpaceVisible;
			Properties.Settings.Default.SpectrogramVisible = annotationEditor1.SpectrogramVisible;
			Properties.Settings.Default.WaveformVisible = annotationEditor1.WaveformVisible;
			Properties.Settings.Default.LayerListVisible = annotationEditor1.LayerListVisible;
			// Written under RunPluginsForWorkspace, matching LoadProperties.
			Properties.Settings.Default.RunPluginsForWorkspace = annotationEditor1.WorkspaceModeEnabled;
			// Reads the Tools menu check mark through the property.
			Properties.Settings.Default.AutoAddToWorkspace = AutoAddToWorkspace;

			Properties.Settings.Default.FollowCursor = annotationEditor1.FollowCursor;
			Properties.Settings.Default.AutoRewind = annotationEditor1.AutoRewind;
			Properties.Settings.Default.LoopAudio = annotationEditor1.LoopAudio;
			Properties.Settings.Default.Magnify = annotationEditor1.Magnify;
			Properties.Settings.Default.Boundaries = annotationEditor1.Boundaries;
			Properties.Settings.Default.BlackAndWhite = annotationEditor1.BlackAndWhite;
			Properties.Settings.Default.SnapToSegments = annotationEditor1.SnapToSegments;
			Properties.Settings.Default.StickToNeighbours = annotationEditor1.StickToNeighbours;
			Properties.Settings.Default.AutoSelection = annotationEditor1.AutoSelection;
			// AutoEditMode goes back under the QuickEditMode key.
			Properties.Settings.Default.QuickEditMode = annotationEditor1.AutoEditMode;
			Properties.Settings.Default.SaveOpenAudio = annotationEditor1.SaveOpenAudio;
            Properties.Settings.Default.BorderChangeWithCursor = annotationEditor1.BorderChangeWithCursor;
            Properties.Settings.Default.CursorFollowEdit = annotationEditor1.CursorFollowEdit;

			Properties.Settings.Default.HighQualityAudioDisplay = annotationEditor1.HighQualityAudioDisplay;
			Properties.Settings.Default.HighQualityAnnotationDisplay = annotationEditor1.HighQualityAnnotationDisplay;

			Properties.Settings.Default.FFTWindowWidth = annotationEditor1.FFTWindowWidth;
            // Writes the names LoadProperties matches on. A window type not listed here leaves the
            // previous setting in place.
            if (annotationEditor1.FFTFilterWindow == FFTFilterWindow.Bartlett)
            {
                Properties.Settings.Default.FFTFilterWindow = "Bartlet";
            }
            if (annotationEditor1.FFTFilterWindow == FFTFilterWindow.BartlettHann)
            {
                Properties.Settings.Default.FFTFilterWindow = "BartlettHann";
            }
            if (annotationEditor1.FFTFilterWindow == FFTFilterWindow.Blackman)
            {
                Properties.Settings.Default.FFTFilterWindow = "Blackman";
            }
            if (annotationEditor1.FFTFilterWindow == FFTFilterWindow.Gauss)
            {
                Properties.Settings.Default.FFTFilterWindow = "Gauss";
            }
            if (annotationEditor1.FFTFilterWindow == FFTFilterWindow.Hamming)
            {
                Properties.Settings.Default.FFTFilterWindow = "Hamming";
            }
            if (annotationEditor1.FFTFilterWindow == FFTFilterWindow.Hann)
            {
                Properties.Settings.Default.FFTFilterWindow = "Hann";
            }
            if (annotationEditor1.FFTFilterWindow == FFTFilterWindow.Triangle)
            {
                Properties.Settings.Default.FFTFilterWindow = "Triangle";
            }
            Properties.Settings.Default.SpectrogramBrightness = annotationEditor1.SpectrogramBrightness;
            Properties.Settings.Default.SpectrogramContrast = annotationEditor1.SpectrogramContrast;
            Properties.Settings.Default.SpectrogramHighCutFrequency = annotationEditor1.SpectrogramHighCutFrequency;


            // Options.Instance values are saved as they stand at exit, so any change made to them
            // during the session persists.
            Properties.Settings.Default.AllowEditExistingInSession = Options.Instance.AllowEditExistingInSession;
			Properties.Settings.Default.AllowOneEditInSession = Options.Instance.AllowOneEditInSession;
			Properties.Settings.Default.AutoStartSession = Options.Instance.AutoStartSession;
			Properties.Settings.Default.EmailForSendSession = Options.Instance.EmailForSendSession;
			Properties.Settings.Default.HideExistingInSession = Options.Instance.HideExistingInSession;
			Properties.Settings.Default.HideFileNameInSession = Options.Instance.HideFileNameInSession;
			Properties.Settings.Default.MaxListenCountInSession = Options.Instance.MaxListenCountInSession;
			Properties.Settings.Default.UserMustAuthorizeSession = Options.Instance.UserMustAuthorizeSession;
            Properties.Settings.Default.OptionsPassword = Options.Instance.OptionsPassword;
			Properties.Settings.Default.EditInOrderInSession = Options.Instance.EditInOrderInSession;
			Properties.Settings.Default.AskToOpenMatchedSoundFile = Options.Instance.AskToOpenMatchedSoundFile;
			Properties.Settings.Default.RScriptPath = Options.Instance.RScriptPath;
			Properties.Settings.Default.DecimalSeparator = Options.Instance.DecimalSeparator;
			Properties.Settings.Default.ExternalAudioFiles = Options.Instance.ExternalAudioFiles;
			Properties.Settings.Default.InsertNoiseAsSilence = Options.Instance.InsertNoiseAsSilence;
			Properties.Settings.Default.FileCompressionLevel = Options.Instance.FileCompressionLevel;
			Properties.Settings.Default.DefaultLayerFontSize = Options.Instance.DefaultLayerFontSize;
			Properties.Settings.Default.CurrentSegmentationModuleName = Options.Instance.CurrentSegmentationModuleName;
			Properties.Settings.Default.SegmentMinimumWithOnScreenToShow = Options.Instance.SegmentMinimumWithOnScreenToShow;
			// SaveRecentFiles only fills the Recent1 to Recent6 slots. Nothing reaches disk until
			// the Save call that follows.
			SaveRecentFiles();
			// Writes every changed setting in one call. If FormApp_FormClosing cancels earlier,
			// none of this session's settings are saved.
			Properties.Settings.Default.Save();
            
        }

		/// <summary>
		/// Most recent first. AddFileToRecentFiles inserts at index 0, and both the menu and the
		/// six setting slots follow this order.
		/// </summary>
		private List<String> recentFiles = new List<string>();

		/// <summary>
		/// Called once, from LoadProperties, during FormApp_Load.
		/// </summary>
		private void LoadRecentFiles()
		{
			// There are six fixed setting slots. Empty ones are skipped, so the list keeps slot
			// order without gaps.
			this.recentFiles.Clear();
			// Slot numbers are not kept. For example, if only Recent2 and Recent5 hold paths, they
			// become entries 1 and 2.
			if (!String.IsNullOrEmpty(Properties.Settings.Default.Recent1))
			{
				this.recentFiles.Add(Properties.Settings.Default.Recent1);
            }
			if (!String.IsNullOrEmpty(Properties.Settings.Default.Recent2))
			{
				this.recentFiles.Add(Properties.Settings.Default.Recent2);
            }
			if (!String.IsNullOrEmpty(Properties.Settings.Default.Recent3))
			{
				this.recentFiles.Add(Properties.Settings.Default.Recent3);
            }
			if (!String.IsNullOrEmpty(Properties.Settings.Default.Recent4))
			{
				this.recentFiles.Add(Properties.Settings.Default.Recent4);
            }
			if (!String.IsNullOrEmpty(Properties.Settings.Default.Recent5))
			{
				this.recentFiles.Add(Properties.Settings.Default.Recent5);
            }
			if (!String.IsNullOrEmpty(Properties.Settings.Default.Recent6))
			{
				this.recentFiles.Add(Properties.Settings.Default.Recent6);
            }

			LoadRecentFilesMenu();
		}

		/// <summary>
		/// Replaces every item under Recent Files with one item per entry of recentFiles, in list
		/// order. It runs after loading and after each AddFileToRecentFiles call.
		/// </summary>
		private void LoadRecentFilesMenu()
		{
			// Handlers are detached before clearing so the discarded items hold no delegate back
			// to this form.
			foreach (ToolStripItem subItem in this.menuRecentFiles.DropDownItems)
			{
				subItem.Click -= new EventHandler(RecentFile_Click);
			}
			this.menuRecentFiles.DropDownItems.Clear();

			Int32 index = 1;
			foreach (String path in this.recentFiles)
			{
				// Labels are numbered from 1 and shortened by Utils.ShortenPathname with a limit
				// of 75. The full path travels in Tag for RecentFile_Click.
				ToolStripItem subItem = this.menuRecentFiles.DropDownItems.Add(index + ": " + Utils.ShortenPathname(path, 75));
				subItem.Tag = path;
				subItem.Click +=new EventHandler(RecentFile_Click);
				index++;
			}
		}

		/// <summary>
		/// Opens the clicked entry in the editor. The path is not checked here, so a missing file
		/// is handed to OpenAnnotation as it is.
		/// </summary>
		private void RecentFile_Click(object sender, EventArgs e)
		{
			// Tag holds the full, unshortened path set in LoadRecentFilesMenu. The sender is
			// always one of those items, because only they get this handler.
			String path = ((ToolStripItem)sender).Tag.ToString();
			this.annotationEditor1.OpenAnnotation(path);
		}

		/// <summary>
		/// Called from annotationEditor_AnnotationChanged with the editor's current annotation
		/// path. For example, with the list [B, A] and fileName A, A is removed and re-inserted at
		/// the front, giving [A, B], and the menu is rebuilt.
		/// </summary>
		private void AddFileToRecentFiles(String fileName)
		{
			// Null, empty and whitespace-only names leave the list and the menu untouched.
			if (String.IsNullOrWhiteSpace(fileName))
				return;

			// Re-opening a listed file moves it to the top instead of duplicating it. The match is
			// case-sensitive, so the same path in different case is kept twice.
			if (recentFiles.Contains(fileName))
			{	
				recentFiles.Remove(fileName);
			}

			// The in-memory list has no cap, so the menu can show more than six entries in one
			// session. Only the first six survive SaveRecentFiles.
			recentFiles.Insert(0, fileName);
			// The whole menu is rebuilt for each addition.
			LoadRecentFilesMenu();
		}

		/// <summary>
		/// Copies the first six entries of recentFiles into the fixed setting slots. It does not
		/// call Save; SaveProperties does that afterwards.
		/// </summary>
		private void SaveRecentFiles()
		{
			// All slots are blanked first so a list shorter than last time leaves no stale entries
			// behind.
			Properties.Settings.Default.Recent1 = String.Empty;
			Properties.Settings.Default.Recent2 = String.Empty;
			Properties.Settings.Default.Recent3 = String.Empty;
			Properties.Settings.Default.Recent4 = String.Empty;
			Properties.Settings.Default.Recent5 = String.Empty;
			Properties.Settings.Default.Recent6 = String.Empty;

			// Each slot is filled only when the list reaches that index. With three entries,
			// Recent1 to Recent3 get them and Recent4 to Recent6 stay empty.
			if (this.recentFiles.Count > 0)
			{
				Properties.Settings.Default.Recent1 = this.recentFiles[0];
            }
			if (this.recentFiles.Count > 1)
			{
				Properties.Settings.Default.Recent2 = this.recentFiles[1];
            }
			if (this.recentFiles.Count > 2)
			{
				Properties.Settings.Default.Recent3 = this.recentFiles[2];
            }
			if (this.recentFiles.Count > 3)
			{
				Properties.Settings.Default.Recent4 = this.recentFiles[3];
            }
			if (this.recentFiles.Count > 4)
			{
				Properties.Settings.Default.Recent5 = this.recentFiles[4];
            }
			if (this.recentFiles.Count > 5)
			{
				Properties.Settings.Default.Recent6 = this.recentFiles[5];
            }
		}

		/// <summary>
		/// Looks up the R install under HKLM. Any exception, a missing key or no Rscript.exe yields
		/// an empty string rather than an error.
		/// </summary>
		private String FindRScript()
		{
			try
			{
                // OpenSubKey opens the key read-only and returns null when it is absent, which the
                // next check handles.
                RegistryKey rkey = Registry.LocalMachine.OpenSubKey(@"Software\R-core\R");
				if (rkey != null)
				{
					// The as cast gives null for a value of another type, which is then treated
					// like a missing InstallPath.
					String installDir = rkey.GetValue("InstallPath") as String;
					if (String.IsNullOrEmpty(installDir))
					{
						// This fallback applies only when the key exists but has no InstallPath
						// value. Without the key nothing is searched.
						installDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "R");
					}
					// Searches every subfolder and takes the first hit, so with several R versions
					// installed the pick follows file-system enumeration order.
					String[] findFiles = Directory.GetFiles(installDir, "Rscript.exe", SearchOption.AllDirectories);
					if (findFiles.Length > 0)
					{
						return findFiles[0];
					}
				}
				// Reached when the key is missing or when the search found no Rscript.exe.
				return String.Empty;
			}
			catch
			{
				// Covers failures of the registry read and of the recursive search, such as a
				// missing folder or a subfolder that cannot be read.
				return String.Empty;
			}

		}

		/// <summary>
		/// Not created by the designer. LoadPlugins makes a new instance on every rebuild, and the
		/// field is null until the first rebuild.
		/// </summary>
		private ToolStripMenuItem buttonPluginsRunForWorkspace;
		/// <summary>
		/// Designer container for non-control components such as propertiesSwitcherComponent1.
		/// Dispose releases it.
		/// </summary>
		private IContainer components;
        /// <summary>
        /// Central editor. Most menu handlers forward to it, and this form handles its
        /// StateChanged, AnnotationChanged, AnnotationModified, AudioChanged, AudioModified and
        /// VideoChanged events.
        /// </summary>
        private AnnotationEditor annotationEditor1;
        private SplitContainer splitProperties;
        private SplitContainer splitFeatureSpace;
        private TabControl tabControl1;
        private TabPage tabPageLayerProperties;
        private TabPage tabPageSegmentProperties;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem menuNew;
        private ToolStripMenuItem menuOpen;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem menuSave;
        private ToolStripMenuItem menuSaveAs;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menuExit;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem menuUndo;
        private ToolStripMenuItem menuRedo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menuCut;
        private ToolStripMenuItem menuCopy;
        private ToolStripMenuItem menuPaste;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem menuOptions;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem menuHelpContents;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem menuAbout;
        private LayerProperties layerProperties1;
        private SegmentProperties segmentProperties1;
        /// <summary>
        /// The designer assigns it the tab control and its five tab pages. This class does not
        /// reference it afterwards.
        /// </summary>
        private PropertiesSwitcher propertiesSwitcherComponent1;
        private ToolStripMenuItem menuPlayStop;
        private ToolStripSeparator toolStripSeparator8;
        /// <summary>
        /// Its Style is the value persisted as CoordinateStyle.
        /// </summary>
        private CoordinateControl coordinateInputDevice1;
        /// <summary>
        /// Its drop-down is built entirely by LoadPlugins; the designer adds no items to it.
        /// </summary>
        private ToolStripMenuItem menuPlugins;
        private TabPage tabPageProject;
        private ProjectProperties projectProperties1;
        private SplitContainer splitWorkspace;
        private WorkspaceControl workspaceControl1;
        private TabPage tabPageSegmentList;
        private SegmentList segmentList1;
        private ToolStripMenuItem plotsToolStripMenuItem;
        private ToolStripMenuItem buttonOpenRPlotsFolder;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem buttonTimeGroupAnalysis;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem menuFindReplace;
        private ToolStripMenuItem menuPlotsParameters;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem buttonDurationSpectrumAnalysis;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        /// <summary>
        /// Has no Click handler. CheckOnClick flips its check mark, and the AutoAddToWorkspace
        /// property reads that mark as its value.
        /// </summary>
        private ToolStripMenuItem menuAutoAddToWorkspace;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem buttonWorkspace;
        private ToolStripMenuItem buttonProperties;
        private ToolStripMenuItem buttonFeatureSpace;
        /// <summary>
        /// Its drop-down is filled at run time by LoadRecentFilesMenu.
        /// </summary>
        private ToolStripMenuItem menuRecentFiles;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem workspaceToolStripMenuItem1;
        private ToolStripMenuItem buttonNewWorkspace;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem buttonOpenWorkspace;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem buttonSaveWorkspace;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem buttonSaveAsWorkspace;
        private ToolStripMenuItem buttonAddFilesToWorkspace;
        private ToolStripMenuItem buttonRemoveFilesFromWorkspace;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem buttonResetStatistics;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem menuFollowCursor;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripMenuItem menuAutoRewind;
        private ToolStripMenuItem menuLoopAudio;
        private ToolStripMenuItem menuMagnify;
        private ToolStripMenuItem menuBoundaries;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem menuBlackAndWhite;
        private ToolStripSeparator toolStripSeparator31;
        private ToolStripMenuItem menuSnapToSegments;
        private ToolStripMenuItem menuStickToNeighbours;
        private ToolStripMenuItem menuAutoSelection;
        private ToolStripMenuItem menuAudoEditMode;
        private ToolStripSeparator toolStripSeparator32;
        private ToolStripSeparator toolStripSeparator33;
        private ToolStripMenuItem buttonOpenAnnotationXml;
        private ToolStripMenuItem buttonOpenDataFolder;
        private ToolStripSeparator toolStripSeparator34;
        private TabPage tabPageAudioFiles;
        private AudioFileList audioFileList1;
        private ToolStripSeparator toolStripSeparator35;
        private ToolStripMenuItem goToolStripMenuItem;
        private ToolStripMenuItem buttonPrevSegment;
        private ToolStripMenuItem buttonNextSegment;
        private ToolStripMenuItem buttonGoPrevSegmentSelection;
        private ToolStripMenuItem buttonGoNextSegmentSelection;
        private ToolStripMenuItem menuDelete;
        private ToolStripMenuItem menuRememberOpenAudioFiles;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem buttonSelectAudioFromSegment;
        private ToolStripMenuItem buttonClearAudioSelection;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem menuInsertSegment;
        private ToolStripMenuItem buttonSplitSegment;
        private ToolStripMenuItem buttonConsolidateSegments;
        private ToolStripMenuItem buttonAutoResizeSegments;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem buttonResizeToAudioSelection;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripMenuItem buttonSpaceSegmentsEqually;
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripMenuItem buttonClearParametersInSegments;
        private ToolStripMenuItem buttonFillPauses;
        private ToolStripMenuItem buttonConsolidate;
        private ToolStripMenuItem buttonAutoSegmentation;
        private ToolStripMenuItem menuGoToStart;
        private ToolStripMenuItem menuGoToEnd;
        private ToolStripMenuItem panelsToolStripMenuItem;
        private ToolStripMenuItem menuViewWorkspace;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem menuViewSpectrogram;
        private ToolStripMenuItem menuViewWaveform;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem menuViewProperties;
        private ToolStripMenuItem menuViewFeatureSpace;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem menuZoomIn;
        private ToolStripMenuItem menuZoomOut;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem menuZoomToAudioSelection;
        private ToolStripMenuItem menuZoomToFullAudio;
        private ToolStripSeparator toolStripSeparator39;
        private ToolStripMenuItem buttonZoomToAllSegments;
        private ToolStripMenuItem buttonZoomToSelectedSegments;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem buttonGroup;
        private ToolStripMenuItem buttonUngroup;
        private ToolStripMenuItem buttonAutoGroup;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem layerToolStripMenuItem;
        private ToolStripMenuItem menuAddNewLayer;
        private ToolStripMenuItem menuDuplicateLayer;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripMenuItem buttonClearSegmentSelection;
        private ToolStripMenuItem menuSelectAllSegmentsOnLayer;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem menuQuickStart;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem menuUserManualPDF;
        private ToolStripMenuItem menuAnnotationProWebsite;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripMenuItem menuShowEditBorders;
        private ToolStripMenuItem menuCursorFollowEdit;
        private ToolStripSeparator toolStripSeparator41;
        private ToolStripMenuItem menuViewLayerList;
        private ToolStripSeparator toolStripSeparator42;
        private ToolStripSeparator toolStripSeparator43;
        private ToolStripMenuItem menuChangeSelectionToSilence;
        private ToolStripMenuItem menuChangeToSilenceUsingSelectedSegments;
        private ToolStripMenuItem menuSegmentInvertSelection;
        private ToolStripMenuItem menuGoToPrevLayer;
        private ToolStripMenuItem menuGoToNextLayer;
        private ToolStripSeparator toolStripSeparator44;
        private ToolStripMenuItem menuSegmentationConsistency;
        private ToolStripMenuItem menuNewAudio;
        private ToolStripSeparator toolStripSeparator46;
        private ToolStripMenuItem menuNewAnnotation;
        private ToolStripMenuItem menuTakeAudioScreenshot;
        private ToolStripSeparator toolStripSeparator45;
        private ToolStripSeparator toolStripSeparator47;
        private ToolStripMenuItem menuConvert;
        private ToolStripMenuItem menuConvertTextGridToAnt;
        private ToolStripMenuItem buttonAutoAlign;
        private ToolStripMenuItem menuCohensKappaAgreement;
        private ToolStripMenuItem analysisToolStripMenuItem;
        private ToolStripMenuItem menuFundamentalFrequencyEstimation;
        private ToolStripSeparator toolStripSeparator49;
        private ToolStripMenuItem menuEditCrop;
        private ToolStripMenuItem menuDetectSoundSilence;
        private SplitContainer splitVideo;
        /// <summary>
        /// Reloaded by buttonVideo_Click each time the video panel is switched on.
        /// </summary>
        private VideoPreview videoPreview1;
        private ToolStripMenuItem buttonVideo;
        private ToolStripSeparator toolStripSeparator48;
        private ToolStripMenuItem menuLayerOffset;

        /// <summary>
        /// Rebuilds the Plugins menu from scratch, so it can be called again after the manager or a
        /// new plugin changes the files.
        /// </summary>
        private void LoadPlugins()
		{
            // Removes every item, including the previous Workspace Mode item, which is created
            // anew below.
            menuPlugins.DropDownItems.Clear();
            // These fixed command items come first, above the separators and the plugin entries.
            menuPlugins.DropDownItems.Add("Open Plugins Manager", null, new EventHandler(this.buttonOpenPluginsManager_Click));
            menuPlugins.DropDownItems.Add("New Plugin...", null, new EventHandler(this.menuNewPlugin_Click));
            menuPlugins.DropDownItems.Add("Open Plugins Folder", null, new EventHandler(this.buttonOpenPluginsFolder_Click));
            // Passing "-" makes the drop-down create a ToolStripSeparator instead of a menu item.
            menuPlugins.DropDownItems.Add("-");
			// Any other text creates a ToolStripMenuItem, so the cast holds. The field is replaced
			// here, and annotationEditor_StateChanged updates whichever instance is current.
			this.buttonPluginsRunForWorkspace = (ToolStripMenuItem)menuPlugins.DropDownItems.Add("Workspace Mode", null, new EventHandler(this.buttonPluginsRunForWorkspace_Click));
			// CheckOnClick flips Checked before Click is raised, so
			// buttonPluginsRunForWorkspace_Click reads the new state.
			this.buttonPluginsRunForWorkspace.CheckOnClick = true;
			buttonPluginsRunForWorkspace.Checked = annotationEditor1.WorkspaceModeEnabled;
			menuPlugins.DropDownItems.Add("-");

            menuPlugins.DropDownItems.Add("Refresh", null, new EventHandler(this.buttonPluginsRefresh_Click));
			menuPlugins.DropDownItems.Add("-");

			// Every .cs file under the plugins folder, including subfolders, becomes one menu
			// item. Precompiled .dll files are not listed here.
			String[] pluginsFiles = Directory.GetFiles(Utils.PluginsPath, "*.cs", SearchOption.AllDirectories);
			Dictionary<String, ToolStripMenuItem> submenus = new Dictionary<string, ToolStripMenuItem>();
			foreach (String path in pluginsFiles)
			{
				// Underscores become spaces, and '#' splits a submenu from the item. For example,
				// "Group#My_Tool.cs" gives item "My Tool" under submenu "Group".
				String menuItemName = Path.GetFileNameWithoutExtension(path).Replace("_", " ");

				// Items go straight into the Plugins menu unless the name carries a usable '#'
				// prefix.
				ToolStripMenuItem submenu = this.menuPlugins;
				if (menuItemName.Contains("#"))
				{
					String[] parts = menuItemName.Split('#');
					// Only the text up to a second '#' is used, so "A#B#C" shows "B". A name
					// starting with '#' keeps the '#' and stays at the top level.
					if (parts.Length > 1 && parts[0].Length > 0)
					{
						String submenuName = parts[0];
						menuItemName = parts[1];

						// Plugins sharing a prefix collect under one submenu. The dictionary lives
						// only for this rebuild.
						if (submenus.ContainsKey(submenuName))
						{
							submenu = submenus[submenuName];
						}
						else
						{
							submenu = (ToolStripMenuItem)submenu.DropDownItems.Add(submenuName);
							submenus.Add(submenuName, submenu);
						}
					}
				}

				// Items and submenus appear in the order Directory.GetFiles returned the files,
				// and each new submenu is appended after the items already added.
				ToolStripMenuItem pluginMenuItem = (ToolStripMenuItem)submenu.DropDownItems.Add(menuItemName);
				// The full source path in Tag is what menuPlugin_Click passes to RunPlugin.
				pluginMenuItem.Tag = path;
				pluginMenuItem.Click += new EventHandler(menuPlugin_Click);
			}
		}
		
		#region Methods

		public void RefreshState()
		{
		}

		/// <summary>
		/// Stops at the first editor step that returns false, leaving the later steps undone and
		/// any video open.
		/// </summary>
		public Boolean New()
		{
			// NewAnnotation runs first, so a refusal also leaves the audio untouched.
			if (!annotationEditor1.NewAnnotation())
                return false;

			if (!annotationEditor1.NewAudio())
                return false;

            // The video is closed only after both the annotation and the audio have been reset.
            annotationEditor1.CloseVideo();

            return true;
		}

		/// <summary>
		/// Extensions other than .ant, .antx, .antw and .wav, picked through "All Files", are
		/// ignored.
		/// </summary>
		public void Open()
		{
			// The first filter pair is the one selected when the dialog opens, since FilterIndex
			// starts at 1.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "All Annotation Files (*.ant *.antx *.wav *.antw)|*.ant;*antx;*.wav;*.antw" +
									"|Annotation Files (*.ant)|*.ant" +
									"|XML Annotation Files (*.antx)|*.antx" +
									"|Autio Files (*.wav)|*.wav" +
									"|Workspace Files (*.antw)|*.antw" +
									"|All Files (*.*)|*.*";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				String path = openFileDialog.FileName;
				// Lower-casing lets ".ANT" or ".Wav" match the comparisons below.
				String extension = Path.GetExtension(path).ToLower();

				if (extension == ".ant" || extension == ".antx")
				{
					annotationEditor1.OpenAnnotation(path);
				}
				else if (extension == ".antw")
				{
					// A refused NewAnnotation leaves the current annotation and the workspace
					// unchanged.
					if (!annotationEditor1.NewAnnotation())
                        return;

                    // The panel is shown before the workspace file is loaded into it.
                    annotationEditor1.WorkspaceVisible = true;

					workspaceControl1.Open(path);
				}
				else if(extension == ".wav")
				{
					annotationEditor1.OpenAudio(path, true);
				}
			}
		}

		/// <summary>
		/// Audio and annotation are written only when modified; saved embedded audio writes the
		/// annotation too. The workspace Save is always called.
		/// </summary>
		public void Save()
		{
			Boolean embeddedAudioSaved = false;
			if (annotationEditor1.IsAudioModified)
			{
				annotationEditor1.SaveAudio();
				// Embedded audio is saved to the data folder; the annotation file packs it again.
				AnnotationPro.Logic.AudioFileObject audioFile = annotationEditor1.Synchronizer.DataServer.Annotation.AudioFiles.CurrentAudioFile;
				// For example, modified embedded audio with an unmodified annotation still leads
				// to SaveAnnotation, while modified external audio does not.
				embeddedAudioSaved = audioFile != null && !audioFile.External;
			}
			if (annotationEditor1.IsAnnotationModified || embeddedAudioSaved)
			{
				annotationEditor1.SaveAnnotation();
			}
			// Called even when nothing in the editor changed. Whether it writes anything is up to
			// WorkspaceControl.
			workspaceControl1.Save();
		}
		
		private void SaveAs()
		{
			// Only the annotation gets a new name; audio and workspace are not saved here.
			annotationEditor1.SaveAnnotationAs();
		}
		
		private void PrintPreview()
		{

		}

		private void Print()
		{

		}

		private void Exit()
		{
			// Close raises FormClosing, where a modified document can cancel the exit.
			this.Close();
		}

		public void PlayStop()
		{
			annotationEditor1.PlayStop();
		}
		
		public void InsertSegment()
		{
			annotationEditor1.InsertSegment();
		}

		private void UpdateApplicationTitle()
		{
			// The title text is built by the data server. This form refreshes it after annotation,
			// audio and video changes and after modifications.
			this.Text = annotationEditor1.Synchronizer.DataServer.MainWindowTitleText;
		}

		/// <summary>
		/// This runner needs the class named exactly AnnotationPro.Plugin.AnnotationPlugin and
		/// registers no assembly resolver. The plugin menu calls RunPlugin instead.
		/// </summary>
		public Boolean RunPluginOld(String scriptPath)
		{
			Directory.SetCurrentDirectory(GetApplicationDirectory());

			if (annotationEditor1.WorkspaceModeEnabled)
			{
				if (!Utils.Question("Worskapace Mode enabled. Continue?"))
					return false;
			}

			// This method always uses the built-in C# compiler and sets no /langversion option.
			Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider();
			System.CodeDom.Compiler.CompilerParameters p = new System.CodeDom.Compiler.CompilerParameters();
			p.GenerateExecutable = false;
			p.ReferencedAssemblies.Add("System.dll");
			p.ReferencedAssemblies.Add("System.Core.dll");
			p.ReferencedAssemblies.Add("System.Linq.dll");
			p.ReferencedAssemblies.Add("mscorlib.dll");
			p.ReferencedAssemblies.Add("System.Windows.Forms.dll");
			p.ReferencedAssemblies.Add("System.Drawing.dll");
			p.ReferencedAssemblies.Add("NAudio.dll");
			p.ReferencedAssemblies.Add("AnnotationPro.Plugin.dll");
			p.ReferencedAssemblies.Add("AnnotationPro.Presentation.dll");
			p.ReferencedAssemblies.Add("AnnotationPro.Logic.dll");
			p.ReferencedAssemblies.Add("AnnotationPro.Statistics.dll");
			// For example, a source in a subfolder, Sub\Tool.cs, compiles to Sub\Tool.dll, while a
			// source directly in Utils.PluginsPath is built in memory.
			String scriptDirectory = Path.GetDirectoryName(scriptPath);
			if (scriptDirectory == Utils.PluginsPath)
			{
				p.GenerateInMemory = true;
            }
			else
			{
				p.GenerateInMemory = false;
				p.OutputAssembly = Path.Combine(Path.GetDirectoryName(scriptPath), Path.GetFileNameWithoutExtension(scriptPath) + ".dll");
				foreach (String file in Directory.GetFiles(scriptDirectory, "*.dll"))
				{
					// This comparison is exact and case-sensitive.
					if (file == p.OutputAssembly) continue;
					p.ReferencedAssemblies.Add(file);
				}
			}

			String code = File.ReadAllText(scriptPath, System.Text.Encoding.Default);
			System.CodeDom.Compiler.CompilerResults results = provider.CompileAssemblyFromSource(p, code);

			// Compiler errors stop the run before any plugin instance is created.
			if (results.Errors.HasErrors)
			{
				String errors = String.Empty;
				foreach (System.CodeDom.Compiler.CompilerError error in results.Errors)
				{
					// Each diagnostic is appended without a line break, so several of them run
					// together in the text given to Utils.Info.
					errors += error.Line + ":" + error.Column + " - " + error.ErrorText; 
				}
                Utils.Info(errors);
                return false;
			}

            try
            {   
				// Only this fixed class name is tried. RunPlugin uses CreatePluginInstance, which
				// also scans the assembly for any implementing type.
				IAnnotationPlugin plugin = (IAnnotationPlugin)results.CompiledAssembly.CreateInstance("AnnotationPro.Plugin.AnnotationPlugin");
                if (annotationEditor1.WorkspaceModeEnabled)
				{
					StringBuilder error = new StringBuilder();

					FormAudioProgress f = new FormAudioProgress();
					f.Progress.Maximum = workspaceControl1.SelectedFileNames.Count();
					f.Progress.Value = 0;
					f.Show();

					foreach (String fileName in workspaceControl1.SelectedFileNames)
					{
						if(!File.Exists(fileName))
						{
							error.AppendLine("File: " + fileName + "' doesn't exists. Ignored.");
						}
						else
						{
							annotationEditor1.OpenAnnotation(fileName);
							f.Information = "Running plugin for file " + fileName;
							f.Progress.Value++;
							Application.DoEvents();
							// Each file is opened into the editor first, so the plugin works on
							// that file's annotation.
							plugin.Run(annotationEditor1);

							if(f.PendingCancellation)
							{
								break;
							}
						}
					}

					if (error.Length > 0)
					{
						String errorFilename = Path.GetFileNameWithoutExtension(workspaceControl1.WorkspaceFilePath) + "-" + DateTime.Now.ToString(Utils.TimestampFormat) + "-Run Plugin Error.txt";
						String errorFilePath = Path.Combine(Path.GetDirectoryName(workspaceControl1.WorkspaceFilePath), errorFilename);
						File.WriteAllText(errorFilePath, error.ToString());
						Process.Start(errorFilePath);
					}

					f.Close();
				}
				else
				{
					plugin.Run(annotationEditor1);
				}
            }
            catch (Exception ex)
            {
                // The message of an exception from instance creation or from any Run call is
                // shown, and the remaining workspace files are skipped.
                Utils.Info(ex.Message);
                return false;
            }

            provider.Dispose();
            return true;
		}


        /// <summary>
        /// Compiles and runs a plugin source file, or runs an already built .dll directly. Returns
        /// false after showing the compiler or runtime error.
        /// </summary>
        public bool RunPlugin(string scriptPath)
        {
            // The relative names in ReferencedAssemblies, such as "NAudio.dll" and the
            // AnnotationPro assemblies, depend on the current directory. It is therefore pinned to
            // the application folder first.
            Directory.SetCurrentDirectory(GetApplicationDirectory());

            // Precompiled plugins skip compilation and also skip the Workspace Mode confirmation
            // below.
            if (string.Equals(Path.GetExtension(scriptPath), ".dll", StringComparison.OrdinalIgnoreCase))
            {
                // RunCompiledPlugin returns its own success flag, and no CodeDom provider is
                // created on this path.
                return RunCompiledPlugin(scriptPath);
            }

            // The confirmation is asked once before compiling, not once per file.
            if (annotationEditor1.WorkspaceModeEnabled)
            {
                if (!Utils.Question("Worskapace Mode enabled. Continue?"))
                    return false;
            }

            // używamy CodeDom zależnie od dostępnego providera (Roslyn preferowany, jeśli zainstalowany)
            var provider = CreateCSharpProviderPreferRoslyn();

            // GenerateExecutable false makes the compiler produce a class library rather than an
            // .exe.
            var p = new System.CodeDom.Compiler.CompilerParameters { GenerateExecutable = false };
            p.ReferencedAssemblies.Add("System.dll");
            p.ReferencedAssemblies.Add("System.Core.dll");
            p.ReferencedAssemblies.Add("System.Linq.dll");
            p.ReferencedAssemblies.Add("mscorlib.dll");
            p.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            p.ReferencedAssemblies.Add("System.Drawing.dll");
            p.ReferencedAssemblies.Add("NAudio.dll");
            p.ReferencedAssemblies.Add("AnnotationPro.Plugin.dll");
            p.ReferencedAssemblies.Add("AnnotationPro.Presentation.dll");
            p.ReferencedAssemblies.Add("AnnotationPro.Logic.dll");
            p.ReferencedAssemblies.Add("AnnotationPro.Statistics.dll");

            var scriptDirectory = Path.GetDirectoryName(scriptPath);
            // This is a plain string comparison. Only files directly in the plugins folder, with
            // the path spelled exactly as Utils.PluginsPath, compile in memory.
            if (scriptDirectory == Utils.PluginsPath)
            {
                p.GenerateInMemory = true;
            }
            else
            {
                // A plugin in its own subfolder is written to <name>.dll beside its source and may
                // use any other .dll in that folder.
                p.GenerateInMemory = false;
                // For example, Tools\Echo.cs gives Tools\Echo.dll in the same folder.
                p.OutputAssembly = Path.Combine(Path.GetDirectoryName(scriptPath), Path.GetFileNameWithoutExtension(scriptPath) + ".dll");
                foreach (var file in Directory.GetFiles(scriptDirectory, "*.dll"))
                {
                    // The plugin's own previous output is left out so the new build does not
                    // reference it. The check ignores case, as Windows paths do.
                    if (!file.Equals(p.OutputAssembly, StringComparison.OrdinalIgnoreCase))
                        p.ReferencedAssemblies.Add(file);
                }
            }

            // Must run after the provider is chosen, since the /langversion switch depends on
            // which compiler it is.
            SetLangVersionAuto(provider, p);

            // File.ReadAllText still honours a byte-order mark. Files without one are read in the
            // system ANSI code page.
            var code = File.ReadAllText(scriptPath, Encoding.Default);
            // Compiles from the text read above rather than from the file path, so reported line
            // numbers refer to that text.
            var results = provider.CompileAssemblyFromSource(p, code);

            // HasErrors ignores warnings, so a build with only warnings goes on to run.
            if (results.Errors.HasErrors)
            {
                var sb = new StringBuilder();
                // Writes one line per diagnostic as "line:column - text". Warnings in the
                // collection are listed alongside the errors.
                foreach (System.CodeDom.Compiler.CompilerError error in results.Errors)
                    sb.AppendLine($"{error.Line}:{error.Column} - {error.ErrorText}");
                Utils.Info(sb.ToString());
                // The provider is disposed on each of this method's return paths once it has been
                // created.
                provider.Dispose();
                return false;
            }

            try
            {

                // An on-disk build is loaded from its bytes so the file stays unlocked for the
                // next build. The resolver below finds dependencies in its folder.
                var asm = p.GenerateInMemory ? results.CompiledAssembly : Assembly.Load(File.ReadAllBytes(p.OutputAssembly));

                // The resolver stays registered through instance creation and every Run call,
                // since dependencies can load lazily while the plugin executes. The script folder
                // is probed before the application folder.
                using (new TemporaryAssemblyResolver(scriptDirectory, GetApplicationDirectory()))
                {
                    // The type lookup and instance creation happen inside the resolver's scope, so
                    // dependencies loaded by the plugin's constructor are found too.
                    var plugin = CreatePluginInstance(asm);
                    // A null result becomes an exception so that the catch below reports it and
                    // returns false.
                    if (plugin == null)
                        throw new InvalidOperationException("Nie znaleziono klasy implementującej IAnnotationPlugin.");


                    // Workspace mode runs the same plugin instance once per selected workspace
                    // file, opening each into the editor first.
                    if (annotationEditor1.WorkspaceModeEnabled)
                    {
                        var error = new StringBuilder();
                        var f = new FormAudioProgress();
                        // Maximum counts every selected file, but Value advances only for files
                        // that exist.
                        f.Progress.Maximum = workspaceControl1.SelectedFileNames.Count();
                        f.Progress.Value = 0;
                        // Show is modeless, so the loop keeps running on the UI thread while the
                        // progress form is displayed.
                        f.Show();

                        foreach (var fileName in workspaceControl1.SelectedFileNames)
                        {
                            // Missing files are collected and skipped rather than stopping the
                            // run.
                            if (!File.Exists(fileName))
                            {
                                error.AppendLine("File: " + fileName + " doesn't exist. Ignored.");
                                continue;
                            }

                            // Each workspace file in turn replaces the editor's current
                            // annotation, and after the loop the last processed file stays open.
                            annotationEditor1.OpenAnnotation(fileName);
                            f.Information = "Running plugin for file " + fileName;
                            // Value is raised before the plugin runs, so the bar counts the
                            // current file as done while it is still being processed.
                            f.Progress.Value++;
                            // Lets the progress form repaint and register a cancel click before
                            // the plugin occupies the UI thread.
                            Application.DoEvents();

                            // The same plugin instance is reused, so any state it keeps carries
                            // over from one file to the next.
                            plugin.Run(annotationEditor1);
                            // Cancellation is checked only after Run returns, so the current file
                            // always finishes.
                            if (f.PendingCancellation) break;
                        }

                        if (error.Length > 0)
                        {
                            // The report goes next to the workspace file as
                            // <workspace>-<timestamp>-Run Plugin Error.txt and is opened with the
                            // default viewer.
                            var errorFilename = Path.GetFileNameWithoutExtension(workspaceControl1.WorkspaceFilePath) + "-" + DateTime.Now.ToString(Utils.TimestampFormat) + "-Run Plugin Error.txt";
                            var errorFilePath = Path.Combine(Path.GetDirectoryName(workspaceControl1.WorkspaceFilePath), errorFilename);
                            // The report is written after the loop, also when the run was
                            // cancelled early.
                            File.WriteAllText(errorFilePath, error.ToString());
                            Process.Start(errorFilePath);
                        }

                        f.Close();
                    }
                    else
                    {
                        // Without Workspace Mode the plugin runs once, on whatever the editor has
                        // open.
                        plugin.Run(annotationEditor1);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from loading, instantiation or any plugin's Run ends the whole run
                // here, including the remaining workspace files.
                Utils.Info(ex.Message);
                provider.Dispose();
                return false;
            }

            provider.Dispose();
            return true;
        }

        /// <summary>
        /// Chooses the /langversion switch from the provider's type and assigns it to
        /// CompilerOptions, replacing any options set there before.
        /// </summary>
        private static void SetLangVersionAuto(System.CodeDom.Compiler.CodeDomProvider provider,
                                               System.CodeDom.Compiler.CompilerParameters p)
        {
            // Roslyn is recognised by the provider's namespace. It gets /langversion:latest, while
            // the built-in compiler gets default.
            bool isRoslyn = provider.GetType().FullName?.StartsWith("Microsoft.CodeDom.Providers.DotNetCompilerPlatform.", StringComparison.Ordinal) ?? false;
            p.CompilerOptions = isRoslyn ? "/langversion:latest" : "/langversion:default";
        }


        /// <summary>
        /// Loads a ready-built plugin assembly. Its own folder and the application folder are
        /// probed for its dependencies.
        /// </summary>
        private bool RunCompiledPlugin(string dllPath)
        {
            try
            {
                // The dll's own folder is probed first, then the application folder.
                var asmDir = Path.GetDirectoryName(dllPath);
                // The resolver is registered before LoadFrom so that references needed while
                // loading and instantiating are already covered.
                using (new TemporaryAssemblyResolver(asmDir, GetApplicationDirectory()))
                {
                    // LoadFrom binds the assembly to this path, and an assembly loaded this way
                    // stays loaded for the rest of the process.
                    var asm = Assembly.LoadFrom(dllPath);
                    var plugin = CreatePluginInstance(asm);
                    if (plugin == null)
                        throw new InvalidOperationException("Nie znaleziono klasy implementującej IAnnotationPlugin w podanym .dll.");

                    // The per-file loop works as in RunPlugin: missing files go into a report,
                    // each existing file is opened and the plugin run on it, and cancellation is
                    // checked after each run.
                    if (annotationEditor1.WorkspaceModeEnabled)
                    {
                        var error = new StringBuilder();
                        var f = new FormAudioProgress();
                        f.Progress.Maximum = workspaceControl1.SelectedFileNames.Count();
                        f.Progress.Value = 0;
                        f.Show();

                        foreach (var fileName in workspaceControl1.SelectedFileNames)
                        {
                            if (!File.Exists(fileName)) { error.AppendLine("File: " + fileName + " doesn't exist. Ignored."); continue; }
                            annotationEditor1.OpenAnnotation(fileName);
                            f.Information = "Running plugin for file " + fileName;
                            f.Progress.Value++;
                            Application.DoEvents();
                            plugin.Run(annotationEditor1);
                            if (f.PendingCancellation) break;
                        }

                        if (error.Length > 0)
                        {
                            var errorFilename = Path.GetFileNameWithoutExtension(workspaceControl1.WorkspaceFilePath) + "-" + DateTime.Now.ToString(Utils.TimestampFormat) + "-Run Plugin Error.txt";
                            var errorFilePath = Path.Combine(Path.GetDirectoryName(workspaceControl1.WorkspaceFilePath), errorFilename);
                            File.WriteAllText(errorFilePath, error.ToString());
                            Process.Start(errorFilePath);
                        }
                        f.Close();
                    }
                    else
                    {
                        plugin.Run(annotationEditor1);
                    }
                }
                // True once the plugin has run to completion, on the open document or on each
                // processed workspace file.
                return true;
            }
            catch (Exception ex)
            {
                // Load failures, a missing plugin type and exceptions thrown by the plugin all end
                // here.
                Utils.Info(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Uses the Roslyn CodeDom provider when its assembly can be found. Otherwise, or if
        /// creating it fails, falls back to the built-in C# provider.
        /// </summary>
        private CodeDomProvider CreateCSharpProviderPreferRoslyn()
        {
            try
            {
                // With throwOnError false, a missing package gives null instead of an exception.
                var t = Type.GetType("Microsoft.CodeDom.Providers.DotNetCompilerPlatform.CSharpCodeProvider, Microsoft.CodeDom.Providers.DotNetCompilerPlatform", throwOnError: false);
                // t is null when the DotNetCompilerPlatform assembly cannot be found, and the
                // built-in provider is used instead.
                if (t != null)
                    return (CodeDomProvider)Activator.CreateInstance(t);
            }
            catch { }

            // For this provider SetLangVersionAuto chooses /langversion:default.
            return new Microsoft.CSharp.CSharpCodeProvider();
        }

        /// <summary>
        /// Returns null when the assembly has no usable plugin type. The callers turn that into an
        /// error message.
        /// </summary>
        private IAnnotationPlugin CreatePluginInstance(Assembly asm)
        {
            // 1) spróbuj znaną nazwę + publiczny konstruktor
            var plugin = asm.CreateInstance("AnnotationPro.Plugin.AnnotationPlugin") as IAnnotationPlugin;
            // The conventional class name wins. "as" gives null when a class with that name does
            // not implement IAnnotationPlugin.
            if (plugin != null) return plugin;

            // 2) spróbuj znaleźć pierwszy typ implementowy IAnnotationPlugin i użyć bezparametrycznego konstruktora
            var pluginType = asm.GetTypes().FirstOrDefault(t =>
                typeof(IAnnotationPlugin).IsAssignableFrom(t) &&
                !t.IsAbstract &&
                t.GetConstructor(Type.EmptyTypes) != null);

            // pluginType is the first concrete type with a public parameterless constructor, so
            // with several candidates GetTypes order decides. GetTypes throws when a referenced
            // assembly cannot be loaded, and the callers catch that.
            return pluginType == null ? null : (IAnnotationPlugin)Activator.CreateInstance(pluginType);
        }



        /// <summary>
        /// Adds extra probing folders to AssemblyResolve for the lifetime of a using block. Dispose
        /// must run, or the handler stays attached to the AppDomain.
        /// </summary>
        private sealed class TemporaryAssemblyResolver : IDisposable
        {
            private readonly string[] _probeDirs;
            /// <summary>
            /// Registers the handler as soon as the object exists, so the using block's scope is
            /// exactly the period of extra probing.
            /// </summary>
            public TemporaryAssemblyResolver(params string[] probeDirs)
            {
                // Blank entries are dropped and identical strings collapse, so a folder is not
                // probed twice. Probing follows the order given.
                _probeDirs = probeDirs.Where(d => !string.IsNullOrWhiteSpace(d)).Distinct().ToArray();
                AppDomain.CurrentDomain.AssemblyResolve += OnResolve;
            }

            private Assembly OnResolve(object sender, ResolveEventArgs args)
            {
                // Only the simple name is used, so "MyLib, Version=..., Culture=neutral" is looked
                // for as MyLib.dll in any version. .exe files are not probed.
                var name = new AssemblyName(args.Name).Name + ".dll";
                foreach (var dir in _probeDirs)
                {
                    var candidate = Path.Combine(dir, name);
                    if (File.Exists(candidate))
                    {
                        // A file that fails to load falls through to the next folder. Returning
                        // null lets the runtime report the original failure.
                        try { return Assembly.LoadFrom(candidate); } catch { /* spróbuj następny katalog */ }
                    }
                }
                // Null tells the runtime this handler has no answer, so other handlers or the
                // normal load failure apply.
                return null;
            }

            /// <summary>
            /// Detaches the handler. It runs at the end of each using block in RunPlugin and
            /// RunCompiledPlugin, also when an exception leaves the block.
            /// </summary>
            public void Dispose()
            {
                AppDomain.CurrentDomain.AssemblyResolve -= OnResolve;
            }
        }


        /// <summary>
        /// Used for the current directory and as the second probe folder for plugin dependencies.
        /// </summary>
        private String GetApplicationDirectory()
		{
			// The folder of the program's assemblies, which plugins are compiled against; the
			// process's executable is elsewhere when another host (a test runner) shows the window.
			return Path.GetDirectoryName(typeof(FormApp).Assembly.Location);
		}

		public void FindReplace()
		{
			annotationEditor1.FindReplace();
		}

		public void Cut()
		{
            // Focus decides the route: the annotation layers use the editor's own cut, while any
            // other control, such as a text box, receives a synthesized Ctrl+X.
            if (annotationEditor1.AnnotationLayers.Focused)
            {
                annotationEditor1.Cut();
            }
            else
            {
                // Outside the annotation layers the shortcut is synthesized so the focused control
                // handles it. These menu items carry no ShortcutKeys, and the KeyPress handler
                // acts only when the layers have focus, so the sent keys do not come back here.
                SendKeys.Send("^X");
            }
        }
		
		/// <summary>
		/// Same focus-based routing as Cut, with Ctrl+C.
		/// </summary>
		public void Copy()
		{
			if (annotationEditor1.AnnotationLayers.Focused)
			{
				annotationEditor1.Copy();
			}
            else
            {
                SendKeys.Send("^C");
            }
		}
		
		public void Paste()
		{
			if (annotationEditor1.AnnotationLayers.Focused)
			{
				annotationEditor1.Paste();
			}
            else
            {
                SendKeys.Send("^V");
            }
		}
		#endregion

		/// <summary>
		/// Reached from the Ctrl+A key handler and from the Select All menu item.
		/// </summary>
		private void SelectAll()
		{
			// The label box is looked up by control name inside segmentProperties1. When it has
			// focus, Ctrl+A selects its text instead of segments.
			TextBox textBox = (TextBox)AnnotationPro.Shared.Utils.FindControl(segmentProperties1, "textBoxLabel");
			// FindControl's result is cast to TextBox, so that lookup has to return the label box.
			if (textBox.Focused)
			{
				textBox.SelectAll();
				return;
			}
            // When neither the label box nor the layers have focus, Ctrl+A does nothing here.
            if (annotationEditor1.AnnotationLayers.Focused)
			{
				annotationEditor1.SelectAllSegmentsOnLayer();
                return;
			}
		}

		#region Event Handlers
		private void FormApp_Load(object sender, EventArgs e)
		{
			// Skips settings, plugin scanning and file loading while the form is hosted in the
			// designer.
			if (this.DesignMode) return;

			// Settings load before plugins because LoadPlugins reads WorkspaceModeEnabled for its
			// check mark.
			LoadProperties();
			LoadPlugins();

			// With no command-line file, an empty annotation and audio are started. Extensions
			// other than .ant, .antx and .antw leave the editor as initialized.
			if (this.commandLineFileName == String.Empty)
			{
				// New starts an empty annotation and audio; the workspace is left as the designer
				// created it.
				New();
				return;
			}

			String extension = Path.GetExtension(this.commandLineFileName).ToLower();
			if (extension == ".ant" || extension == ".antx")
			{
				annotationEditor1.OpenAnnotation(this.commandLineFileName);
				return;
			}
			if (extension == ".antw")
			{
				// New runs before the workspace opens, so the editor is reset first. Its result is
				// ignored here, whereas in Open a refused NewAnnotation stops the workspace load.
				New();
				annotationEditor1.WorkspaceVisible = true;
				workspaceControl1.Open(this.commandLineFileName);
				return;
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			Save();
		}

		private void buttonNew_Click(object sender, EventArgs e)
		{
			// The toolbar New resets the workspace first and starts a new document only if that
			// succeeds. The File menu New leaves the workspace alone.
			if (workspaceControl1.New())
			{
				New();
			}
		}

		private void buttonOpen_Click(object sender, EventArgs e)
		{
			Open();
		}

		private void buttonSidebar_Click(object sender, EventArgs e)
		{
			RefreshState();
		}

		private void menuInsertSegment_Click(object sender, EventArgs e)
		{
			InsertSegment();
		}

		private void menuPlayStop_Click(object sender, EventArgs e)
		{
			PlayStop();
		}

		/// <summary>
		/// KeyPreview is on, so this sees keys before the focused control. KeyChar 1, 3, 22 and 24
		/// are the control characters that Ctrl+A, C, V and X produce. The exact Control check
		/// means Ctrl+Shift combinations do not match.
		/// </summary>
		private void FormApp_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == 1 && Control.ModifierKeys == Keys.Control) // CTRL + A
			{
				SelectAll();
				e.Handled = true;
			}

			// Copy, paste and cut are intercepted only while the annotation layers have focus;
			// otherwise the key is left unhandled for the focused control.
			if (e.KeyChar == 3 && Control.ModifierKeys == Keys.Control && annotationEditor1.AnnotationLayers.Focused) // CTRL + C
			{
				annotationEditor1.Copy();
				e.Handled = true;
			}
			if (e.KeyChar == 22 && Control.ModifierKeys == Keys.Control && annotationEditor1.AnnotationLayers.Focused) // CTRL + V
			{
				annotationEditor1.Paste();
				e.Handled = true;
			}
			if (e.KeyChar == 24 && Control.ModifierKeys == Keys.Control && annotationEditor1.AnnotationLayers.Focused) // CTRL + X
			{
				annotationEditor1.Cut();
				e.Handled = true;
			}

			// Space toggles playback only while an audio or annotation view has focus, so spaces
			// typed in text boxes still reach them.
			if (e.KeyChar == ' ')
			{
				if (annotationEditor1.AnnotationLayers.Focused ||
				   annotationEditor1.Synchronizer.Waveform.Focused ||
				   annotationEditor1.Synchronizer.WaveformNavigator.Focused ||
				   annotationEditor1.Synchronizer.Spectrogram.Focused)
				{
					// When the editor cannot play or pause, the space is left unhandled and passes
					// on.
					if (annotationEditor1.CanPausePlaySound)
					{
						PlayStop();
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// For modified documents, NewAnnotation, NewAudio and the workspace New act as the close
		/// gate. A false result from any of them cancels closing.
		/// </summary>
		private void FormApp_FormClosing(object sender, FormClosingEventArgs e)
		{

			// Each check asks only when its document is modified, so an unmodified annotation,
			// audio or workspace never blocks closing.
			if (annotationEditor1.IsAnnotationModified && !annotationEditor1.NewAnnotation())
			{
				e.Cancel = true;
				return;
			}

			if (annotationEditor1.IsAudioModified && !annotationEditor1.NewAudio())
			{
				e.Cancel = true;
				return;
			}

			// The workspace is asked last, after both editor documents have been released.
			if (workspaceControl1.IsModified && !workspaceControl1.New())
			{
				e.Cancel = true;
				return;
			}

			// Settings are saved only once closing is certain, after the sound is closed.
			annotationEditor1.CloseSound();
			annotationEditor1.Close();
			SaveProperties();
		}

		private void menuSave_Click(object sender, EventArgs e)
		{
			Save();
		}

		private void menuNew_Click(object sender, EventArgs e)
		{
			New();
		}

		private void menuOpen_Click(object sender, EventArgs e)
		{
			Open();
		}

		private void menuSaveAs_Click(object sender, EventArgs e)
		{
			SaveAs();
		}

		private void menuPrintPreview_Click(object sender, EventArgs e)
		{
			PrintPreview();
		}

		private void menuPrint_Click(object sender, EventArgs e)
		{
			Print();
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			Exit();
		}

		private void FormApp_FormClosed(object sender, FormClosedEventArgs e)
		{

		}

		private void menuAbout_Click(object sender, EventArgs e)
		{
			FormAbout formAbout = new FormAbout();
			formAbout.ShowDialog();
		}

		private void annotationEditor_AnnotationChanged(object sender, AnnotationChangedEventArgs e)
		{
            // Undo and redo are switched off for large annotations: 999 segments keeps them, 1000
            // turns them off.
            annotationEditor1.Synchronizer.UndoRedoServer.Enabled = e.SegmentCount < 1000;
			// The title is refreshed on every annotation change, before the workspace and
			// recent-file updates.
			UpdateApplicationTitle();

            if (AutoAddToWorkspace)
			{
				// The file is added only if it has been saved, but the workspace panel is shown
				// either way.
				AddCurrentAnnotationToWorkspace();
				annotationEditor1.WorkspaceVisible = true;
			}

			// Unsaved annotations have an empty path, which AddFileToRecentFiles ignores.
			AddFileToRecentFiles(annotationEditor1.Synchronizer.DataServer.AnnotationFilePath);

        }
        private void annotationEditor1_VideoChanged(object sender, EventArgs e)
        {
            UpdateApplicationTitle();
        }
        private void AddCurrentAnnotationToWorkspace()
		{
			String filePath = annotationEditor1.Synchronizer.DataServer.AnnotationFilePath;
			// An annotation with no file yet cannot be listed in the workspace.
			if (filePath == string.Empty)
            {
                return;
			}
			workspaceControl1.AddFile(filePath);
        }

		private void annotationEditor_AnnotationModified(object sender, EventArgs e)
		{
			UpdateApplicationTitle();
		}

		private void menuPlugin_Click(object sender, EventArgs e)
		{
			// LoadPlugins creates every plugin entry as a ToolStripMenuItem carrying its source
			// path in Tag.
			if (sender.GetType() != typeof(ToolStripMenuItem))
				return;
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;

			// The return value is not used, since RunPlugin reports its own errors.
			RunPlugin((String)menuItem.Tag);
		}

		/// <summary>
		/// Called by the editor's StateChanged event and once from the constructor. It only reads
		/// editor state and writes controls, so repeated calls give the same result.
		/// </summary>
		private void annotationEditor_StateChanged(object sender, EventArgs e)
		{
            

			// Collapse states and check marks are all derived from the editor here, so this
			// handler must run after any visibility change.
			splitProperties.Panel2Collapsed = !annotationEditor1.PropertiesVisible;
			splitWorkspace.Panel1Collapsed = !annotationEditor1.WorkspaceVisible;
            splitVideo.Panel1Collapsed = !annotationEditor1.VideoVisible;

            splitFeatureSpace.Panel1Collapsed = !annotationEditor1.FeatureSpaceVisible;

            // Toolbar buttons and View menu items are set from the same flags, so each reflects a
            // change made through the other.
            this.buttonWorkspace.Checked = annotationEditor1.WorkspaceVisible;
			this.menuViewWorkspace.Checked = annotationEditor1.WorkspaceVisible;
			// A checked toolbar button gets the ActiveCaption background, and an unchecked one
			// returns to the default color.
			this.buttonWorkspace.BackColor = buttonWorkspace.Checked ? SystemColors.ActiveCaption : Color.Empty;
			this.menuViewLayerList.Checked = annotationEditor1.LayerListVisible;

			this.buttonProperties.Checked = annotationEditor1.PropertiesVisible;
			this.menuViewProperties.Checked = annotationEditor1.PropertiesVisible;
			this.buttonProperties.BackColor = buttonProperties.Checked ? SystemColors.ActiveCaption : Color.Empty;
            // The video and feature-space panels sit inside the properties panel. While that panel
            // is collapsed, their buttons are hidden and the menu entry is disabled.
            this.buttonVideo.Visible = annotationEditor1.PropertiesVisible;
            this.buttonVideo.Checked = annotationEditor1.VideoVisible;

            this.buttonVideo.BackColor = buttonVideo.Checked ? SystemColors.ActiveCaption : Color.Empty;
            this.buttonFeatureSpace.Visible = annotationEditor1.PropertiesVisible;
			this.buttonFeatureSpace.Checked = annotationEditor1.FeatureSpaceVisible;
			this.menuViewFeatureSpace.Checked = annotationEditor1.FeatureSpaceVisible;
			this.menuViewFeatureSpace.Enabled = annotationEditor1.PropertiesVisible;
			this.buttonFeatureSpace.BackColor = buttonFeatureSpace.Checked ? SystemColors.ActiveCaption : Color.Empty;
            
			this.menuViewSpectrogram.Checked = annotationEditor1.SpectrogramVisible;
			this.menuViewWaveform.Checked = annotationEditor1.WaveformVisible;

			// StateChanged also runs from the constructor, before LoadPlugins creates this item,
			// so it can still be null here.
			if (this.buttonPluginsRunForWorkspace != null)
			{
				this.buttonPluginsRunForWorkspace.Checked = annotationEditor1.WorkspaceModeEnabled;
			}

			// Tools menu marks come from the Synchronizer's values, not from the editor properties
			// set in LoadProperties.
			this.menuFollowCursor.Checked = annotationEditor1.Synchronizer.FollowCursor;
			this.menuAutoRewind.Checked = annotationEditor1.Synchronizer.AutoRewind;
			this.menuLoopAudio.Checked = annotationEditor1.Synchronizer.LoopAudio;
			this.menuMagnify.Checked = annotationEditor1.Synchronizer.Magnify;
			this.menuBoundaries.Checked = annotationEditor1.Synchronizer.Boundaries;
			this.menuBlackAndWhite.Checked = annotationEditor1.Synchronizer.BlackAndWhite;
			this.menuSnapToSegments.Checked = annotationEditor1.Synchronizer.SnapToSegments;
			this.menuStickToNeighbours.Checked = annotationEditor1.Synchronizer.StickToNeighbours;
			this.menuAutoSelection.Checked = annotationEditor1.Synchronizer.AutoSelection;
			this.menuAudoEditMode.Checked = annotationEditor1.Synchronizer.AutoEditMode;
			this.menuRememberOpenAudioFiles.Checked = annotationEditor1.Synchronizer.RememberOpenAudioFiles;
            this.menuShowEditBorders.Checked = annotationEditor1.Synchronizer.ShowEditBorders;
            this.menuCursorFollowEdit.Checked = annotationEditor1.Synchronizer.CursorFollowEdit;
		}

        private void buttonOpenPluginsFolder_Click(object sender, EventArgs e)
		{
			// Process.Start on a folder path opens it in the system's file browser.
			Process.Start(Utils.PluginsPath);
		}

		private void buttonOpenPluginsManager_Click(object sender, EventArgs e)
		{
			var f = new AnnotationPro.Plugin.FormPluginManager();
			f.ShowDialog();
			// Rebuilds the menu after the manager closes so added or removed plugins show up.
			LoadPlugins();
		}

		private void buttonPluginsRunForWorkspace_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already flipped Checked, so the editor receives the new state.
			annotationEditor1.WorkspaceModeEnabled = buttonPluginsRunForWorkspace.Checked;
		}

		private void buttonNewWorkspace_Click(object sender, EventArgs e)
		{
			// Resets only the workspace, leaving the annotation and audio alone; compare
			// buttonNew_Click.
			workspaceControl1.New();
		}

		private void buttonOpenWorkspace_Click(object sender, EventArgs e)
		{
			workspaceControl1.Open();
		}

		private void buttonSaveWorkspace_Click(object sender, EventArgs e)
		{
			workspaceControl1.Save();
		}

		private void buttonSaveAsWorkspace_Click(object sender, EventArgs e)
		{
			workspaceControl1.SaveAs();
		}

		private void buttonAddFilesToWorkspace_Click(object sender, EventArgs e)
		{
			workspaceControl1.AddFiles();
		}

		private void buttonRemoveFilesFromWorkspace_Click(object sender, EventArgs e)
		{
			workspaceControl1.RemoveFiles();
		}

		private void buttonResetStatistics_Click(object sender, EventArgs e)
		{
			workspaceControl1.ResetStatistics();
		}

		private void buttonAutoSegmentation_Click(object sender, EventArgs e)
		{
			annotationEditor1.AutoSegmentation();
		}

		private void menuSelectAll_Click(object sender, EventArgs e)
		{	
			SelectAll();
		}

		private void annotationEditor1_AudioChanged(object sender, EventArgs e)
		{
			UpdateApplicationTitle();
		}

		private void annotationEditor1_AudioModified(object sender, EventArgs e)
		{
			UpdateApplicationTitle();
		}

		private void buttonPrevSegment_Click(object sender, EventArgs e)
		{
			// false selects the plain Prev Segment command; the Prev Segment & Selection item
			// passes true.
			annotationEditor1.GoPrevSegment(false);
		}

		private void buttonNextSegment_Click(object sender, EventArgs e)
		{
			annotationEditor1.GoNextSegment(false);
		}

		private void buttonOpenRPlotsFolder_Click(object sender, EventArgs e)
		{
			annotationEditor1.OpenRPlotsFolder();
		}

		private void buttonTimeGroupAnalysis_Click(object sender, EventArgs e)
		{
			annotationEditor1.StatisticsTimeGroupAnalysis();
		}

		private void buttonAutoGroup_Click(object sender, EventArgs e)
		{
			annotationEditor1.AutoGroup();
		}

		private void buttonClearParametersInSegments_Click(object sender, EventArgs e)
		{
			annotationEditor1.ClearParameters();
		}

		private void buttonGoPrevSegmentSelection_Click(object sender, EventArgs e)
		{
			annotationEditor1.GoPrevSegment(true);
		}

		private void buttonGoNextSegmentSelection_Click(object sender, EventArgs e)
		{
			annotationEditor1.GoNextSegment(true);
		}

		private void buttonFillPauses_Click(object sender, EventArgs e)
		{
			annotationEditor1.FillPauses();
		}

		private void buttonConsolidate_Click(object sender, EventArgs e)
		{
			annotationEditor1.Consolidate();
		}

		private void menuOptions_Click(object sender, EventArgs e)
		{
			annotationEditor1.Settings();
		}

		private void menuUndo_Click(object sender, EventArgs e)
		{
			annotationEditor1.Undo();
		}

		private void menuRedo_Click(object sender, EventArgs e)
		{
			annotationEditor1.Redo();
		}

		private void menuFindReplace_Click(object sender, EventArgs e)
		{
			FindReplace();
		}

		private void menuCut_Click(object sender, EventArgs e)
		{
			Cut();
		}

		private void menuCopy_Click(object sender, EventArgs e)
		{
			Copy();
		}

		private void menuPaste_Click(object sender, EventArgs e)
		{
			Paste();
		}

		private void menuPlotsParameters_Click(object sender, EventArgs e)
		{
			annotationEditor1.StatisticsParameters();
		}

		private void buttonSplitSegment_Click(object sender, EventArgs e)
		{
			annotationEditor1.SplitSegment();
		}

		private void buttonConsolidateSegments_Click(object sender, EventArgs e)
		{
			annotationEditor1.ConsolidateSegments();
		}

		private void buttonAutoResizeSegments_Click(object sender, EventArgs e)
		{
			annotationEditor1.AutoResizeSegments();
		}

		private void buttonResizeToAudioSelection_Click(object sender, EventArgs e)
		{
			annotationEditor1.ResizeToAudioSelection();
		}

		private void buttonSelectAudioFromSegment_Click(object sender, EventArgs e)
		{
			annotationEditor1.SelectAudioFromSegment();
		}

		private void buttonGroup_Click(object sender, EventArgs e)
		{
			annotationEditor1.Group();
		}

		private void buttonUngroup_Click(object sender, EventArgs e)
		{
			annotationEditor1.Ungroup();
		}

		private void buttonZoomToSelectedSegments_Click(object sender, EventArgs e)
		{
			annotationEditor1.ZoomToSelectedSegments();
		}

		private void buttonZoomToAllSegments_Click(object sender, EventArgs e)
		{
			annotationEditor1.ZoomToAllSegments();
		}

		private void buttonDurationSpectrumAnalysis_Click(object sender, EventArgs e)
		{
			annotationEditor1.StatisticsDurationSpectrumAnalysis();
		}

		private void menuPlugins_Click(object sender, EventArgs e)
		{

		}

        private void buttonPluginsRefresh_Click(object sender, EventArgs e)
        {
			LoadPlugins();

        }

        /// <summary>
        /// Each panel toggle below copies its already-flipped Checked state into the matching
        /// editor flag.
        /// </summary>
        private void buttonWorkspace_Click(object sender, EventArgs e)
        {
            annotationEditor1.WorkspaceVisible = buttonWorkspace.Checked;
        }

        private void buttonProperties_Click(object sender, EventArgs e)
        {
            annotationEditor1.PropertiesVisible = buttonProperties.Checked;
        }

        private void buttonVideo_Click(object sender, EventArgs e)
        {

            annotationEditor1.VideoVisible = buttonVideo.Checked;
            // The video is reloaded each time the panel is shown.
            if (annotationEditor1.VideoVisible)
            {
                videoPreview1.ReloadVideo();
            }
        }
        private void buttonFeatureSpace_Click(object sender, EventArgs e)
        {
            annotationEditor1.FeatureSpaceVisible = buttonFeatureSpace.Checked;
        }

		/// <summary>
		/// Backed only by the menu check state. Toggling the menu item changes this value directly,
		/// and it is what gets saved.
		/// </summary>
		private Boolean AutoAddToWorkspace
		{
			get
			{
				return menuAutoAddToWorkspace.Checked;
			}
			set
			{
				menuAutoAddToWorkspace.Checked = value;
			}
		}

		private void buttonClearAudioSelection_Click(object sender, EventArgs e)
		{
			ClearAudioSelection();
		}

		private void ClearAudioSelection()
		{
			annotationEditor1.ClearAudioSelection();
		}

		private void buttonClearSegmentSelection_Click(object sender, EventArgs e)
		{
			ClearSegmentSelection();
		}

		private void ClearSegmentSelection()
		{
			annotationEditor1.ClearSegmentSelection();
		}

		private void menuViewWorkspace_Click(object sender, EventArgs e)
		{
			annotationEditor1.WorkspaceVisible = menuViewWorkspace.Checked;
		}

		private void menuViewSpectrogram_Click(object sender, EventArgs e)
		{
			annotationEditor1.SpectrogramVisible = menuViewSpectrogram.Checked;
		}

        private void menuViewProperties_Click(object sender, EventArgs e)
        {
            annotationEditor1.PropertiesVisible = menuViewProperties.Checked;
        }


		private void menuViewFeatureSpace_Click(object sender, EventArgs e)
		{
			annotationEditor1.FeatureSpaceVisible = menuViewFeatureSpace.Checked;
		}

		private void menuFollowCursor_Click(object sender, EventArgs e)
		{
			annotationEditor1.FollowCursor = menuFollowCursor.Checked;
		}

		private void menuShowEditBorders_Click(object sender, EventArgs e)
		{
			annotationEditor1.BorderChangeWithCursor = menuShowEditBorders.Checked;
		}

		private void menuCursorFollowEdit_Click(object sender, EventArgs e)
		{
			annotationEditor1.CursorFollowEdit = menuCursorFollowEdit.Checked;
		}

		private void menuAutoRewind_Click(object sender, EventArgs e)
		{
			annotationEditor1.AutoRewind = menuAutoRewind.Checked;
		}

		private void menuLoopAudio_Click(object sender, EventArgs e)
		{
			annotationEditor1.LoopAudio = menuLoopAudio.Checked;
		}

		private void menuMagnify_Click(object sender, EventArgs e)
		{
			annotationEditor1.Magnify = menuMagnify.Checked;
		}

		private void menuBoundaries_Click(object sender, EventArgs e)
		{
			annotationEditor1.Boundaries = menuBoundaries.Checked;
		}

		private void menuBlackAndWhite_Click(object sender, EventArgs e)
		{
			annotationEditor1.BlackAndWhite = menuBlackAndWhite.Checked;
		}

		private void menuSnapToSegments_Click(object sender, EventArgs e)
		{
			annotationEditor1.SnapToSegments = menuSnapToSegments.Checked;
		}

		private void menuStickToNeighbours_Click(object sender, EventArgs e)
		{
			annotationEditor1.StickToNeighbours = menuStickToNeighbours.Checked;
		}

		private void menuAutoSelection_Click(object sender, EventArgs e)
		{
			annotationEditor1.AutoSelection = menuAutoSelection.Checked;
		}

		private void menuAutoEditMode_Click(object sender, EventArgs e)
		{
			annotationEditor1.AutoEditMode = menuAudoEditMode.Checked;
		}

		private void buttonOpenAnnotationXml_Click(object sender, EventArgs e)
		{
			String filePath = annotationEditor1.Synchronizer.DataServer.AnnotationXMLPath;
			// An empty path and a path whose file is missing both lead to the same message.
			if (filePath == String.Empty || !File.Exists(filePath))
			{
				Utils.Info("There is no 'annotation.xml' file. Save annotation first.");
				return;
			}
			Process.Start(filePath);
		}

		private void buttonOpenDataFolder_Click(object sender, EventArgs e)
		{
			Process.Start(annotationEditor1.Synchronizer.DataServer.DataFolder);
		}

		private void buttonSpaceSegmentsEqually_Click(object sender, EventArgs e)
		{
			annotationEditor1.SpaceSegmentsEqually();
		}

		private void menuAddNewLayer_Click(object sender, EventArgs e)
		{
			annotationEditor1.AddNewLayer();
		}

		private void menuDuplicateLayer_Click(object sender, EventArgs e)
		{
			annotationEditor1.DuplicateLayer();
		}

		private void menuDelete_Click(object sender, EventArgs e)
		{
			annotationEditor1.Delete();
		}

		private void menuRememberOpenAudioFiles_Click(object sender, EventArgs e)
		{
			annotationEditor1.RememberOpenAudioFiles = menuRememberOpenAudioFiles.Checked;
		}

		private void menuViewWaveform_Click(object sender, EventArgs e)
		{
			annotationEditor1.WaveformVisible = menuViewWaveform.Checked;
		}

		private void menuGoToStart_Click(object sender, EventArgs e)
		{
			annotationEditor1.GoToStart();
		}

		private void menuGoToEnd_Click(object sender, EventArgs e)
		{
			annotationEditor1.GoToEnd();
		}

		private void menuZoomToAudioSelection_Click(object sender, EventArgs e)
		{
			annotationEditor1.ZoomToAudioSelection();
		}

		private void menuZoomToFullAudio_Click(object sender, EventArgs e)
		{
			annotationEditor1.ZoomToFullAudio();
		}

		private void menuZoomIn_Click(object sender, EventArgs e)
		{
			annotationEditor1.ZoomIn();
		}

		private void menuZoomOut_Click(object sender, EventArgs e)
		{
			annotationEditor1.ZoomOut();
		}
		
		private void menuHelpContents_Click(object sender, EventArgs e)
		{
			// The relative Help paths resolve against the current directory, which RunPlugin sets
			// to the application folder.
			Help.ShowHelp(this, "Help\\Annotation Pro User Manual.chm");
		}

		private void menuQuickStart_Click(object sender, EventArgs e)
		{
			Process.Start("Help\\Annotation Pro Quick Start.pdf");
		}

		private void menuUserManualPDF_Click(object sender, EventArgs e)
		{
			Process.Start("Help\\Annotation Pro User Manual.pdf");
		}

		private void menuAnnotationProWebsite_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.product-site.example");
		}

		private void menuViewLayerList_Click(object sender, EventArgs e)
		{
			annotationEditor1.LayerListVisible = menuViewLayerList.Checked;
		}

		private void menuChangeSelectionToSilence_Click(object sender, EventArgs e)
		{
			annotationEditor1.ChangeSelectionToSilence();
		}

		private void menuChangeToSilenceUsingSelectedSegments_Click(object sender, EventArgs e)
		{
			annotationEditor1.ChangeToSilenceUsingSelectedSegments();
		}

		private void menuSegmentInvertSelection_Click(object sender, EventArgs e)
		{
			annotationEditor1.InvertSegmentSelection();
		}

		private void menuGoToPrevLayer_Click(object sender, EventArgs e)
		{
			annotationEditor1.GoToPrevLayer();
		}

		private void menuGoToNextLayer_Click(object sender, EventArgs e)
		{
			annotationEditor1.GoToNextLayer();
		}

		private void menuSegmentationConsistency_Click(object sender, EventArgs e)
		{
			annotationEditor1.SegmentationConsistency();
		}

		private void menuNewAudio_Click(object sender, EventArgs e)
		{
			annotationEditor1.NewAudio();
		}

		private void menuNewAnnotation_Click(object sender, EventArgs e)
		{
			annotationEditor1.NewAnnotation();
		}

		private void menuTakeAudioScreenshot_Click(object sender, EventArgs e)
		{
			annotationEditor1.TakeAudioScreenshoot();
		}

		private void menuConvertTextGridToAnt_Click(object sender, EventArgs e)
		{
			annotationEditor1.ConvertTextGridToAnt();
		}

		private void buttonAutoAlign_Click(object sender, EventArgs e)
		{
			annotationEditor1.AutoAlign();
		}
		
		private void menuCohensKappaAgreement_Click(object sender, EventArgs e)
		{
			annotationEditor1.CohensKappaAgreement();
		}

		private void menuNewPlugin_Click(object sender, EventArgs e)
		{
			// Opens the plugin editor on a new PluginObject. The menu is rebuilt only when the
			// editor closes with OK.
			FormPlugin f = new FormPlugin(new AnnotationPro.Plugin.Model.PluginObject());
			if (f.ShowDialog() != DialogResult.OK)
				return;

			LoadPlugins();
		}

		private void menuFundamentalFrequencyEstimation_Click(object sender, EventArgs e)
		{
			annotationEditor1.FundamentalFrequencyEstimation();
		}

		private void menuEditCrop_Click(object sender, EventArgs e)
		{
			annotationEditor1.CropSelected();
		}

		private void menuDetectSoundSilence_Click(object sender, EventArgs e)
		{
			annotationEditor1.DetectSoundSilence();
		}

        private void menuLayerOffset_Click(object sender, EventArgs e)
        {
            annotationEditor1.LayerOffset();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed resources are released only when called through Dispose, not from the
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					// Releases the designer container and the components registered with it.
					components.Dispose();
				}
			}
			// The base Form releases the window and its child controls.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApp));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.buttonWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
			this.menuNewAudio = new System.Windows.Forms.ToolStripMenuItem();
			this.menuNewAnnotation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
			this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
			this.menuConvert = new System.Windows.Forms.ToolStripMenuItem();
			this.menuConvertTextGridToAnt = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.workspaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonNewWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonOpenWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonSaveWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonSaveAsWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonAddFilesToWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonRemoveFilesFromWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonResetStatistics = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
			this.menuRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPlayStop = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCut = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuChangeSelectionToSilence = new System.Windows.Forms.ToolStripMenuItem();
			this.menuChangeToSilenceUsingSelectedSegments = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonSelectAudioFromSegment = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonClearAudioSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.layerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAddNewLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDuplicateLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator48 = new System.Windows.Forms.ToolStripSeparator();
			this.menuLayerOffset = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuInsertSegment = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonSplitSegment = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonConsolidateSegments = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonAutoResizeSegments = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonResizeToAudioSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonSpaceSegmentsEqually = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonClearParametersInSegments = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonFillPauses = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonConsolidate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonUngroup = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonAutoGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSelectAllSegmentsOnLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSegmentInvertSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonClearSegmentSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonAutoAlign = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonAutoSegmentation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.menuEditCrop = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator49 = new System.Windows.Forms.ToolStripSeparator();
			this.goToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuGoToStart = new System.Windows.Forms.ToolStripMenuItem();
			this.menuGoToEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.menuGoToPrevLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.menuGoToNextLayer = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonPrevSegment = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonNextSegment = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonGoPrevSegmentSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonGoNextSegmentSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFindReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuViewWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
			this.menuViewLayerList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
			this.menuViewSpectrogram = new System.Windows.Forms.ToolStripMenuItem();
			this.menuViewWaveform = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
			this.menuViewProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.menuViewFeatureSpace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
			this.menuZoomIn = new System.Windows.Forms.ToolStripMenuItem();
			this.menuZoomOut = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
			this.menuZoomToAudioSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.menuZoomToFullAudio = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonZoomToAllSegments = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonZoomToSelectedSegments = new System.Windows.Forms.ToolStripMenuItem();
			this.analysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDetectSoundSilence = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFundamentalFrequencyEstimation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonTimeGroupAnalysis = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCohensKappaAgreement = new System.Windows.Forms.ToolStripMenuItem();
			this.menuSegmentationConsistency = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonDurationSpectrumAnalysis = new System.Windows.Forms.ToolStripMenuItem();
			this.plotsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonOpenRPlotsFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.menuPlotsParameters = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAutoAddToWorkspace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.menuFollowCursor = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAutoRewind = new System.Windows.Forms.ToolStripMenuItem();
			this.menuLoopAudio = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
			this.menuMagnify = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
			this.menuBoundaries = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBlackAndWhite = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
			this.menuSnapToSegments = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStickToNeighbours = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAutoSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAudoEditMode = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRememberOpenAudioFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
			this.menuCursorFollowEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowEditBorders = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
			this.menuTakeAudioScreenshot = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
			this.buttonOpenAnnotationXml = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonOpenDataFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator34 = new System.Windows.Forms.ToolStripSeparator();
			this.menuOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPlugins = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelpContents = new System.Windows.Forms.ToolStripMenuItem();
			this.menuUserManualPDF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuQuickStart = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAnnotationProWebsite = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
			this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonFeatureSpace = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonVideo = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.splitProperties = new System.Windows.Forms.SplitContainer();
			this.annotationEditor1 = new AnnotationPro.Presentation.AnnotationEditor();
			this.workspaceControl1 = new AnnotationPro.Presentation.WorkspaceControl();
			this.splitVideo = new System.Windows.Forms.SplitContainer();
			this.videoPreview1 = new AnnotationPro.Presentation.VideoPreview();
			this.splitFeatureSpace = new System.Windows.Forms.SplitContainer();
			this.coordinateInputDevice1 = new AnnotationPro.Presentation.CoordinateControl();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageLayerProperties = new System.Windows.Forms.TabPage();
			this.layerProperties1 = new AnnotationPro.Presentation.LayerProperties();
			this.tabPageSegmentProperties = new System.Windows.Forms.TabPage();
			this.segmentProperties1 = new AnnotationPro.Presentation.SegmentProperties();
			this.tabPageAudioFiles = new System.Windows.Forms.TabPage();
			this.audioFileList1 = new AnnotationPro.Presentation.AudioFileList();
			this.tabPageProject = new System.Windows.Forms.TabPage();
			this.projectProperties1 = new AnnotationPro.Presentation.ProjectProperties();
			this.tabPageSegmentList = new System.Windows.Forms.TabPage();
			this.segmentList1 = new AnnotationPro.Presentation.SegmentList();
			this.splitWorkspace = new System.Windows.Forms.SplitContainer();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.propertiesSwitcherComponent1 = new AnnotationPro.Presentation.PropertiesSwitcher(this.components);
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitProperties)).BeginInit();
			this.splitProperties.Panel1.SuspendLayout();
			this.splitProperties.Panel2.SuspendLayout();
			this.splitProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitVideo)).BeginInit();
			this.splitVideo.Panel1.SuspendLayout();
			this.splitVideo.Panel2.SuspendLayout();
			this.splitVideo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitFeatureSpace)).BeginInit();
			this.splitFeatureSpace.Panel1.SuspendLayout();
			this.splitFeatureSpace.Panel2.SuspendLayout();
			this.splitFeatureSpace.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageLayerProperties.SuspendLayout();
			this.tabPageSegmentProperties.SuspendLayout();
			this.tabPageAudioFiles.SuspendLayout();
			this.tabPageProject.SuspendLayout();
			this.tabPageSegmentList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitWorkspace)).BeginInit();
			this.splitWorkspace.Panel1.SuspendLayout();
			this.splitWorkspace.Panel2.SuspendLayout();
			this.splitWorkspace.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonWorkspace,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.analysisToolStripMenuItem,
            this.plotsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.menuPlugins,
            this.helpToolStripMenuItem,
            this.buttonFeatureSpace,
             this.buttonVideo,
            this.buttonProperties});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1133, 28);
			this.menuStrip1.TabIndex = 6;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// buttonWorkspace
			// 
			this.buttonWorkspace.CheckOnClick = true;
			this.buttonWorkspace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buttonWorkspace.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonWorkspace.Image = global::AnnotationPro.App.Properties.Resources.application_side_list;
			this.buttonWorkspace.Name = "buttonWorkspace";
			this.buttonWorkspace.Size = new System.Drawing.Size(32, 24);
			this.buttonWorkspace.Text = "Workspace";
			this.buttonWorkspace.ToolTipText = "Workspace";
			this.buttonWorkspace.Click += new System.EventHandler(this.buttonWorkspace_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMenuItem1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolStripMenuItem1.Image = global::AnnotationPro.App.Properties.Resources.page_white;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(32, 24);
			this.toolStripMenuItem1.Text = "New";
			this.toolStripMenuItem1.ToolTipText = "New";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.buttonNew_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMenuItem2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolStripMenuItem2.Image = global::AnnotationPro.App.Properties.Resources.folder;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(32, 24);
			this.toolStripMenuItem2.Text = "Open";
			this.toolStripMenuItem2.ToolTipText = "Open";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.buttonOpen_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMenuItem3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.toolStripMenuItem3.Image = AnnotationPro.App.Properties.Resources.disk;
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(32, 24);
			this.toolStripMenuItem3.Text = "Save";
			this.toolStripMenuItem3.ToolTipText = "Save";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNew,
            this.toolStripSeparator46,
            this.menuNewAudio,
            this.menuNewAnnotation,
            this.toolStripSeparator24,            
			this.menuOpen,
			this.toolStripSeparator,
			this.menuSave,
			this.menuSaveAs,
			this.toolStripSeparator47,
			this.menuConvert,
			this.toolStripSeparator2,
			this.workspaceToolStripMenuItem1,
			this.toolStripSeparator23,
			this.menuRecentFiles,
			this.toolStripSeparator1,
			this.menuExit});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 24);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// menuNew
			// 
			this.menuNew.Image = global::AnnotationPro.App.Properties.Resources.page_white;
			this.menuNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuNew.Name = "menuNew";
			this.menuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.menuNew.Size = new System.Drawing.Size(190, 26);
			this.menuNew.Text = "&New";
			this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
			// 
			// toolStripSeparator46
			// 
			this.toolStripSeparator46.Name = "toolStripSeparator46";
			this.toolStripSeparator46.Size = new System.Drawing.Size(187, 6);
			// 
			// menuNewAudio
			// 
			this.menuNewAudio.Name = "menuNewAudio";
			this.menuNewAudio.Size = new System.Drawing.Size(190, 26);
			this.menuNewAudio.Text = "New Audio";
			this.menuNewAudio.Click += new System.EventHandler(this.menuNewAudio_Click);
			// 			
			// menuNewAnnotation
			// 
			this.menuNewAnnotation.Name = "menuNewAnnotation";
			this.menuNewAnnotation.Size = new System.Drawing.Size(190, 26);
			this.menuNewAnnotation.Text = "New Annotation";
			this.menuNewAnnotation.Click += new System.EventHandler(this.menuNewAnnotation_Click);
			// 
			// toolStripSeparator24
			// 
			this.toolStripSeparator24.Name = "toolStripSeparator24";
			this.toolStripSeparator24.Size = new System.Drawing.Size(187, 6);
			// 
			// menuOpen
			// 
			this.menuOpen.Image = global::AnnotationPro.App.Properties.Resources.folder;
			this.menuOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuOpen.Name = "menuOpen";
			this.menuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.menuOpen.Size = new System.Drawing.Size(190, 26);
			this.menuOpen.Text = "&Open";
			this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(187, 6);
			// 
			// menuSave
			// 
			this.menuSave.Image = global::AnnotationPro.App.Properties.Resources.disk;
			this.menuSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuSave.Name = "menuSave";
			this.menuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.menuSave.Size = new System.Drawing.Size(190, 26);
			this.menuSave.Text = "&Save";
			this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
			// 
			// menuSaveAs
			// 
			this.menuSaveAs.Name = "menuSaveAs";
			this.menuSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
						| System.Windows.Forms.Keys.S)));
			this.menuSaveAs.Size = new System.Drawing.Size(190, 26);
			this.menuSaveAs.Text = "Save &As";
			this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
			// 
			// toolStripSeparator47
			// 
			this.toolStripSeparator47.Name = "toolStripSeparator47";
			this.toolStripSeparator47.Size = new System.Drawing.Size(187, 6);
			// 
			// menuConvert
			// 
			this.menuConvert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuConvertTextGridToAnt});
			this.menuConvert.Name = "menuConvert";
			this.menuConvert.Size = new System.Drawing.Size(190, 26);
			this.menuConvert.Text = "Convert";
			// 
			// menuConvertTextGridToAnt
			// 
			this.menuConvertTextGridToAnt.Name = "menuConvertTextGridToAnt";
			this.menuConvertTextGridToAnt.Size = new System.Drawing.Size(169, 22);
			this.menuConvertTextGridToAnt.Text = "TextGrid To ANT...";
			this.menuConvertTextGridToAnt.Click += new System.EventHandler(this.menuConvertTextGridToAnt_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
			// 
			// workspaceToolStripMenuItem1
			// 
			this.workspaceToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonNewWorkspace,
            this.toolStripSeparator9,
            this.buttonOpenWorkspace,
            this.toolStripSeparator7,
            this.buttonSaveWorkspace,
            this.buttonSaveAsWorkspace,
            this.toolStripSeparator10,
            this.buttonAddFilesToWorkspace,
            this.buttonRemoveFilesFromWorkspace,
            this.toolStripSeparator11,
            this.buttonResetStatistics});
			this.workspaceToolStripMenuItem1.Name = "workspaceToolStripMenuItem1";
			this.workspaceToolStripMenuItem1.Size = new System.Drawing.Size(190, 26);
			this.workspaceToolStripMenuItem1.Text = "Workspace";
			// 
			// buttonNewWorkspace
			// 
			this.buttonNewWorkspace.Name = "buttonNewWorkspace";
			this.buttonNewWorkspace.Size = new System.Drawing.Size(151, 22);
			this.buttonNewWorkspace.Text = "New";
			this.buttonNewWorkspace.Click += new System.EventHandler(this.buttonNewWorkspace_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(148, 6);
			// 
			// buttonOpenWorkspace
			// 
			this.buttonOpenWorkspace.Name = "buttonOpenWorkspace";
			this.buttonOpenWorkspace.Size = new System.Drawing.Size(151, 22);
			this.buttonOpenWorkspace.Text = "Open";
			this.buttonOpenWorkspace.Click += new System.EventHandler(this.buttonOpenWorkspace_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(148, 6);
			// 
			// buttonSaveWorkspace
			// 
			this.buttonSaveWorkspace.Name = "buttonSaveWorkspace";
			this.buttonSaveWorkspace.Size = new System.Drawing.Size(151, 22);
			this.buttonSaveWorkspace.Text = "Save";
			this.buttonSaveWorkspace.Click += new System.EventHandler(this.buttonSaveWorkspace_Click);
			// 
			// buttonSaveAsWorkspace
			// 
			this.buttonSaveAsWorkspace.Name = "buttonSaveAsWorkspace";
			this.buttonSaveAsWorkspace.Size = new System.Drawing.Size(151, 22);
			this.buttonSaveAsWorkspace.Text = "Save As...";
			this.buttonSaveAsWorkspace.Click += new System.EventHandler(this.buttonSaveAsWorkspace_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(148, 6);
			// 
			// buttonAddFilesToWorkspace
			// 
			this.buttonAddFilesToWorkspace.Name = "buttonAddFilesToWorkspace";
			this.buttonAddFilesToWorkspace.Size = new System.Drawing.Size(151, 22);
			this.buttonAddFilesToWorkspace.Text = "Add Files";
			this.buttonAddFilesToWorkspace.Click += new System.EventHandler(this.buttonAddFilesToWorkspace_Click);
			// 
			// buttonRemoveFilesFromWorkspace
			// 
			this.buttonRemoveFilesFromWorkspace.Name = "buttonRemoveFilesFromWorkspace";
			this.buttonRemoveFilesFromWorkspace.Size = new System.Drawing.Size(151, 22);
			this.buttonRemoveFilesFromWorkspace.Text = "Remove Files";
			this.buttonRemoveFilesFromWorkspace.Click += new System.EventHandler(this.buttonRemoveFilesFromWorkspace_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(148, 6);
			// 
			// buttonResetStatistics
			// 
			this.buttonResetStatistics.Name = "buttonResetStatistics";
			this.buttonResetStatistics.Size = new System.Drawing.Size(151, 22);
			this.buttonResetStatistics.Text = "Reset Statistics";
			this.buttonResetStatistics.Click += new System.EventHandler(this.buttonResetStatistics_Click);
			// 
			// toolStripSeparator23
			// 
			this.toolStripSeparator23.Name = "toolStripSeparator23";
			this.toolStripSeparator23.Size = new System.Drawing.Size(187, 6);
			// 
			// menuRecentFiles
			// 
			this.menuRecentFiles.Name = "menuRecentFiles";
			this.menuRecentFiles.Size = new System.Drawing.Size(190, 26);
			this.menuRecentFiles.Text = "Recent Files";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
			// 
			// menuExit
			// 
			this.menuExit.Name = "menuExit";
			this.menuExit.Size = new System.Drawing.Size(190, 26);
			this.menuExit.Text = "E&xit";
			this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUndo,
            this.menuRedo,
            this.toolStripSeparator3,
            this.menuPlayStop,
            this.toolStripSeparator8,
            this.menuCut,
            this.menuCopy,
            this.menuPaste,
            this.toolStripSeparator13,
            this.toolStripMenuItem4,
            this.toolStripSeparator4,
            this.layerToolStripMenuItem,
            this.toolStripMenuItem5,
            this.toolStripSeparator35,
            this.buttonAutoAlign,
            this.buttonAutoSegmentation,
            this.toolStripSeparator16,
            this.menuEditCrop,
            this.toolStripSeparator49,
            this.goToolStripMenuItem,
            this.menuFindReplace,
            this.toolStripSeparator15,
            this.menuDelete});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 24);
			this.editToolStripMenuItem.Text = "&Edit";
			// 
			// menuUndo
			// 
			this.menuUndo.Name = "menuUndo";
			this.menuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.menuUndo.Size = new System.Drawing.Size(223, 22);
			this.menuUndo.Text = "&Undo";
			this.menuUndo.Click += new System.EventHandler(this.menuUndo_Click);
			// 
			// menuRedo
			// 
			this.menuRedo.Name = "menuRedo";
			this.menuRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.menuRedo.Size = new System.Drawing.Size(223, 22);
			this.menuRedo.Text = "&Redo";
			this.menuRedo.Click += new System.EventHandler(this.menuRedo_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(220, 6);
			// 
			// menuPlayStop
			// 
			this.menuPlayStop.Name = "menuPlayStop";
			this.menuPlayStop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Space)));
			this.menuPlayStop.Size = new System.Drawing.Size(223, 22);
			this.menuPlayStop.Text = "Play / Stop";
			this.menuPlayStop.Click += new System.EventHandler(this.menuPlayStop_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(220, 6);
			// 
			// menuCut
			// 
			this.menuCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuCut.Name = "menuCut";
			this.menuCut.Size = new System.Drawing.Size(223, 22);
			this.menuCut.Text = "Cu&t";
			this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
			// 
			// menuCopy
			// 
			this.menuCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuCopy.Name = "menuCopy";
			this.menuCopy.Size = new System.Drawing.Size(223, 22);
			this.menuCopy.Text = "&Copy";
			this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
			// 
			// menuPaste
			// 
			this.menuPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuPaste.Name = "menuPaste";
			this.menuPaste.Size = new System.Drawing.Size(223, 22);
			this.menuPaste.Text = "&Paste";
			this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(220, 6);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuChangeSelectionToSilence,
            this.menuChangeToSilenceUsingSelectedSegments,
            this.toolStripSeparator43,
            this.buttonSelectAudioFromSegment,
            this.buttonClearAudioSelection});
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(223, 22);
			this.toolStripMenuItem4.Text = "Audio";
			// 
			// menuChangeSelectionToSilence
			// 
			this.menuChangeSelectionToSilence.Name = "menuChangeSelectionToSilence";
			this.menuChangeSelectionToSilence.Size = new System.Drawing.Size(315, 22);
			this.menuChangeSelectionToSilence.Text = "Change Audio Selection To Silence...";
			this.menuChangeSelectionToSilence.Click += new System.EventHandler(this.menuChangeSelectionToSilence_Click);
			// 
			// menuChangeToSilenceUsingSelectedSegments
			// 
			this.menuChangeToSilenceUsingSelectedSegments.Name = "menuChangeToSilenceUsingSelectedSegments";
			this.menuChangeToSilenceUsingSelectedSegments.Size = new System.Drawing.Size(315, 22);
			this.menuChangeToSilenceUsingSelectedSegments.Text = "Change To Silence Using Selected Segments...";
			this.menuChangeToSilenceUsingSelectedSegments.Click += new System.EventHandler(this.menuChangeToSilenceUsingSelectedSegments_Click);
			// 
			// toolStripSeparator43
			// 
			this.toolStripSeparator43.Name = "toolStripSeparator43";
			this.toolStripSeparator43.Size = new System.Drawing.Size(312, 6);
			// 
			// buttonSelectAudioFromSegment
			// 
			this.buttonSelectAudioFromSegment.Name = "buttonSelectAudioFromSegment";
			this.buttonSelectAudioFromSegment.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.NumPad8)));
			this.buttonSelectAudioFromSegment.Size = new System.Drawing.Size(315, 22);
			this.buttonSelectAudioFromSegment.Text = "Select Audio From Segment";
			this.buttonSelectAudioFromSegment.Click += new System.EventHandler(this.buttonSelectAudioFromSegment_Click);
			// 
			// buttonClearAudioSelection
			// 
			this.buttonClearAudioSelection.Name = "buttonClearAudioSelection";
			this.buttonClearAudioSelection.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.buttonClearAudioSelection.Size = new System.Drawing.Size(315, 22);
			this.buttonClearAudioSelection.Text = "Clear Audio Selection";
			this.buttonClearAudioSelection.Click += new System.EventHandler(this.buttonClearAudioSelection_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(220, 6);
			// 
			// layerToolStripMenuItem
			// 
			this.layerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddNewLayer,
            this.menuDuplicateLayer,
            this.toolStripSeparator48,
            this.menuLayerOffset});
			this.layerToolStripMenuItem.Name = "layerToolStripMenuItem";
			this.layerToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.layerToolStripMenuItem.Text = "Layer";
			// 
			// menuAddNewLayer
			// 
			this.menuAddNewLayer.Name = "menuAddNewLayer";
			this.menuAddNewLayer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.menuAddNewLayer.Size = new System.Drawing.Size(209, 22);
			this.menuAddNewLayer.Text = "Add New Layer";
			this.menuAddNewLayer.Click += new System.EventHandler(this.menuAddNewLayer_Click);
			// 
			// menuDuplicateLayer
			// 
			this.menuDuplicateLayer.Name = "menuDuplicateLayer";
			this.menuDuplicateLayer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L)));
			this.menuDuplicateLayer.Size = new System.Drawing.Size(209, 22);
			this.menuDuplicateLayer.Text = "Duplicate Layer";
			this.menuDuplicateLayer.Click += new System.EventHandler(this.menuDuplicateLayer_Click);
			// 
			// toolStripSeparator48
			// 
			this.toolStripSeparator48.Name = "toolStripSeparator48";
			this.toolStripSeparator48.Size = new System.Drawing.Size(206, 6);
			// 
			// menuLayerOffset
			// 
			this.menuLayerOffset.Name = "menuLayerOffset";
			this.menuLayerOffset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L)));
			this.menuLayerOffset.Size = new System.Drawing.Size(209, 22);
			this.menuLayerOffset.Text = "Layer Offset...";
			this.menuLayerOffset.Click += new System.EventHandler(this.menuLayerOffset_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInsertSegment,
            this.buttonSplitSegment,
            this.buttonConsolidateSegments,
            this.buttonAutoResizeSegments,
            this.toolStripSeparator18,
            this.buttonResizeToAudioSelection,
            this.toolStripSeparator37,
            this.buttonSpaceSegmentsEqually,
            this.toolStripSeparator38,
            this.buttonClearParametersInSegments,
            this.buttonFillPauses,
            this.buttonConsolidate,
            this.toolStripSeparator20,
            this.buttonGroup,
            this.buttonUngroup,
            this.buttonAutoGroup,
            this.toolStripSeparator40,
            this.menuSelectAllSegmentsOnLayer,
            this.menuSegmentInvertSelection,
            this.buttonClearSegmentSelection});
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(223, 22);
			this.toolStripMenuItem5.Text = "Segment";
			// 
			// menuInsertSegment
			// 
			this.menuInsertSegment.Name = "menuInsertSegment";
			this.menuInsertSegment.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.menuInsertSegment.Size = new System.Drawing.Size(295, 22);
			this.menuInsertSegment.Text = "Insert Segment";
			this.menuInsertSegment.Click += new System.EventHandler(this.menuInsertSegment_Click);
			// 
			// buttonSplitSegment
			// 
			this.buttonSplitSegment.Name = "buttonSplitSegment";
			this.buttonSplitSegment.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
			this.buttonSplitSegment.Size = new System.Drawing.Size(295, 22);
			this.buttonSplitSegment.Text = "Split Segment";
			this.buttonSplitSegment.Click += new System.EventHandler(this.buttonSplitSegment_Click);
			// 
			// buttonConsolidateSegments
			// 
			this.buttonConsolidateSegments.Name = "buttonConsolidateSegments";
			this.buttonConsolidateSegments.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
						| System.Windows.Forms.Keys.Q)));
			this.buttonConsolidateSegments.Size = new System.Drawing.Size(295, 22);
			this.buttonConsolidateSegments.Text = "Consolidate Segments";
			this.buttonConsolidateSegments.Click += new System.EventHandler(this.buttonConsolidateSegments_Click);
			// 
			// buttonAutoResizeSegments
			// 
			this.buttonAutoResizeSegments.Name = "buttonAutoResizeSegments";
			this.buttonAutoResizeSegments.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.buttonAutoResizeSegments.Size = new System.Drawing.Size(295, 22);
			this.buttonAutoResizeSegments.Text = "Auto Resize Segments";
			this.buttonAutoResizeSegments.Click += new System.EventHandler(this.buttonAutoResizeSegments_Click);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(292, 6);
			// 
			// buttonResizeToAudioSelection
			// 
			this.buttonResizeToAudioSelection.Name = "buttonResizeToAudioSelection";
			this.buttonResizeToAudioSelection.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.NumPad2)));
			this.buttonResizeToAudioSelection.Size = new System.Drawing.Size(295, 22);
			this.buttonResizeToAudioSelection.Text = "Resize To Audio Selection";
			this.buttonResizeToAudioSelection.Click += new System.EventHandler(this.buttonResizeToAudioSelection_Click);
			// 
			// toolStripSeparator37
			// 
			this.toolStripSeparator37.Name = "toolStripSeparator37";
			this.toolStripSeparator37.Size = new System.Drawing.Size(292, 6);
			// 
			// buttonSpaceSegmentsEqually
			// 
			this.buttonSpaceSegmentsEqually.Name = "buttonSpaceSegmentsEqually";
			this.buttonSpaceSegmentsEqually.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
			this.buttonSpaceSegmentsEqually.Size = new System.Drawing.Size(295, 22);
			this.buttonSpaceSegmentsEqually.Text = "Space Segments Equally";
			this.buttonSpaceSegmentsEqually.Click += new System.EventHandler(this.buttonSpaceSegmentsEqually_Click);
			// 
			// toolStripSeparator38
			// 
			this.toolStripSeparator38.Name = "toolStripSeparator38";
			this.toolStripSeparator38.Size = new System.Drawing.Size(292, 6);
			// 
			// buttonClearParametersInSegments
			// 
			this.buttonClearParametersInSegments.Name = "buttonClearParametersInSegments";
			this.buttonClearParametersInSegments.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.RButton) 
						| System.Windows.Forms.Keys.MButton) 
						| System.Windows.Forms.Keys.Back) 
						| System.Windows.Forms.Keys.Space)));
			this.buttonClearParametersInSegments.Size = new System.Drawing.Size(295, 22);
			this.buttonClearParametersInSegments.Text = "Clear Parameters...";
			this.buttonClearParametersInSegments.Click += new System.EventHandler(this.buttonClearParametersInSegments_Click);
			// 
			// buttonFillPauses
			// 
			this.buttonFillPauses.Name = "buttonFillPauses";
			this.buttonFillPauses.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
						| System.Windows.Forms.Keys.MButton) 
						| System.Windows.Forms.Keys.Back) 
						| System.Windows.Forms.Keys.Space)));
			this.buttonFillPauses.Size = new System.Drawing.Size(295, 22);
			this.buttonFillPauses.Text = "Fill Pauses...";
			this.buttonFillPauses.Click += new System.EventHandler(this.buttonFillPauses_Click);
			// 
			// buttonConsolidate
			// 
			this.buttonConsolidate.Name = "buttonConsolidate";
			this.buttonConsolidate.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) 
						| System.Windows.Forms.Keys.Q)));
			this.buttonConsolidate.Size = new System.Drawing.Size(295, 22);
			this.buttonConsolidate.Text = "Consolidate...";
			this.buttonConsolidate.Click += new System.EventHandler(this.buttonConsolidate_Click);
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(292, 6);
			// 
			// buttonGroup
			// 
			this.buttonGroup.Name = "buttonGroup";
			this.buttonGroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.buttonGroup.Size = new System.Drawing.Size(295, 22);
			this.buttonGroup.Text = "Group";
			this.buttonGroup.Click += new System.EventHandler(this.buttonGroup_Click);
			// 
			// buttonUngroup
			// 
			this.buttonUngroup.Name = "buttonUngroup";
			this.buttonUngroup.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
			this.buttonUngroup.Size = new System.Drawing.Size(295, 22);
			this.buttonUngroup.Text = "Ungroup";
			this.buttonUngroup.Click += new System.EventHandler(this.buttonUngroup_Click);
			// 
			// buttonAutoGroup
			// 
			this.buttonAutoGroup.Name = "buttonAutoGroup";
			this.buttonAutoGroup.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
						| System.Windows.Forms.Keys.G)));
			this.buttonAutoGroup.Size = new System.Drawing.Size(295, 22);
			this.buttonAutoGroup.Text = "Auto Group...";
			this.buttonAutoGroup.Click += new System.EventHandler(this.buttonAutoGroup_Click);
			// 
			// toolStripSeparator40
			// 
			this.toolStripSeparator40.Name = "toolStripSeparator40";
			this.toolStripSeparator40.Size = new System.Drawing.Size(292, 6);
			// 
			// menuSelectAllSegmentsOnLayer
			// 
			this.menuSelectAllSegmentsOnLayer.Name = "menuSelectAllSegmentsOnLayer";
			this.menuSelectAllSegmentsOnLayer.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.menuSelectAllSegmentsOnLayer.Size = new System.Drawing.Size(295, 22);
			this.menuSelectAllSegmentsOnLayer.Text = "Select &All";
			this.menuSelectAllSegmentsOnLayer.Click += new System.EventHandler(this.menuSelectAll_Click);
			// 
			// menuSegmentInvertSelection
			// 
			this.menuSegmentInvertSelection.Name = "menuSegmentInvertSelection";
			this.menuSegmentInvertSelection.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
						| System.Windows.Forms.Keys.I)));
			this.menuSegmentInvertSelection.Size = new System.Drawing.Size(295, 22);
			this.menuSegmentInvertSelection.Text = "Invert Selection";
			this.menuSegmentInvertSelection.Click += new System.EventHandler(this.menuSegmentInvertSelection_Click);
			// 
			// buttonClearSegmentSelection
			// 
			this.buttonClearSegmentSelection.Name = "buttonClearSegmentSelection";
			this.buttonClearSegmentSelection.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
						| System.Windows.Forms.Keys.D)));
			this.buttonClearSegmentSelection.Size = new System.Drawing.Size(295, 22);
			this.buttonClearSegmentSelection.Text = "Clear Selection";
			this.buttonClearSegmentSelection.Click += new System.EventHandler(this.buttonClearSegmentSelection_Click);
			// 
			// toolStripSeparator35
			// 
			this.toolStripSeparator35.Name = "toolStripSeparator35";
			this.toolStripSeparator35.Size = new System.Drawing.Size(220, 6);
			// 
			// buttonAutoAlign
			// 
			this.buttonAutoAlign.Name = "buttonAutoAlign";
			this.buttonAutoAlign.Size = new System.Drawing.Size(223, 22);
			this.buttonAutoAlign.Text = "Auto Align...";
			this.buttonAutoAlign.Click += new System.EventHandler(this.buttonAutoAlign_Click);
			// 
			// buttonAutoSegmentation
			// 
			this.buttonAutoSegmentation.Name = "buttonAutoSegmentation";
			this.buttonAutoSegmentation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.buttonAutoSegmentation.Size = new System.Drawing.Size(223, 22);
			this.buttonAutoSegmentation.Text = "Auto Segmentation...";
			this.buttonAutoSegmentation.Click += new System.EventHandler(this.buttonAutoSegmentation_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(220, 6);
			// 
			// menuEditCrop
			// 
			this.menuEditCrop.Name = "menuEditCrop";
			this.menuEditCrop.Size = new System.Drawing.Size(223, 22);
			this.menuEditCrop.Text = "Crop...";
			this.menuEditCrop.Click += new System.EventHandler(this.menuEditCrop_Click);
			// 
			// toolStripSeparator49
			// 
			this.toolStripSeparator49.Name = "toolStripSeparator49";
			this.toolStripSeparator49.Size = new System.Drawing.Size(220, 6);
			// 
			// goToolStripMenuItem
			// 
			this.goToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGoToStart,
            this.menuGoToEnd,
            this.toolStripSeparator19,
            this.menuGoToPrevLayer,
            this.menuGoToNextLayer,
            this.toolStripSeparator44,
            this.buttonPrevSegment,
            this.buttonNextSegment,
            this.buttonGoPrevSegmentSelection,
            this.buttonGoNextSegmentSelection});
			this.goToolStripMenuItem.Name = "goToolStripMenuItem";
			this.goToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
			this.goToolStripMenuItem.Text = "Go To";
			// 
			// menuGoToStart
			// 
			this.menuGoToStart.Name = "menuGoToStart";
			this.menuGoToStart.Size = new System.Drawing.Size(306, 22);
			this.menuGoToStart.Text = "Start";
			this.menuGoToStart.Click += new System.EventHandler(this.menuGoToStart_Click);
			// 
			// menuGoToEnd
			// 
			this.menuGoToEnd.Name = "menuGoToEnd";
			this.menuGoToEnd.Size = new System.Drawing.Size(306, 22);
			this.menuGoToEnd.Text = "End";
			this.menuGoToEnd.Click += new System.EventHandler(this.menuGoToEnd_Click);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(303, 6);
			// 
			// menuGoToPrevLayer
			// 
			this.menuGoToPrevLayer.Name = "menuGoToPrevLayer";
			this.menuGoToPrevLayer.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.RButton) 
						| System.Windows.Forms.Keys.MButton) 
						| System.Windows.Forms.Keys.Space)));
			this.menuGoToPrevLayer.Size = new System.Drawing.Size(306, 22);
			this.menuGoToPrevLayer.Text = "Prev Layer";
			this.menuGoToPrevLayer.Click += new System.EventHandler(this.menuGoToPrevLayer_Click);
			// 
			// menuGoToNextLayer
			// 
			this.menuGoToNextLayer.Name = "menuGoToNextLayer";
			this.menuGoToNextLayer.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Back) 
						| System.Windows.Forms.Keys.Space)));
			this.menuGoToNextLayer.Size = new System.Drawing.Size(306, 22);
			this.menuGoToNextLayer.Text = "Next Layer";
			this.menuGoToNextLayer.Click += new System.EventHandler(this.menuGoToNextLayer_Click);
			// 
			// toolStripSeparator44
			// 
			this.toolStripSeparator44.Name = "toolStripSeparator44";
			this.toolStripSeparator44.Size = new System.Drawing.Size(303, 6);
			// 
			// buttonPrevSegment
			// 
			this.buttonPrevSegment.Name = "buttonPrevSegment";
			this.buttonPrevSegment.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
						| System.Windows.Forms.Keys.MButton) 
						| System.Windows.Forms.Keys.Space)));
			this.buttonPrevSegment.Size = new System.Drawing.Size(306, 22);
			this.buttonPrevSegment.Text = "Prev Segment";
			this.buttonPrevSegment.Click += new System.EventHandler(this.buttonPrevSegment_Click);
			// 
			// buttonNextSegment
			// 
			this.buttonNextSegment.Name = "buttonNextSegment";
			this.buttonNextSegment.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
						| System.Windows.Forms.Keys.RButton) 
						| System.Windows.Forms.Keys.MButton) 
						| System.Windows.Forms.Keys.Space)));
			this.buttonNextSegment.Size = new System.Drawing.Size(306, 22);
			this.buttonNextSegment.Text = "Next Segment";
			this.buttonNextSegment.Click += new System.EventHandler(this.buttonNextSegment_Click);
			// 
			// buttonGoPrevSegmentSelection
			// 
			this.buttonGoPrevSegmentSelection.Name = "buttonGoPrevSegmentSelection";
			this.buttonGoPrevSegmentSelection.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
						| System.Windows.Forms.Keys.MButton) 
						| System.Windows.Forms.Keys.Space) 
						| System.Windows.Forms.Keys.Shift)));
			this.buttonGoPrevSegmentSelection.Size = new System.Drawing.Size(306, 22);
			this.buttonGoPrevSegmentSelection.Text = "Prev Segment && Selection";
			this.buttonGoPrevSegmentSelection.Click += new System.EventHandler(this.buttonGoPrevSegmentSelection_Click);
			// 
			// buttonGoNextSegmentSelection
			// 
			this.buttonGoNextSegmentSelection.Name = "buttonGoNextSegmentSelection";
			this.buttonGoNextSegmentSelection.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.LButton) 
						| System.Windows.Forms.Keys.RButton) 
						| System.Windows.Forms.Keys.MButton) 
						| System.Windows.Forms.Keys.Space) 
						| System.Windows.Forms.Keys.Shift)));
			this.buttonGoNextSegmentSelection.Size = new System.Drawing.Size(306, 22);
			this.buttonGoNextSegmentSelection.Text = "Next Segment && Selection";
			this.buttonGoNextSegmentSelection.Click += new System.EventHandler(this.buttonGoNextSegmentSelection_Click);
			// 
			// menuFindReplace
			// 
			this.menuFindReplace.Name = "menuFindReplace";
			this.menuFindReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.menuFindReplace.Size = new System.Drawing.Size(223, 22);
			this.menuFindReplace.Text = "Find && Replace...";
			this.menuFindReplace.Click += new System.EventHandler(this.menuFindReplace_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(220, 6);
			// 
			// menuDelete
			// 
			this.menuDelete.Name = "menuDelete";
			this.menuDelete.Size = new System.Drawing.Size(223, 22);
			this.menuDelete.Text = "Delete";
			this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
			// 
			// viewToolStripMenuItem
			// 
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.panelsToolStripMenuItem,
            this.toolStripSeparator21,
            this.menuZoomIn,
            this.menuZoomOut,
            this.toolStripSeparator27,
            this.menuZoomToAudioSelection,
            this.menuZoomToFullAudio,
            this.toolStripSeparator39,
            this.buttonZoomToAllSegments,
            this.buttonZoomToSelectedSegments});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
			this.viewToolStripMenuItem.Text = "View";
			// 
			// panelsToolStripMenuItem
			// 
			this.panelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewWorkspace,
            this.toolStripSeparator25,
            this.menuViewLayerList,
            this.toolStripSeparator42,
            this.menuViewSpectrogram,
            this.menuViewWaveform,
            this.toolStripSeparator26,
            this.menuViewProperties,
            this.menuViewFeatureSpace});
			this.panelsToolStripMenuItem.Name = "panelsToolStripMenuItem";
			this.panelsToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
			this.panelsToolStripMenuItem.Text = "Panels";
			// 
			// menuViewWorkspace
			// 
			this.menuViewWorkspace.CheckOnClick = true;
			this.menuViewWorkspace.Name = "menuViewWorkspace";
			this.menuViewWorkspace.Size = new System.Drawing.Size(183, 22);
			this.menuViewWorkspace.Text = "Workspace";
			this.menuViewWorkspace.Click += new System.EventHandler(this.menuViewWorkspace_Click);
			// 
			// toolStripSeparator25
			// 
			this.toolStripSeparator25.Name = "toolStripSeparator25";
			this.toolStripSeparator25.Size = new System.Drawing.Size(180, 6);
			// 
			// menuViewLayerList
			// 
			this.menuViewLayerList.CheckOnClick = true;
			this.menuViewLayerList.Name = "menuViewLayerList";
			this.menuViewLayerList.Size = new System.Drawing.Size(183, 22);
			this.menuViewLayerList.Text = "Layer List";
			this.menuViewLayerList.Click += new System.EventHandler(this.menuViewLayerList_Click);
			// 
			// toolStripSeparator42
			// 
			this.toolStripSeparator42.Name = "toolStripSeparator42";
			this.toolStripSeparator42.Size = new System.Drawing.Size(180, 6);
			// 
			// menuViewSpectrogram
			// 
			this.menuViewSpectrogram.CheckOnClick = true;
			this.menuViewSpectrogram.Name = "menuViewSpectrogram";
			this.menuViewSpectrogram.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
			this.menuViewSpectrogram.Size = new System.Drawing.Size(183, 22);
			this.menuViewSpectrogram.Text = "Spectrogram";
			this.menuViewSpectrogram.Click += new System.EventHandler(this.menuViewSpectrogram_Click);
			// 
			// menuViewWaveform
			// 
			this.menuViewWaveform.CheckOnClick = true;
			this.menuViewWaveform.Name = "menuViewWaveform";
			this.menuViewWaveform.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
			this.menuViewWaveform.Size = new System.Drawing.Size(183, 22);
			this.menuViewWaveform.Text = "Waveform";
			this.menuViewWaveform.Click += new System.EventHandler(this.menuViewWaveform_Click);
			// 
			// toolStripSeparator26
			// 
			this.toolStripSeparator26.Name = "toolStripSeparator26";
			this.toolStripSeparator26.Size = new System.Drawing.Size(180, 6);
			// 
			// menuViewProperties
			// 
			this.menuViewProperties.CheckOnClick = true;
			this.menuViewProperties.Name = "menuViewProperties";
			this.menuViewProperties.Size = new System.Drawing.Size(183, 22);
			this.menuViewProperties.Text = "Properties";
			this.menuViewProperties.Click += new System.EventHandler(this.menuViewProperties_Click);
			// 
			// menuViewFeatureSpace
			// 
			this.menuViewFeatureSpace.CheckOnClick = true;
			this.menuViewFeatureSpace.Name = "menuViewFeatureSpace";
			this.menuViewFeatureSpace.Size = new System.Drawing.Size(183, 22);
			this.menuViewFeatureSpace.Text = "Feature Space";
			this.menuViewFeatureSpace.Click += new System.EventHandler(this.menuViewFeatureSpace_Click);
			// 
			// toolStripSeparator21
			// 
			this.toolStripSeparator21.Name = "toolStripSeparator21";
			this.toolStripSeparator21.Size = new System.Drawing.Size(263, 6);
			// 
			// menuZoomIn
			// 
			this.menuZoomIn.Name = "menuZoomIn";
			this.menuZoomIn.Size = new System.Drawing.Size(266, 22);
			this.menuZoomIn.Text = "Zoom In";
			this.menuZoomIn.Click += new System.EventHandler(this.menuZoomIn_Click);
			// 
			// menuZoomOut
			// 
			this.menuZoomOut.Name = "menuZoomOut";
			this.menuZoomOut.Size = new System.Drawing.Size(266, 22);
			this.menuZoomOut.Text = "Zoom Out";
			this.menuZoomOut.Click += new System.EventHandler(this.menuZoomOut_Click);
			// 
			// toolStripSeparator27
			// 
			this.toolStripSeparator27.Name = "toolStripSeparator27";
			this.toolStripSeparator27.Size = new System.Drawing.Size(263, 6);
			// 
			// menuZoomToAudioSelection
			// 
			this.menuZoomToAudioSelection.Name = "menuZoomToAudioSelection";
			this.menuZoomToAudioSelection.Size = new System.Drawing.Size(266, 22);
			this.menuZoomToAudioSelection.Text = "Zoom To Audio Selection";
			this.menuZoomToAudioSelection.Click += new System.EventHandler(this.menuZoomToAudioSelection_Click);
			// 
			// menuZoomToFullAudio
			// 
			this.menuZoomToFullAudio.Name = "menuZoomToFullAudio";
			this.menuZoomToFullAudio.Size = new System.Drawing.Size(266, 22);
			this.menuZoomToFullAudio.Text = "Zoom To Full Audio";
			this.menuZoomToFullAudio.Click += new System.EventHandler(this.menuZoomToFullAudio_Click);
			// 
			// toolStripSeparator39
			// 
			this.toolStripSeparator39.Name = "toolStripSeparator39";
			this.toolStripSeparator39.Size = new System.Drawing.Size(263, 6);
			// 
			// buttonZoomToAllSegments
			// 
			this.buttonZoomToAllSegments.Name = "buttonZoomToAllSegments";
			this.buttonZoomToAllSegments.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
						| System.Windows.Forms.Keys.E)));
			this.buttonZoomToAllSegments.Size = new System.Drawing.Size(266, 22);
			this.buttonZoomToAllSegments.Text = "Zoom To All Segments";
			this.buttonZoomToAllSegments.Click += new System.EventHandler(this.buttonZoomToAllSegments_Click);
			// 
			// buttonZoomToSelectedSegments
			// 
			this.buttonZoomToSelectedSegments.Name = "buttonZoomToSelectedSegments";
			this.buttonZoomToSelectedSegments.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.buttonZoomToSelectedSegments.Size = new System.Drawing.Size(266, 22);
			this.buttonZoomToSelectedSegments.Text = "Zoom To Selected Segments";
			this.buttonZoomToSelectedSegments.Click += new System.EventHandler(this.buttonZoomToSelectedSegments_Click);
			// 
			// analysisToolStripMenuItem
			// 
			this.analysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDetectSoundSilence,
            this.menuFundamentalFrequencyEstimation,
            this.toolStripSeparator17,
            this.buttonTimeGroupAnalysis,
            this.menuCohensKappaAgreement,
            this.menuSegmentationConsistency,
            this.buttonDurationSpectrumAnalysis});
			this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
			this.analysisToolStripMenuItem.Size = new System.Drawing.Size(62, 24);
			this.analysisToolStripMenuItem.Text = "Analysis";
			// 
			// menuDetectSoundSilence
			// 
			this.menuDetectSoundSilence.Name = "menuDetectSoundSilence";
			this.menuDetectSoundSilence.Size = new System.Drawing.Size(270, 22);
			this.menuDetectSoundSilence.Text = "Detect Sound / Silence...";
			this.menuDetectSoundSilence.Click += new System.EventHandler(this.menuDetectSoundSilence_Click);
			// 
			// menuFundamentalFrequencyEstimation
			// 
			this.menuFundamentalFrequencyEstimation.Name = "menuFundamentalFrequencyEstimation";
			this.menuFundamentalFrequencyEstimation.Size = new System.Drawing.Size(270, 22);
			this.menuFundamentalFrequencyEstimation.Text = "Fundamental Frequency Estimation...";
			this.menuFundamentalFrequencyEstimation.Click += new System.EventHandler(this.menuFundamentalFrequencyEstimation_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(267, 6);
			// 
			// buttonTimeGroupAnalysis
			// 
			this.buttonTimeGroupAnalysis.Name = "buttonTimeGroupAnalysis";
			this.buttonTimeGroupAnalysis.Size = new System.Drawing.Size(270, 22);
			this.buttonTimeGroupAnalysis.Text = "Time Group Analysis";
			this.buttonTimeGroupAnalysis.Click += new System.EventHandler(this.buttonTimeGroupAnalysis_Click);
			// 
			// menuCohensKappaAgreement
			// 
			this.menuCohensKappaAgreement.Name = "menuCohensKappaAgreement";
			this.menuCohensKappaAgreement.Size = new System.Drawing.Size(270, 22);
			this.menuCohensKappaAgreement.Text = "Cohen\'s Kappa Agreement";
			this.menuCohensKappaAgreement.Click += new System.EventHandler(this.menuCohensKappaAgreement_Click);
			// 
			// menuSegmentationConsistency
			// 
			this.menuSegmentationConsistency.Name = "menuSegmentationConsistency";
			this.menuSegmentationConsistency.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.K)));
			this.menuSegmentationConsistency.Size = new System.Drawing.Size(270, 22);
			this.menuSegmentationConsistency.Text = "Segmentation Consistency...";
			this.menuSegmentationConsistency.Click += new System.EventHandler(this.menuSegmentationConsistency_Click);
			// 
			// buttonDurationSpectrumAnalysis
			// 
			this.buttonDurationSpectrumAnalysis.Name = "buttonDurationSpectrumAnalysis";
			this.buttonDurationSpectrumAnalysis.Size = new System.Drawing.Size(270, 22);
			this.buttonDurationSpectrumAnalysis.Text = "Duration Spectrum Analysis";
			this.buttonDurationSpectrumAnalysis.Click += new System.EventHandler(this.buttonDurationSpectrumAnalysis_Click);
			// 
			// plotsToolStripMenuItem
			// 
			this.plotsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonOpenRPlotsFolder,
            this.toolStripSeparator14,
            this.menuPlotsParameters});
			this.plotsToolStripMenuItem.Name = "plotsToolStripMenuItem";
			this.plotsToolStripMenuItem.Size = new System.Drawing.Size(45, 24);
			this.plotsToolStripMenuItem.Text = "Plots";
			// 
			// buttonOpenRPlotsFolder
			// 
			this.buttonOpenRPlotsFolder.Name = "buttonOpenRPlotsFolder";
			this.buttonOpenRPlotsFolder.Size = new System.Drawing.Size(178, 22);
			this.buttonOpenRPlotsFolder.Text = "Open R Plots Folder";
			this.buttonOpenRPlotsFolder.Click += new System.EventHandler(this.buttonOpenRPlotsFolder_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(175, 6);
			// 
			// menuPlotsParameters
			// 
			this.menuPlotsParameters.Name = "menuPlotsParameters";
			this.menuPlotsParameters.Size = new System.Drawing.Size(178, 22);
			this.menuPlotsParameters.Text = "Parameters...";
			this.menuPlotsParameters.Click += new System.EventHandler(this.menuPlotsParameters_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAutoAddToWorkspace,
            this.toolStripSeparator12,
            this.menuFollowCursor,
            this.toolStripSeparator31,
            this.menuAutoRewind,
            this.menuLoopAudio,
            this.toolStripSeparator29,
            this.menuMagnify,
            this.toolStripSeparator30,
            this.menuBoundaries,
            this.menuBlackAndWhite,
            this.toolStripSeparator28,
            this.menuSnapToSegments,
            this.menuStickToNeighbours,
            this.toolStripSeparator32,
            this.menuAutoSelection,
            this.menuAudoEditMode,
            this.menuRememberOpenAudioFiles,
            this.toolStripSeparator33,
            this.menuCursorFollowEdit,
            this.menuShowEditBorders,
            this.toolStripSeparator41,
            this.menuTakeAudioScreenshot,
            this.toolStripSeparator45,
            this.buttonOpenAnnotationXml,
            this.buttonOpenDataFolder,
            this.toolStripSeparator34,
            this.menuOptions});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 24);
			this.toolsToolStripMenuItem.Text = "&Tools";
			// 
			// menuAutoAddToWorkspace
			// 
			this.menuAutoAddToWorkspace.CheckOnClick = true;
			this.menuAutoAddToWorkspace.Name = "menuAutoAddToWorkspace";
			this.menuAutoAddToWorkspace.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.menuAutoAddToWorkspace.Size = new System.Drawing.Size(274, 22);
			this.menuAutoAddToWorkspace.Text = "Auto Add To Workspace";
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(271, 6);
			// 
			// menuFollowCursor
			// 
			this.menuFollowCursor.CheckOnClick = true;
			this.menuFollowCursor.Image = global::AnnotationPro.App.Properties.Resources.arrow_right;
			this.menuFollowCursor.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuFollowCursor.Name = "menuFollowCursor";
			this.menuFollowCursor.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.menuFollowCursor.Size = new System.Drawing.Size(274, 22);
			this.menuFollowCursor.Text = "Follow Cursor";
			this.menuFollowCursor.Click += new System.EventHandler(this.menuFollowCursor_Click);
			// 
			// toolStripSeparator31
			// 
			this.toolStripSeparator31.Name = "toolStripSeparator31";
			this.toolStripSeparator31.Size = new System.Drawing.Size(271, 6);
			// 
			// menuAutoRewind
			// 
			this.menuAutoRewind.CheckOnClick = true;
			this.menuAutoRewind.Image = global::AnnotationPro.App.Properties.Resources.arrow_undo;
			this.menuAutoRewind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuAutoRewind.Name = "menuAutoRewind";
			this.menuAutoRewind.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.menuAutoRewind.Size = new System.Drawing.Size(274, 22);
			this.menuAutoRewind.Text = "Auto Rewind";
			this.menuAutoRewind.Click += new System.EventHandler(this.menuAutoRewind_Click);
			// 
			// menuLoopAudio
			// 
			this.menuLoopAudio.CheckOnClick = true;
			this.menuLoopAudio.Image = global::AnnotationPro.App.Properties.Resources.arrow_rotate_clockwise;
			this.menuLoopAudio.Name = "menuLoopAudio";
			this.menuLoopAudio.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.menuLoopAudio.Size = new System.Drawing.Size(274, 22);
			this.menuLoopAudio.Text = "Loop Audio";
			this.menuLoopAudio.Click += new System.EventHandler(this.menuLoopAudio_Click);
			// 
			// toolStripSeparator29
			// 
			this.toolStripSeparator29.Name = "toolStripSeparator29";
			this.toolStripSeparator29.Size = new System.Drawing.Size(271, 6);
			// 
			// menuMagnify
			// 
			this.menuMagnify.CheckOnClick = true;
			this.menuMagnify.Image = global::AnnotationPro.App.Properties.Resources.magnifier;
			this.menuMagnify.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuMagnify.Name = "menuMagnify";
			this.menuMagnify.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.menuMagnify.Size = new System.Drawing.Size(274, 22);
			this.menuMagnify.Text = "Magnify";
			this.menuMagnify.Click += new System.EventHandler(this.menuMagnify_Click);
			// 
			// toolStripSeparator30
			// 
			this.toolStripSeparator30.Name = "toolStripSeparator30";
			this.toolStripSeparator30.Size = new System.Drawing.Size(271, 6);
			// 
			// menuBoundaries
			// 
			this.menuBoundaries.CheckOnClick = true;
			this.menuBoundaries.Image = global::AnnotationPro.App.Properties.Resources.timeline_marker;
			this.menuBoundaries.Name = "menuBoundaries";
			this.menuBoundaries.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.menuBoundaries.Size = new System.Drawing.Size(274, 22);
			this.menuBoundaries.Text = "Boundaries";
			this.menuBoundaries.Click += new System.EventHandler(this.menuBoundaries_Click);
			// 
			// menuBlackAndWhite
			// 
			this.menuBlackAndWhite.CheckOnClick = true;
			this.menuBlackAndWhite.Name = "menuBlackAndWhite";
			this.menuBlackAndWhite.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.menuBlackAndWhite.Size = new System.Drawing.Size(274, 22);
			this.menuBlackAndWhite.Text = "Black && White";
			this.menuBlackAndWhite.Click += new System.EventHandler(this.menuBlackAndWhite_Click);
			// 
			// toolStripSeparator28
			// 
			this.toolStripSeparator28.Name = "toolStripSeparator28";
			this.toolStripSeparator28.Size = new System.Drawing.Size(271, 6);
			// 
			// menuSnapToSegments
			// 
			this.menuSnapToSegments.CheckOnClick = true;
			this.menuSnapToSegments.Image = global::AnnotationPro.App.Properties.Resources.shape_align_right;
			this.menuSnapToSegments.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuSnapToSegments.Name = "menuSnapToSegments";
			this.menuSnapToSegments.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.menuSnapToSegments.Size = new System.Drawing.Size(274, 22);
			this.menuSnapToSegments.Text = "Snap To Segments";
			this.menuSnapToSegments.Click += new System.EventHandler(this.menuSnapToSegments_Click);
			// 
			// menuStickToNeighbours
			// 
			this.menuStickToNeighbours.CheckOnClick = true;
			this.menuStickToNeighbours.Image = global::AnnotationPro.App.Properties.Resources.attach;
			this.menuStickToNeighbours.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuStickToNeighbours.Name = "menuStickToNeighbours";
			this.menuStickToNeighbours.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.menuStickToNeighbours.Size = new System.Drawing.Size(274, 22);
			this.menuStickToNeighbours.Text = "Stick To Neighbours";
			this.menuStickToNeighbours.Click += new System.EventHandler(this.menuStickToNeighbours_Click);
			// 
			// toolStripSeparator32
			// 
			this.toolStripSeparator32.Name = "toolStripSeparator32";
			this.toolStripSeparator32.Size = new System.Drawing.Size(271, 6);
			// 
			// menuAutoSelection
			// 
			this.menuAutoSelection.CheckOnClick = true;
			this.menuAutoSelection.Image = global::AnnotationPro.App.Properties.Resources.application_get;
			this.menuAutoSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuAutoSelection.Name = "menuAutoSelection";
			this.menuAutoSelection.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.menuAutoSelection.Size = new System.Drawing.Size(274, 22);
			this.menuAutoSelection.Text = "Auto Selection";
			this.menuAutoSelection.Click += new System.EventHandler(this.menuAutoSelection_Click);
			// 
			// menuAudoEditMode
			// 
			this.menuAudoEditMode.CheckOnClick = true;
			this.menuAudoEditMode.Image = global::AnnotationPro.App.Properties.Resources.mouse;
			this.menuAudoEditMode.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuAudoEditMode.Name = "menuAudoEditMode";
			this.menuAudoEditMode.ShortcutKeys = System.Windows.Forms.Keys.F11;
			this.menuAudoEditMode.Size = new System.Drawing.Size(274, 22);
			this.menuAudoEditMode.Text = "Auto Edit Mode";
			this.menuAudoEditMode.Click += new System.EventHandler(this.menuAutoEditMode_Click);
			// 
			// menuRememberOpenAudioFiles
			// 
			this.menuRememberOpenAudioFiles.CheckOnClick = true;
			this.menuRememberOpenAudioFiles.Image = global::AnnotationPro.App.Properties.Resources.drive_disk;
			this.menuRememberOpenAudioFiles.Name = "menuRememberOpenAudioFiles";
			this.menuRememberOpenAudioFiles.ShortcutKeys = System.Windows.Forms.Keys.F12;
			this.menuRememberOpenAudioFiles.Size = new System.Drawing.Size(274, 22);
			this.menuRememberOpenAudioFiles.Text = "Remember Open Audio Files";
			this.menuRememberOpenAudioFiles.Click += new System.EventHandler(this.menuRememberOpenAudioFiles_Click);
			// 
			// toolStripSeparator33
			// 
			this.toolStripSeparator33.Name = "toolStripSeparator33";
			this.toolStripSeparator33.Size = new System.Drawing.Size(271, 6);
			// 
			// menuCursorFollowEdit
			// 
			this.menuCursorFollowEdit.CheckOnClick = true;
			this.menuCursorFollowEdit.Image = global::AnnotationPro.App.Properties.Resources.ImageCursorFollowEdit;
			this.menuCursorFollowEdit.Name = "menuCursorFollowEdit";
			this.menuCursorFollowEdit.Size = new System.Drawing.Size(274, 22);
			this.menuCursorFollowEdit.Text = "Cursor Follow Edit";
			this.menuCursorFollowEdit.Click += new System.EventHandler(this.menuCursorFollowEdit_Click);
			// 
			// menuShowEditBorders
			// 
			this.menuShowEditBorders.CheckOnClick = true;
			this.menuShowEditBorders.Image = global::AnnotationPro.App.Properties.Resources.ImageBorderChangeWithCursor;
			this.menuShowEditBorders.Name = "menuShowEditBorders";
			this.menuShowEditBorders.Size = new System.Drawing.Size(274, 22);
			this.menuShowEditBorders.Text = "Show Edit Borders";
			this.menuShowEditBorders.Click += new System.EventHandler(this.menuShowEditBorders_Click);
			// 
			// toolStripSeparator41
			// 
			this.toolStripSeparator41.Name = "toolStripSeparator41";
			this.toolStripSeparator41.Size = new System.Drawing.Size(271, 6);
			// 
			// menuTakeAudioScreenshot
			// 
			this.menuTakeAudioScreenshot.Name = "menuTakeAudioScreenshot";
			this.menuTakeAudioScreenshot.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
						| System.Windows.Forms.Keys.T)));
			this.menuTakeAudioScreenshot.Size = new System.Drawing.Size(274, 22);
			this.menuTakeAudioScreenshot.Text = "Take Audio Screenshoot";
			this.menuTakeAudioScreenshot.Click += new System.EventHandler(this.menuTakeAudioScreenshot_Click);
			// 
			// toolStripSeparator45
			// 
			this.toolStripSeparator45.Name = "toolStripSeparator45";
			this.toolStripSeparator45.Size = new System.Drawing.Size(271, 6);
			// 
			// buttonOpenAnnotationXml
			// 
			this.buttonOpenAnnotationXml.Name = "buttonOpenAnnotationXml";
			this.buttonOpenAnnotationXml.Size = new System.Drawing.Size(274, 22);
			this.buttonOpenAnnotationXml.Text = "Open Annotation XML";
			this.buttonOpenAnnotationXml.Click += new System.EventHandler(this.buttonOpenAnnotationXml_Click);
			// 
			// buttonOpenDataFolder
			// 
			this.buttonOpenDataFolder.Name = "buttonOpenDataFolder";
			this.buttonOpenDataFolder.Size = new System.Drawing.Size(274, 22);
			this.buttonOpenDataFolder.Text = "Open Data Folder";
			this.buttonOpenDataFolder.Click += new System.EventHandler(this.buttonOpenDataFolder_Click);
			// 
			// toolStripSeparator34
			// 
			this.toolStripSeparator34.Name = "toolStripSeparator34";
			this.toolStripSeparator34.Size = new System.Drawing.Size(271, 6);
			// 
			// menuOptions
			// 
			this.menuOptions.Name = "menuOptions";
			this.menuOptions.Size = new System.Drawing.Size(274, 22);
			this.menuOptions.Text = "&Options";
			this.menuOptions.Click += new System.EventHandler(this.menuOptions_Click);
			// 
			// menuPlugins
			// 
			this.menuPlugins.Name = "menuPlugins";
			this.menuPlugins.Size = new System.Drawing.Size(58, 24);
			this.menuPlugins.Text = "Plugins";
			this.menuPlugins.Click += new System.EventHandler(this.menuPlugins_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuHelpContents,
            this.menuUserManualPDF,
            this.toolStripSeparator5,
            this.menuQuickStart,
            this.toolStripSeparator22,
            this.menuAnnotationProWebsite,
            this.toolStripSeparator36,
            this.menuAbout});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 24);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// menuHelpContents
			// 
			this.menuHelpContents.Name = "menuHelpContents";
			this.menuHelpContents.Size = new System.Drawing.Size(203, 22);
			this.menuHelpContents.Text = "User Manual (BETA)";
			this.menuHelpContents.Click += new System.EventHandler(this.menuHelpContents_Click);
			// 
			// menuUserManualPDF
			// 
			this.menuUserManualPDF.Name = "menuUserManualPDF";
			this.menuUserManualPDF.Size = new System.Drawing.Size(203, 22);
			this.menuUserManualPDF.Text = "User Manual PDF (BETA)";
			this.menuUserManualPDF.Click += new System.EventHandler(this.menuUserManualPDF_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(200, 6);
			// 
			// menuQuickStart
			// 
			this.menuQuickStart.Name = "menuQuickStart";
			this.menuQuickStart.Size = new System.Drawing.Size(203, 22);
			this.menuQuickStart.Text = "Quick Start PDF";
			this.menuQuickStart.Click += new System.EventHandler(this.menuQuickStart_Click);
			// 
			// toolStripSeparator22
			// 
			this.toolStripSeparator22.Name = "toolStripSeparator22";
			this.toolStripSeparator22.Size = new System.Drawing.Size(200, 6);
			// 
			// menuAnnotationProWebsite
			// 
			this.menuAnnotationProWebsite.Name = "menuAnnotationProWebsite";
			this.menuAnnotationProWebsite.Size = new System.Drawing.Size(203, 22);
			this.menuAnnotationProWebsite.Text = "Annotation Pro Website ";
			this.menuAnnotationProWebsite.Click += new System.EventHandler(this.menuAnnotationProWebsite_Click);
			// 
			// toolStripSeparator36
			// 
			this.toolStripSeparator36.Name = "toolStripSeparator36";
			this.toolStripSeparator36.Size = new System.Drawing.Size(200, 6);
			// 
			// menuAbout
			// 
			this.menuAbout.Name = "menuAbout";
			this.menuAbout.Size = new System.Drawing.Size(203, 22);
			this.menuAbout.Text = "&About...";
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// buttonFeatureSpace
			// 
			this.buttonFeatureSpace.CheckOnClick = true;
			this.buttonFeatureSpace.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonFeatureSpace.Image = global::AnnotationPro.App.Properties.Resources.chart_pie;
			this.buttonFeatureSpace.Name = "buttonFeatureSpace";
			this.buttonFeatureSpace.Size = new System.Drawing.Size(78, 24);
			this.buttonFeatureSpace.Text = "Feature";
			this.buttonFeatureSpace.ToolTipText = "Feature Space";
			this.buttonFeatureSpace.Click += new System.EventHandler(this.buttonFeatureSpace_Click);

			// 
			// buttonVideo
			// 
			this.buttonVideo.CheckOnClick = true;
			this.buttonVideo.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonVideo.Image = global::AnnotationPro.App.Properties.Resources.film;
			this.buttonVideo.Name = "buttonVideo";
			this.buttonVideo.Size = new System.Drawing.Size(69, 24);
			this.buttonVideo.Text = "Video";
			this.buttonVideo.ToolTipText = "Video";
			this.buttonVideo.Click += new System.EventHandler(this.buttonVideo_Click);

			// 
			// buttonProperties
			// 
			this.buttonProperties.CheckOnClick = true;
			this.buttonProperties.ForeColor = System.Drawing.SystemColors.ControlText;
			this.buttonProperties.Image = global::AnnotationPro.App.Properties.Resources.application_form_edit;
			this.buttonProperties.Name = "buttonProperties";
			this.buttonProperties.Size = new System.Drawing.Size(92, 24);
			this.buttonProperties.Text = "Properties";
			this.buttonProperties.ToolTipText = "Properties";
			this.buttonProperties.Click += new System.EventHandler(this.buttonProperties_Click);
			// 
			// splitProperties
			// 
			this.splitProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitProperties.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitProperties.Location = new System.Drawing.Point(0, 0);
			this.splitProperties.Name = "splitProperties";
			// 
			// splitProperties.Panel1
			// 
			this.splitProperties.Panel1.Controls.Add(this.annotationEditor1);
			// 
			// splitProperties.Panel2
			// 
			this.splitProperties.Panel2.Controls.Add(this.splitVideo);
			this.splitProperties.Size = new System.Drawing.Size(820, 614);
			this.splitProperties.SplitterDistance = 589;
			this.splitProperties.TabIndex = 5;
			// 
			// annotationEditor1
			// 
			this.annotationEditor1.AllowDrop = true;
			this.annotationEditor1.AutoEditMode = false;
			this.annotationEditor1.AutoRewind = true;
			this.annotationEditor1.AutoSelection = false;
			this.annotationEditor1.BlackAndWhite = false;
			this.annotationEditor1.BorderChangeWithCursor = false;
			this.annotationEditor1.Boundaries = false;
			this.annotationEditor1.CoordinateStyle = AnnotationPro.Presentation.CoordinateControlStyle.SegmentsDuration;
			this.annotationEditor1.CorpusProVisible = false;
			this.annotationEditor1.CursorFollowEdit = true;
			this.annotationEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.annotationEditor1.FeatureSpaceVisible = true;
			this.annotationEditor1.FFTFilterWindow = AnnotationPro.Presentation.FFTFilterWindow.Hamming;
			this.annotationEditor1.FFTWindowWidth = 512;
			this.annotationEditor1.FollowCursor = false;
			this.annotationEditor1.HighQualityAnnotationDisplay = true;
			this.annotationEditor1.HighQualityAudioDisplay = false;
			this.annotationEditor1.InSessionMode = false;
			this.annotationEditor1.LayerListVisible = false;
			this.annotationEditor1.Location = new System.Drawing.Point(0, 0);
			this.annotationEditor1.LoopAudio = true;
			this.annotationEditor1.Magnify = false;
			this.annotationEditor1.Margin = new System.Windows.Forms.Padding(4);
			this.annotationEditor1.Name = "annotationEditor1";
			this.annotationEditor1.PropertiesVisible = true;
			this.annotationEditor1.RememberOpenAudioFiles = false;
			this.annotationEditor1.SaveOpenAudio = false;
			this.annotationEditor1.SessionListenCount = 0;
			this.annotationEditor1.Size = new System.Drawing.Size(589, 614);
			this.annotationEditor1.SnapToSegments = false;
			this.annotationEditor1.SpectrogramBrightness = 0.7D;
			this.annotationEditor1.SpectrogramContrast = 0.24D;
			this.annotationEditor1.SpectrogramHighCutFrequency = -1F;
			this.annotationEditor1.SpectrogramVisible = false;
			this.annotationEditor1.StickToNeighbours = false;
			this.annotationEditor1.TabIndex = 0;
			this.annotationEditor1.ToolbarsVisible = true;
			this.annotationEditor1.VideoVisible = true;
			this.annotationEditor1.WaveformVisible = true;
			this.annotationEditor1.Workspace = this.workspaceControl1;
			this.annotationEditor1.WorkspaceModeEnabled = false;
			this.annotationEditor1.WorkspaceVisible = false;
			this.annotationEditor1.StateChanged += new AnnotationPro.Shared.EventHandlers.StateChangedHandler(this.annotationEditor_StateChanged);
			this.annotationEditor1.AnnotationChanged += new AnnotationPro.Shared.EventHandlers.AnnotationChangedHandler(this.annotationEditor_AnnotationChanged);
			this.annotationEditor1.AnnotationModified += new AnnotationPro.Shared.EventHandlers.ModifiedHandler(this.annotationEditor_AnnotationModified);
			this.annotationEditor1.AudioChanged += new AnnotationPro.Shared.EventHandlers.ChangedHandler(this.annotationEditor1_AudioChanged);
			this.annotationEditor1.AudioModified += new AnnotationPro.Shared.EventHandlers.ChangedHandler(this.annotationEditor1_AudioModified);
			this.annotationEditor1.VideoChanged += new AnnotationPro.Shared.EventHandlers.ChangedHandler(this.annotationEditor1_VideoChanged);
            // 
            // workspaceControl1
            // 
            this.workspaceControl1.AllowDrop = true;
            this.workspaceControl1.AnnotationEditor = this.annotationEditor1;
            this.workspaceControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workspaceControl1.IsModified = false;
            this.workspaceControl1.Location = new System.Drawing.Point(0, 0);
            this.workspaceControl1.Name = "workspaceControl1";
            this.workspaceControl1.Size = new System.Drawing.Size(309, 614);
            this.workspaceControl1.TabIndex = 0;
            // 
            // splitVideo
            // 
            this.splitVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitVideo.Location = new System.Drawing.Point(0, 0);
            this.splitVideo.Name = "splitVideo";
            this.splitVideo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitVideo.Panel1
            // 
            this.splitVideo.Panel1.Controls.Add(this.videoPreview1);
            // 
            // splitVideo.Panel2
            // 
            this.splitVideo.Panel2.Controls.Add(this.splitFeatureSpace);
            this.splitVideo.Size = new System.Drawing.Size(227, 614);
            this.splitVideo.SplitterDistance = 128;
            this.splitVideo.TabIndex = 1;
            // 
            // videoPreview1
            // 
            this.videoPreview1.AnnotationEditor = this.annotationEditor1;
            this.videoPreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoPreview1.Location = new System.Drawing.Point(0, 0);
            this.videoPreview1.Margin = new System.Windows.Forms.Padding(4);
            this.videoPreview1.Name = "videoPreview1";
            this.videoPreview1.Placement = AnnotationPro.Presentation.VideoPreview.VideoPlacement.Embed;
            this.videoPreview1.Size = new System.Drawing.Size(227, 128);
            this.videoPreview1.TabIndex = 0;
            // 
            // splitFeatureSpace
            // 
            this.splitFeatureSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitFeatureSpace.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitFeatureSpace.Location = new System.Drawing.Point(0, 0);
            this.splitFeatureSpace.Name = "splitFeatureSpace";
            this.splitFeatureSpace.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitFeatureSpace.Panel1
            // 
            this.splitFeatureSpace.Panel1.Controls.Add(this.coordinateInputDevice1);
            // 
            // splitFeatureSpace.Panel2
            // 
            this.splitFeatureSpace.Panel2.Controls.Add(this.tabControl1);
            this.splitFeatureSpace.Size = new System.Drawing.Size(227, 482);
            this.splitFeatureSpace.SplitterDistance = 218;
            this.splitFeatureSpace.TabIndex = 0;
            // 
            // coordinateInputDevice1
            // 
            this.coordinateInputDevice1.AnnotationEditor = this.annotationEditor1;
            this.coordinateInputDevice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.coordinateInputDevice1.Location = new System.Drawing.Point(0, 0);
            this.coordinateInputDevice1.Name = "coordinateInputDevice1";
            this.coordinateInputDevice1.Size = new System.Drawing.Size(227, 218);
            this.coordinateInputDevice1.Style = AnnotationPro.Presentation.CoordinateControlStyle.SegmentsDuration;
            this.coordinateInputDevice1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageLayerProperties);
            this.tabControl1.Controls.Add(this.tabPageSegmentProperties);
            this.tabControl1.Controls.Add(this.tabPageAudioFiles);
            this.tabControl1.Controls.Add(this.tabPageProject);
            this.tabControl1.Controls.Add(this.tabPageSegmentList);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(227, 260);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageLayerProperties
            // 
            this.tabPageLayerProperties.Controls.Add(this.layerProperties1);
            this.tabPageLayerProperties.Location = new System.Drawing.Point(4, 22);
            this.tabPageLayerProperties.Name = "tabPageLayerProperties";
            this.tabPageLayerProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLayerProperties.Size = new System.Drawing.Size(219, 234);
            this.tabPageLayerProperties.TabIndex = 1;
            this.tabPageLayerProperties.Text = "Layer";
            this.tabPageLayerProperties.UseVisualStyleBackColor = true;
            // 
            // layerProperties1
            // 
            this.layerProperties1.AnnotationEditor = this.annotationEditor1;
            this.layerProperties1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerProperties1.Location = new System.Drawing.Point(3, 3);
            this.layerProperties1.Name = "layerProperties1";
            this.layerProperties1.Size = new System.Drawing.Size(213, 228);
            this.layerProperties1.TabIndex = 0;
            // 
            // tabPageSegmentProperties
            // 
            this.tabPageSegmentProperties.Controls.Add(this.segmentProperties1);
            this.tabPageSegmentProperties.Location = new System.Drawing.Point(4, 22);
            this.tabPageSegmentProperties.Name = "tabPageSegmentProperties";
            this.tabPageSegmentProperties.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSegmentProperties.Size = new System.Drawing.Size(219, 234);
            this.tabPageSegmentProperties.TabIndex = 0;
            this.tabPageSegmentProperties.Text = "Segment";
            this.tabPageSegmentProperties.UseVisualStyleBackColor = true;
            // 
            // segmentProperties1
            // 
            this.segmentProperties1.AnnotationEditor = this.annotationEditor1;
            this.segmentProperties1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.segmentProperties1.Location = new System.Drawing.Point(3, 3);
            this.segmentProperties1.Name = "segmentProperties1";
            this.segmentProperties1.Size = new System.Drawing.Size(213, 228);
            this.segmentProperties1.TabIndex = 0;
            // 
            // tabPageAudioFiles
            // 
            this.tabPageAudioFiles.Controls.Add(this.audioFileList1);
            this.tabPageAudioFiles.Location = new System.Drawing.Point(4, 22);
            this.tabPageAudioFiles.Name = "tabPageAudioFiles";
            this.tabPageAudioFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAudioFiles.Size = new System.Drawing.Size(219, 234);
            this.tabPageAudioFiles.TabIndex = 5;
            this.tabPageAudioFiles.Text = "Audio";
            this.tabPageAudioFiles.UseVisualStyleBackColor = true;
            // 
            // audioFileList1
            // 
            this.audioFileList1.AnnotationEditor = this.annotationEditor1;
            this.audioFileList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.audioFileList1.Location = new System.Drawing.Point(3, 3);
            this.audioFileList1.Margin = new System.Windows.Forms.Padding(4);
            this.audioFileList1.Name = "audioFileList1";
            this.audioFileList1.Size = new System.Drawing.Size(213, 228);
            this.audioFileList1.TabIndex = 0;
            // 
            // tabPageProject
            // 
            this.tabPageProject.Controls.Add(this.projectProperties1);
            this.tabPageProject.Location = new System.Drawing.Point(4, 22);
            this.tabPageProject.Name = "tabPageProject";
            this.tabPageProject.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProject.Size = new System.Drawing.Size(219, 234);
            this.tabPageProject.TabIndex = 2;
            this.tabPageProject.Text = "Meta";
            this.tabPageProject.UseVisualStyleBackColor = true;
            // 
            // projectProperties1
            // 
            this.projectProperties1.AnnotationEditor = this.annotationEditor1;
            this.projectProperties1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectProperties1.Location = new System.Drawing.Point(3, 3);
            this.projectProperties1.Name = "projectProperties1";
            this.projectProperties1.Size = new System.Drawing.Size(213, 228);
            this.projectProperties1.TabIndex = 0;
            // 
            // tabPageSegmentList
            // 
            this.tabPageSegmentList.Controls.Add(this.segmentList1);
            this.tabPageSegmentList.Location = new System.Drawing.Point(4, 22);
            this.tabPageSegmentList.Name = "tabPageSegmentList";
            this.tabPageSegmentList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSegmentList.Size = new System.Drawing.Size(219, 234);
            this.tabPageSegmentList.TabIndex = 4;
            this.tabPageSegmentList.Text = "Segment List";
            this.tabPageSegmentList.UseVisualStyleBackColor = true;
            // 
            // segmentList1
            // 
            this.segmentList1.AnnotationEditor = this.annotationEditor1;
            this.segmentList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.segmentList1.Location = new System.Drawing.Point(3, 3);
            this.segmentList1.Name = "segmentList1";
            this.segmentList1.Size = new System.Drawing.Size(213, 228);
            this.segmentList1.TabIndex = 0;
            // 
            // splitWorkspace
            // 
            this.splitWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitWorkspace.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitWorkspace.Location = new System.Drawing.Point(0, 28);
            this.splitWorkspace.Name = "splitWorkspace";
            // 
            // splitWorkspace.Panel1
            // 
            this.splitWorkspace.Panel1.Controls.Add(this.workspaceControl1);
            // 
            // splitWorkspace.Panel2
            // 
            this.splitWorkspace.Panel2.Controls.Add(this.splitProperties);
            this.splitWorkspace.Size = new System.Drawing.Size(1133, 614);
            this.splitWorkspace.SplitterDistance = 309;
            this.splitWorkspace.TabIndex = 0;
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // propertiesSwitcherComponent1
            // 
            this.propertiesSwitcherComponent1.AnnotationEditor = this.annotationEditor1;
            this.propertiesSwitcherComponent1.AudioFilesTabPage = this.tabPageAudioFiles;
            this.propertiesSwitcherComponent1.DataServer = null;
            this.propertiesSwitcherComponent1.LayerTabPage = this.tabPageLayerProperties;
            this.propertiesSwitcherComponent1.ProjectTabPage = this.tabPageProject;
            this.propertiesSwitcherComponent1.PropertiesTabControl = this.tabControl1;
            this.propertiesSwitcherComponent1.SegmentListTabPage = this.tabPageSegmentList;
            this.propertiesSwitcherComponent1.SegmentTabPage = this.tabPageSegmentProperties;
            // 
            // FormApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1133, 642);
            this.Controls.Add(this.splitWorkspace);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormApp";
            this.Text = "Annotation Pro";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormApp_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormApp_FormClosed);
            this.Load += new System.EventHandler(this.FormApp_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormApp_KeyPress);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitProperties.Panel1.ResumeLayout(false);
            this.splitProperties.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitProperties)).EndInit();
            this.splitProperties.ResumeLayout(false);
            this.splitVideo.Panel1.ResumeLayout(false);
            this.splitVideo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitVideo)).EndInit();
            this.splitVideo.ResumeLayout(false);
            this.splitFeatureSpace.Panel1.ResumeLayout(false);
            this.splitFeatureSpace.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitFeatureSpace)).EndInit();
            this.splitFeatureSpace.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageLayerProperties.ResumeLayout(false);
            this.tabPageSegmentProperties.ResumeLayout(false);
            this.tabPageAudioFiles.ResumeLayout(false);
            this.tabPageProject.ResumeLayout(false);
            this.tabPageSegmentList.ResumeLayout(false);
            this.splitWorkspace.Panel1.ResumeLayout(false);
            this.splitWorkspace.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitWorkspace)).EndInit();
            this.splitWorkspace.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
