using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace AnnotationPro.Presentation
{   
    public partial class AnnotationEditor : UserControl
    {
        #region Designer
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnnotationEditor));
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAddNewLayer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonDuplicateLayer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonInsertSegment = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSplitSegment = new System.Windows.Forms.ToolStripButton();
            this.buttonConsolidateSegments = new System.Windows.Forms.ToolStripButton();
            this.buttonAutoSize = new System.Windows.Forms.ToolStripButton();
            this.buttonSegmentsMoreActions = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonUngroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonShowAllSegments = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonShowSelectedSegments = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAutoAlign = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonAutoSegmentation = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSegmentationConsistency = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSelectAudioFromSegment = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonResizeToAudioSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonFindReplace = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonImportExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonImportCSVFile = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonImportCSVLabelStartStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonImportTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonImportBLF = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonImportTRS = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonImportTextGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonImportXra = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonImportEAF = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonImportBVH = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonImportPraatF0 = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonImportPraatFormants = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonExportLayerToCSVFile = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExportLayerToTextFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonExportChartLayerAsWAVFile = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExportLayerToTextAndAudioFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.menuExportToCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExportToTextGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExportToXRA = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonExportToEAF = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonExportToAntAndAudioFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonSegmentList = new System.Windows.Forms.ToolStripButton();
            this.buttonCloseLayer = new System.Windows.Forms.ToolStripButton();
            this.labelSessionMode = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonSnapToSegments = new System.Windows.Forms.ToolStripButton();
            this.buttonStickToNeighbours = new System.Windows.Forms.ToolStripButton();
            this.buttonAutoSelection = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAutoEditMode = new System.Windows.Forms.ToolStripButton();
            this.buttonCursorFollowEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonHighQualityAnnotationDisplay = new System.Windows.Forms.ToolStripButton();
            this.splitContainerLayers = new System.Windows.Forms.SplitContainer();
            this.waveform1 = new Waveform();
            this.synchronizer1 = new AnnotationPro.Presentation.Synchronizer(this.components);
            this.annotationLayers1 = new AnnotationPro.Presentation.AnnotationLayers();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.dataServer1 = new AnnotationPro.Presentation.DataServer(this.components);
            this.annotation1 = new AnnotationPro.Logic.Annotation(this.components);
            this.audio1 = new AnnotationPro.Logic.Audio(this.components);
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.spectrogram1 = new AnnotationPro.Presentation.Spectrogram();
            this.undoRedoServer1 = new AnnotationPro.Presentation.UndoRedoServer(this.components);
            this.waveform2 = new AnnotationPro.Presentation.Waveform();
            this.panel5 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonLayerList = new System.Windows.Forms.CheckBox();
            this.splitContainerAudio = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStripAudio = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.buttonGoToStart = new System.Windows.Forms.ToolStripButton();
            this.buttonPlay = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonRecord = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonFollowCursor = new System.Windows.Forms.ToolStripButton();
            this.buttonAutoRewind = new System.Windows.Forms.ToolStripButton();
            this.buttonLoopAudio = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonAutoSaveOpenAudio = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.buttonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonZoomToSelection = new System.Windows.Forms.ToolStripButton();
            this.buttonZoomToFullWave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonShowWaveform = new System.Windows.Forms.ToolStripButton();
            this.buttonMagnify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonShowSpectrogram = new System.Windows.Forms.ToolStripButton();
            this.buttonFFTParameters = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuFFT64 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFT128 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFT256 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFT512 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFT1024 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFFTBartlett = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFTBartletHann = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFTBlackman = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFTGauss = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFTHamming = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFTHann = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFFTTriangle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.menuFreqCutFull = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFreqCut16 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFreqCut14 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFreqCut12 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFreqCut10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFreqCut8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFreqCut6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.menuBrightnessAndContrast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonBoundaries = new System.Windows.Forms.ToolStripButton();
            this.buttonShowEditBorders = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buttonHighQualityAudioDisplay = new System.Windows.Forms.ToolStripButton();
            this.buttonTakeAudioPhotoToClipboard = new System.Windows.Forms.ToolStripButton();
            this.buttonLessAudio = new System.Windows.Forms.ToolStripButton();
            this.buttonMoreAudio = new System.Windows.Forms.ToolStripButton();
            this.buttonCrop = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelStatusAudio = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelStatusDuration = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonConvert = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuSamplerate8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSamplerate11 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSamplerate16 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSamplerate22 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSamplerate32 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSamplerate44 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSamplerate48 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSamplerate88 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSamplerate96 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.menuBits8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBits16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.menuChannelsMono = new System.Windows.Forms.ToolStripMenuItem();
            this.menuChannelsStereo = new System.Windows.Forms.ToolStripMenuItem();
            this.labelStatusAnnotation = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelStatusRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonRateMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuRateExceptionList = new System.Windows.Forms.ToolStripMenuItem();
            this.labelGDI = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labelCopyright = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitLayerListEditor = new System.Windows.Forms.SplitContainer();
            this.layerList1 = new AnnotationPro.Presentation.LayerList();
            this.sessionEvents = new AnnotationPro.Presentation.SessionEventComponent(this.components);
            this.timerGDI = new System.Windows.Forms.Timer(this.components);
            this.video1 = new AnnotationPro.Logic.Video(this.components);
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLayers)).BeginInit();
            this.splitContainerLayers.Panel1.SuspendLayout();
            this.splitContainerLayers.Panel2.SuspendLayout();
            this.splitContainerLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAudio)).BeginInit();
            this.splitContainerAudio.Panel1.SuspendLayout();
            this.splitContainerAudio.Panel2.SuspendLayout();
            this.splitContainerAudio.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStripAudio.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitLayerListEditor)).BeginInit();
            this.splitLayerListEditor.Panel1.SuspendLayout();
            this.splitLayerListEditor.Panel2.SuspendLayout();
            this.splitLayerListEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip3
            // 
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator20,
            this.buttonAddNewLayer,
            this.toolStripSeparator6,
            this.buttonDuplicateLayer,
            this.toolStripSeparator18,
            this.buttonInsertSegment,
            this.toolStripSeparator9,
            this.buttonSplitSegment,
            this.buttonConsolidateSegments,
            this.buttonAutoSize,
            this.buttonSegmentsMoreActions,
            this.toolStripSeparator22,
            this.buttonDelete,
            this.toolStripSeparator23,
            this.buttonFindReplace,
            this.toolStripSeparator10,
            this.buttonImportExport,
            this.buttonSegmentList,
            this.buttonCloseLayer,
            this.labelSessionMode,
            this.toolStripSeparator4,
            this.buttonSnapToSegments,
            this.buttonStickToNeighbours,
            this.buttonAutoSelection,
            this.toolStripSeparator5,
            this.buttonAutoEditMode,
            this.buttonCursorFollowEdit,
            this.toolStripSeparator7,
            this.buttonHighQualityAnnotationDisplay});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(1640, 27);
            this.toolStrip3.TabIndex = 0;
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(86, 24);
            this.toolStripLabel2.Text = "Annotation";
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonAddNewLayer
            // 
            this.buttonAddNewLayer.Image = global::AnnotationPro.Presentation.Properties.Resources.grid_insert_row__style_2;
            this.buttonAddNewLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAddNewLayer.Name = "buttonAddNewLayer";
            this.buttonAddNewLayer.Size = new System.Drawing.Size(134, 24);
            this.buttonAddNewLayer.Text = "Add New Layer";
            this.buttonAddNewLayer.Click += new System.EventHandler(this.buttonAddNewLayer_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonDuplicateLayer
            // 
            this.buttonDuplicateLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonDuplicateLayer.Image = global::AnnotationPro.Presentation.Properties.Resources.layers;
            this.buttonDuplicateLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDuplicateLayer.Name = "buttonDuplicateLayer";
            this.buttonDuplicateLayer.Size = new System.Drawing.Size(29, 24);
            this.buttonDuplicateLayer.Text = "Duplicate Layer";
            this.buttonDuplicateLayer.Click += new System.EventHandler(this.buttonDuplicateLayer_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonInsertSegment
            // 
            this.buttonInsertSegment.Image = global::AnnotationPro.Presentation.Properties.Resources.grid_insert_column__style_2;
            this.buttonInsertSegment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonInsertSegment.Name = "buttonInsertSegment";
            this.buttonInsertSegment.Size = new System.Drawing.Size(130, 24);
            this.buttonInsertSegment.Text = "Insert segment";
            this.buttonInsertSegment.Click += new System.EventHandler(this.buttonInsertSegment_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonSplitSegment
            // 
            this.buttonSplitSegment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSplitSegment.Image = global::AnnotationPro.Presentation.Properties.Resources.ImageSplitSegment;
            this.buttonSplitSegment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSplitSegment.Name = "buttonSplitSegment";
            this.buttonSplitSegment.Size = new System.Drawing.Size(29, 24);
            this.buttonSplitSegment.Text = "Split Segment";
            this.buttonSplitSegment.Click += new System.EventHandler(this.buttonSplitSegment_Click);
            // 
            // buttonConsolidateSegments
            // 
            this.buttonConsolidateSegments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonConsolidateSegments.Image = global::AnnotationPro.Presentation.Properties.Resources.ImageConcolidateSegment;
            this.buttonConsolidateSegments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonConsolidateSegments.Name = "buttonConsolidateSegments";
            this.buttonConsolidateSegments.Size = new System.Drawing.Size(29, 24);
            this.buttonConsolidateSegments.Text = "Consolidate Segments";
            this.buttonConsolidateSegments.Click += new System.EventHandler(this.buttonConsolidateSegments_Click);
            // 
            // buttonAutoSize
            // 
            this.buttonAutoSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAutoSize.Image = global::AnnotationPro.Presentation.Properties.Resources.size_to_neighbours;
            this.buttonAutoSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAutoSize.Name = "buttonAutoSize";
            this.buttonAutoSize.Size = new System.Drawing.Size(29, 24);
            this.buttonAutoSize.Text = "Auto Size";
            this.buttonAutoSize.Click += new System.EventHandler(this.buttonAutoSize_Click);
            // 
            // buttonSegmentsMoreActions
            // 
            this.buttonSegmentsMoreActions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.buttonSegmentsMoreActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonGroup,
            this.buttonUngroup,
            this.toolStripSeparator25,
            this.buttonShowAllSegments,
            this.buttonShowSelectedSegments,
            this.toolStripSeparator26,
            this.buttonAutoAlign,
            this.buttonAutoSegmentation,
            this.buttonSegmentationConsistency,
            this.toolStripSeparator3,
            this.buttonSelectAudioFromSegment,
            this.buttonResizeToAudioSelection});
            this.buttonSegmentsMoreActions.Image = ((System.Drawing.Image)(resources.GetObject("buttonSegmentsMoreActions.Image")));
            this.buttonSegmentsMoreActions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSegmentsMoreActions.Name = "buttonSegmentsMoreActions";
            this.buttonSegmentsMoreActions.Size = new System.Drawing.Size(14, 24);
            this.buttonSegmentsMoreActions.Text = "More";
            // 
            // buttonGroup
            // 
            this.buttonGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGroup.Name = "buttonGroup";
            this.buttonGroup.Size = new System.Drawing.Size(277, 26);
            this.buttonGroup.Text = "Group";
            this.buttonGroup.Click += new System.EventHandler(this.buttonGroup_Click);
            // 
            // buttonUngroup
            // 
            this.buttonUngroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonUngroup.Name = "buttonUngroup";
            this.buttonUngroup.Size = new System.Drawing.Size(277, 26);
            this.buttonUngroup.Text = "Ungroup";
            this.buttonUngroup.Click += new System.EventHandler(this.buttonUngroup_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(274, 6);
            // 
            // buttonShowAllSegments
            // 
            this.buttonShowAllSegments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonShowAllSegments.Name = "buttonShowAllSegments";
            this.buttonShowAllSegments.Size = new System.Drawing.Size(277, 26);
            this.buttonShowAllSegments.Text = "Show All Segments";
            this.buttonShowAllSegments.Click += new System.EventHandler(this.buttonZoomToAllSegments_Click);
            // 
            // buttonShowSelectedSegments
            // 
            this.buttonShowSelectedSegments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonShowSelectedSegments.Name = "buttonShowSelectedSegments";
            this.buttonShowSelectedSegments.Size = new System.Drawing.Size(277, 26);
            this.buttonShowSelectedSegments.Text = "Show Selected Segments";
            this.buttonShowSelectedSegments.Click += new System.EventHandler(this.buttonZoomToSelected_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(274, 6);
            // 
            // buttonAutoAlign
            // 
            this.buttonAutoAlign.Name = "buttonAutoAlign";
            this.buttonAutoAlign.Size = new System.Drawing.Size(277, 26);
            this.buttonAutoAlign.Text = "Auto Align...";
            this.buttonAutoAlign.Click += new System.EventHandler(this.buttonAutoAlign_Click);
            // 
            // buttonAutoSegmentation
            // 
            this.buttonAutoSegmentation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAutoSegmentation.Name = "buttonAutoSegmentation";
            this.buttonAutoSegmentation.Size = new System.Drawing.Size(277, 26);
            this.buttonAutoSegmentation.Text = "Auto Segmentation...";
            this.buttonAutoSegmentation.Click += new System.EventHandler(this.buttonAutoSegmentation_Click);
            // 
            // buttonSegmentationConsistency
            // 
            this.buttonSegmentationConsistency.Name = "buttonSegmentationConsistency";
            this.buttonSegmentationConsistency.Size = new System.Drawing.Size(277, 26);
            this.buttonSegmentationConsistency.Text = "Segmentation Consistency...";
            this.buttonSegmentationConsistency.Click += new System.EventHandler(this.buttonSegmentationConsistency_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(274, 6);
            // 
            // buttonSelectAudioFromSegment
            // 
            this.buttonSelectAudioFromSegment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSelectAudioFromSegment.Name = "buttonSelectAudioFromSegment";
            this.buttonSelectAudioFromSegment.Size = new System.Drawing.Size(277, 26);
            this.buttonSelectAudioFromSegment.Text = "Select Audio From Segment";
            this.buttonSelectAudioFromSegment.Click += new System.EventHandler(this.buttonSelectAudio_Click);
            // 
            // buttonResizeToAudioSelection
            // 
            this.buttonResizeToAudioSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonResizeToAudioSelection.Name = "buttonResizeToAudioSelection";
            this.buttonResizeToAudioSelection.Size = new System.Drawing.Size(277, 26);
            this.buttonResizeToAudioSelection.Text = "Resize to Audio Selection";
            this.buttonResizeToAudioSelection.Click += new System.EventHandler(this.buttonResizeToAudioSelection_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Image = global::AnnotationPro.Presentation.Properties.Resources.delete;
            this.buttonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(77, 24);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonFindReplace
            // 
            this.buttonFindReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonFindReplace.Image = global::AnnotationPro.Presentation.Properties.Resources.find;
            this.buttonFindReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonFindReplace.Name = "buttonFindReplace";
            this.buttonFindReplace.Size = new System.Drawing.Size(29, 24);
            this.buttonFindReplace.Text = "Find & Replace";
            this.buttonFindReplace.Click += new System.EventHandler(this.buttonFindReplace_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonImportExport
            // 
            this.buttonImportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonImportCSVFile,
            this.buttonImportCSVLabelStartStop,
            this.toolStripSeparator13,
            this.buttonImportTxt,
            this.buttonImportBLF,
            this.buttonImportTRS,
            this.buttonImportTextGrid,
            this.buttonImportXra,
            this.buttonImportEAF,
            this.buttonImportBVH,
            this.toolStripSeparator21,
            this.buttonImportPraatF0,
            this.buttonImportPraatFormants,
            this.toolStripSeparator30,
            this.buttonExportLayerToCSVFile,
            this.buttonExportLayerToTextFile,
            this.toolStripSeparator28,
            this.buttonExportChartLayerAsWAVFile,
            this.buttonExportLayerToTextAndAudioFiles,
            this.toolStripSeparator16,
            this.menuExportToCSV,
            this.buttonExportToTextGrid,
            this.buttonExportToXRA,
            this.buttonExportToEAF,
            this.toolStripSeparator17,
            this.buttonExportToAntAndAudioFiles});
            this.buttonImportExport.Image = global::AnnotationPro.Presentation.Properties.Resources.database_add;
            this.buttonImportExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonImportExport.Name = "buttonImportExport";
            this.buttonImportExport.Size = new System.Drawing.Size(145, 24);
            this.buttonImportExport.Text = "Import / Export";
            // 
            // buttonImportCSVFile
            // 
            this.buttonImportCSVFile.Enabled = false;
            this.buttonImportCSVFile.Name = "buttonImportCSVFile";
            this.buttonImportCSVFile.Size = new System.Drawing.Size(385, 26);
            this.buttonImportCSVFile.Text = "Import CSV File...";
            this.buttonImportCSVFile.Click += new System.EventHandler(this.buttonImportCSVFile_Click);
            // 
            // buttonImportCSVLabelStartStop
            // 
            this.buttonImportCSVLabelStartStop.Name = "buttonImportCSVLabelStartStop";
            this.buttonImportCSVLabelStartStop.Size = new System.Drawing.Size(385, 26);
            this.buttonImportCSVLabelStartStop.Text = "Import Layers From CSV (Label, Start, Stop)...";
            this.buttonImportCSVLabelStartStop.Click += new System.EventHandler(this.buttonImportCSVLabelStartStop_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(382, 6);
            // 
            // buttonImportTxt
            // 
            this.buttonImportTxt.Name = "buttonImportTxt";
            this.buttonImportTxt.Size = new System.Drawing.Size(385, 26);
            this.buttonImportTxt.Text = "Import Layers From Text Files...";
            this.buttonImportTxt.Click += new System.EventHandler(this.buttonImportTxt_Click);
            // 
            // buttonImportBLF
            // 
            this.buttonImportBLF.Name = "buttonImportBLF";
            this.buttonImportBLF.Size = new System.Drawing.Size(385, 26);
            this.buttonImportBLF.Text = "Import Layers From BLF Files...";
            this.buttonImportBLF.Click += new System.EventHandler(this.buttonImportBLF_Click);
            // 
            // buttonImportTRS
            // 
            this.buttonImportTRS.Name = "buttonImportTRS";
            this.buttonImportTRS.Size = new System.Drawing.Size(385, 26);
            this.buttonImportTRS.Text = "Import Layers From TRS Files...";
            this.buttonImportTRS.Click += new System.EventHandler(this.buttonImportTRS_Click);
            // 
            // buttonImportTextGrid
            // 
            this.buttonImportTextGrid.Name = "buttonImportTextGrid";
            this.buttonImportTextGrid.Size = new System.Drawing.Size(385, 26);
            this.buttonImportTextGrid.Text = "Import Layers From TextGrid Files...";
            this.buttonImportTextGrid.Click += new System.EventHandler(this.buttonImportTextGrid_Click);
            // 
            // buttonImportXra
            // 
            this.buttonImportXra.Name = "buttonImportXra";
            this.buttonImportXra.Size = new System.Drawing.Size(385, 26);
            this.buttonImportXra.Text = "Import Layers From XRA Files...";
            this.buttonImportXra.Click += new System.EventHandler(this.buttonImportXra_Click);
            // 
            // buttonImportEAF
            // 
            this.buttonImportEAF.Name = "buttonImportEAF";
            this.buttonImportEAF.Size = new System.Drawing.Size(385, 26);
            this.buttonImportEAF.Text = "Import Layers From EAF Files...";
            this.buttonImportEAF.Click += new System.EventHandler(this.buttonImportEAF_Click);
            // 
            // buttonImportBVH
            // 
            this.buttonImportBVH.Name = "buttonImportBVH";
            this.buttonImportBVH.Size = new System.Drawing.Size(385, 26);
            this.buttonImportBVH.Text = "Import Layers From BVH Files...";
            this.buttonImportBVH.Click += new System.EventHandler(this.buttonImportBVH_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(382, 6);
            // 
            // buttonImportPraatF0
            // 
            this.buttonImportPraatF0.Name = "buttonImportPraatF0";
            this.buttonImportPraatF0.Size = new System.Drawing.Size(385, 26);
            this.buttonImportPraatF0.Text = "Import Praat F0 File...";
            this.buttonImportPraatF0.Click += new System.EventHandler(this.buttonImportPraatF0_Click);
            // 
            // buttonImportPraatFormants
            // 
            this.buttonImportPraatFormants.Name = "buttonImportPraatFormants";
            this.buttonImportPraatFormants.Size = new System.Drawing.Size(385, 26);
            this.buttonImportPraatFormants.Text = "Import Praat Formant File...";
            this.buttonImportPraatFormants.Click += new System.EventHandler(this.buttonImportPraatFormants_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            this.toolStripSeparator30.Size = new System.Drawing.Size(382, 6);
            // 
            // buttonExportLayerToCSVFile
            // 
            this.buttonExportLayerToCSVFile.Name = "buttonExportLayerToCSVFile";
            this.buttonExportLayerToCSVFile.Size = new System.Drawing.Size(385, 26);
            this.buttonExportLayerToCSVFile.Text = "Export Layer To CSV File...";
            this.buttonExportLayerToCSVFile.Click += new System.EventHandler(this.buttonExportLayerToCSVFile_Click);
            // 
            // buttonExportLayerToTextFile
            // 
            this.buttonExportLayerToTextFile.Name = "buttonExportLayerToTextFile";
            this.buttonExportLayerToTextFile.Size = new System.Drawing.Size(385, 26);
            this.buttonExportLayerToTextFile.Text = "Export Layer To Text File...";
            this.buttonExportLayerToTextFile.Click += new System.EventHandler(this.buttonExportLayerToTextFile_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            this.toolStripSeparator28.Size = new System.Drawing.Size(382, 6);
            // 
            // buttonExportChartLayerAsWAVFile
            // 
            this.buttonExportChartLayerAsWAVFile.Name = "buttonExportChartLayerAsWAVFile";
            this.buttonExportChartLayerAsWAVFile.Size = new System.Drawing.Size(385, 26);
            this.buttonExportChartLayerAsWAVFile.Text = "Export Chart Layer As WAV File...";
            this.buttonExportChartLayerAsWAVFile.Click += new System.EventHandler(this.buttonExportChartLayerAsWAVFile_Click);
            // 
            // buttonExportLayerToTextAndAudioFiles
            // 
            this.buttonExportLayerToTextAndAudioFiles.Name = "buttonExportLayerToTextAndAudioFiles";
            this.buttonExportLayerToTextAndAudioFiles.Size = new System.Drawing.Size(385, 26);
            this.buttonExportLayerToTextAndAudioFiles.Text = "Export Layer To Text && Audio Files...";
            this.buttonExportLayerToTextAndAudioFiles.Click += new System.EventHandler(this.buttonExportLayerToTextAndAudioFiles_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(382, 6);
            // 
            // menuExportToCSV
            // 
            this.menuExportToCSV.Name = "menuExportToCSV";
            this.menuExportToCSV.Size = new System.Drawing.Size(385, 26);
            this.menuExportToCSV.Text = "Export To CSV...";
            this.menuExportToCSV.Click += new System.EventHandler(this.menuExportToCSV_Click);
            // 
            // buttonExportToTextGrid
            // 
            this.buttonExportToTextGrid.Name = "buttonExportToTextGrid";
            this.buttonExportToTextGrid.Size = new System.Drawing.Size(385, 26);
            this.buttonExportToTextGrid.Text = "Export To TextGrid...";
            this.buttonExportToTextGrid.Click += new System.EventHandler(this.buttonExportToTextGrid_Click);
            // 
            // buttonExportToXRA
            // 
            this.buttonExportToXRA.Name = "buttonExportToXRA";
            this.buttonExportToXRA.Size = new System.Drawing.Size(385, 26);
            this.buttonExportToXRA.Text = "Export To XRA...";
            this.buttonExportToXRA.Click += new System.EventHandler(this.buttonExportToXRA_Click);
            // 
            // buttonExportToEAF
            // 
            this.buttonExportToEAF.Name = "buttonExportToEAF";
            this.buttonExportToEAF.Size = new System.Drawing.Size(385, 26);
            this.buttonExportToEAF.Text = "Export To EAF...";
            this.buttonExportToEAF.Click += new System.EventHandler(this.buttonExportToEAF_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(382, 6);
            // 
            // buttonExportToAntAndAudioFiles
            // 
            this.buttonExportToAntAndAudioFiles.Name = "buttonExportToAntAndAudioFiles";
            this.buttonExportToAntAndAudioFiles.Size = new System.Drawing.Size(385, 26);
            this.buttonExportToAntAndAudioFiles.Text = "Export To ANT && Audio Files...";
            this.buttonExportToAntAndAudioFiles.Click += new System.EventHandler(this.buttonExportToAntAndAudioFiles_Click);
            // 
            // buttonSegmentList
            // 
            this.buttonSegmentList.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonSegmentList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSegmentList.Image = global::AnnotationPro.Presentation.Properties.Resources.application_view_list;
            this.buttonSegmentList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSegmentList.Name = "buttonSegmentList";
            this.buttonSegmentList.Size = new System.Drawing.Size(29, 24);
            this.buttonSegmentList.Text = "Segment List";
            this.buttonSegmentList.Click += new System.EventHandler(this.buttonSegmentList_Click);
            // 
            // buttonCloseLayer
            // 
            this.buttonCloseLayer.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonCloseLayer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCloseLayer.Image = global::AnnotationPro.Presentation.Properties.Resources._lock;
            this.buttonCloseLayer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCloseLayer.Name = "buttonCloseLayer";
            this.buttonCloseLayer.Size = new System.Drawing.Size(29, 24);
            this.buttonCloseLayer.Text = "Close Layer";
            this.buttonCloseLayer.Visible = false;
            // 
            // labelSessionMode
            // 
            this.labelSessionMode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.labelSessionMode.ForeColor = System.Drawing.Color.Red;
            this.labelSessionMode.Name = "labelSessionMode";
            this.labelSessionMode.Size = new System.Drawing.Size(101, 24);
            this.labelSessionMode.Text = "Session Mode";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonSnapToSegments
            // 
            this.buttonSnapToSegments.CheckOnClick = true;
            this.buttonSnapToSegments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonSnapToSegments.Image = global::AnnotationPro.Presentation.Properties.Resources.shape_align_right;
            this.buttonSnapToSegments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonSnapToSegments.Name = "buttonSnapToSegments";
            this.buttonSnapToSegments.Size = new System.Drawing.Size(29, 24);
            this.buttonSnapToSegments.Text = "Snap To Segments";
            this.buttonSnapToSegments.Click += new System.EventHandler(this.buttonSnapToSegments_Click);
            // 
            // buttonStickToNeighbours
            // 
            this.buttonStickToNeighbours.CheckOnClick = true;
            this.buttonStickToNeighbours.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonStickToNeighbours.Image = global::AnnotationPro.Presentation.Properties.Resources.attach;
            this.buttonStickToNeighbours.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonStickToNeighbours.Name = "buttonStickToNeighbours";
            this.buttonStickToNeighbours.Size = new System.Drawing.Size(29, 24);
            this.buttonStickToNeighbours.Text = "Stick To Neighbours";
            this.buttonStickToNeighbours.Click += new System.EventHandler(this.buttonStickToNeighbours_Click);
            // 
            // buttonAutoSelection
            // 
            this.buttonAutoSelection.CheckOnClick = true;
            this.buttonAutoSelection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAutoSelection.Image = global::AnnotationPro.Presentation.Properties.Resources.application_get;
            this.buttonAutoSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAutoSelection.Name = "buttonAutoSelection";
            this.buttonAutoSelection.Size = new System.Drawing.Size(29, 24);
            this.buttonAutoSelection.Text = "Auto Selection";
            this.buttonAutoSelection.Click += new System.EventHandler(this.buttonAutoSelection_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonAutoEditMode
            // 
            this.buttonAutoEditMode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonAutoEditMode.CheckOnClick = true;
            this.buttonAutoEditMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAutoEditMode.Image = global::AnnotationPro.Presentation.Properties.Resources.mouse;
            this.buttonAutoEditMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAutoEditMode.Name = "buttonAutoEditMode";
            this.buttonAutoEditMode.Size = new System.Drawing.Size(29, 24);
            this.buttonAutoEditMode.Text = "Auto Edit Mode";
            this.buttonAutoEditMode.Click += new System.EventHandler(this.buttonAutoEditMode_Click);
            // 
            // buttonCursorFollowEdit
            // 
            this.buttonCursorFollowEdit.CheckOnClick = true;
            this.buttonCursorFollowEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCursorFollowEdit.Image = global::AnnotationPro.Presentation.Properties.Resources.ImageCursorFollowEdit;
            this.buttonCursorFollowEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCursorFollowEdit.Name = "buttonCursorFollowEdit";
            this.buttonCursorFollowEdit.Size = new System.Drawing.Size(29, 24);
            this.buttonCursorFollowEdit.Text = "Cursor Follow Edit";
            this.buttonCursorFollowEdit.Click += new System.EventHandler(this.buttonCursorFollowEdit_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonHighQualityAnnotationDisplay
            // 
            this.buttonHighQualityAnnotationDisplay.Checked = true;
            this.buttonHighQualityAnnotationDisplay.CheckOnClick = true;
            this.buttonHighQualityAnnotationDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonHighQualityAnnotationDisplay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonHighQualityAnnotationDisplay.Image = global::AnnotationPro.Presentation.Properties.Resources.HighQuality1;
            this.buttonHighQualityAnnotationDisplay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonHighQualityAnnotationDisplay.Name = "buttonHighQualityAnnotationDisplay";
            this.buttonHighQualityAnnotationDisplay.Size = new System.Drawing.Size(29, 24);
            this.buttonHighQualityAnnotationDisplay.Text = "High Quality";
            this.buttonHighQualityAnnotationDisplay.ToolTipText = "High Quality Annotation Display";
            this.buttonHighQualityAnnotationDisplay.Click += new System.EventHandler(this.buttonHighQualityAnnotationDisplay_Click);
            // 
            // splitContainerLayers
            // 
            this.splitContainerLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerLayers.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerLayers.Location = new System.Drawing.Point(0, 0);
            this.splitContainerLayers.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerLayers.Name = "splitContainerLayers";
            this.splitContainerLayers.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerLayers.Panel1
            // 
            this.splitContainerLayers.Panel1.Controls.Add(this.waveform1);
            this.splitContainerLayers.Panel1.Controls.Add(this.panel5);
            // 
            // splitContainerLayers.Panel2
            // 
            this.splitContainerLayers.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainerLayers.Size = new System.Drawing.Size(1640, 649);
            this.splitContainerLayers.SplitterDistance = 151;
            this.splitContainerLayers.SplitterWidth = 5;
            this.splitContainerLayers.TabIndex = 3;
            // 
            // waveform1
            // 
            this.waveform1.AutoScroll = true;
            this.waveform1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.waveform1.BoundariesColor = System.Drawing.SystemColors.Highlight;
            this.waveform1.CursorColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.waveform1.CursorPosition = 0F;
            this.waveform1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveform1.HighQuality = false;
            this.waveform1.Location = new System.Drawing.Point(0, 0);
            this.waveform1.Margin = new System.Windows.Forms.Padding(5);
            this.waveform1.MouseWheelEnabled = true;
            this.waveform1.Name = "waveform1";
            this.waveform1.RulerForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.waveform1.RullerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.waveform1.RullerBackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.waveform1.SamplesPerPixel = 10;
            this.waveform1.SelectionEnd = 0F;
            this.waveform1.SelectionStart = 0F;
            this.waveform1.Size = new System.Drawing.Size(1619, 151);
            this.waveform1.StartViewPosition = 0F;
            this.waveform1.Synchronizer = this.synchronizer1;
            this.waveform1.TabIndex = 2;
            this.waveform1.ViewWindowColorDark = System.Drawing.Color.DarkGray;
            this.waveform1.ViewWindowColorLight = System.Drawing.Color.Gray;
            this.waveform1.WaveformColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.waveform1.WaveformColorInViewWindow = System.Drawing.Color.LightGray;
            this.waveform1.WaveformMode = AnnotationPro.Presentation.WaveformMode.Editor;
            this.waveform1.ZoomFactorX = 0.001411943F;
            // 
            // synchronizer1
            // 
            this.synchronizer1.AnnotationLayers = this.annotationLayers1;
            this.synchronizer1.AnnotationScrollBar = this.vScrollBar1;
            this.synchronizer1.AutoEditMode = false;
            this.synchronizer1.AutoSelection = false;
            this.synchronizer1.BlackAndWhite = false;
            this.synchronizer1.DataServer = this.dataServer1;
            this.synchronizer1.Magnify = false;
            this.synchronizer1.RememberOpenAudioFiles = false;
            this.synchronizer1.ScrollBar = this.hScrollBar1;
            this.synchronizer1.ShowEditBorders = false;
            this.synchronizer1.Spectrogram = this.spectrogram1;
            this.synchronizer1.UndoRedoServer = this.undoRedoServer1;
            this.synchronizer1.Waveform = this.waveform1;
            this.synchronizer1.WaveformNavigator = this.waveform2;
            // 
            // annotationLayers1
            // 
            this.annotationLayers1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.annotationLayers1.CursorPosition = 0F;
            this.annotationLayers1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.annotationLayers1.HighQuality = true;
            this.annotationLayers1.Location = new System.Drawing.Point(0, 27);
            this.annotationLayers1.Margin = new System.Windows.Forms.Padding(4);
            this.annotationLayers1.Name = "annotationLayers1";
            this.annotationLayers1.RateExceptionList = ((System.Collections.Generic.List<string>)(resources.GetObject("annotationLayers1.RateExceptionList")));
            this.annotationLayers1.RullerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.annotationLayers1.RullerBackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.annotationLayers1.RullerForeColor = System.Drawing.Color.LightGray;
            this.annotationLayers1.Size = new System.Drawing.Size(1623, 415);
            this.annotationLayers1.StartViewPosition = 0F;
            this.annotationLayers1.Synchronizer = this.synchronizer1;
            this.annotationLayers1.TabIndex = 1;
            this.annotationLayers1.VerticalOffset = 0;
            this.annotationLayers1.ZoomFactorX = 0.001411943F;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.LargeChange = 21;
            this.vScrollBar1.Location = new System.Drawing.Point(1623, 27);
            this.vScrollBar1.Maximum = 20;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 415);
            this.vScrollBar1.SmallChange = 10;
            this.vScrollBar1.TabIndex = 4;
            // 
            // dataServer1
            // 
            this.dataServer1.Annotation = this.annotation1;
            this.dataServer1.Audio = this.audio1;
            this.dataServer1.InSessionMode = false;
            this.dataServer1.LockExistingLayersInSession = false;
            this.dataServer1.Synchronizer = this.synchronizer1;
            this.dataServer1.Video = this.video1;
            // 
            // annotation1
            // 
            this.annotation1.Author = "";
            this.annotation1.DataFolder = "";
            this.annotation1.FilePath = "";
            this.annotation1.InSessionMode = false;
            this.annotation1.IsModified = false;
            this.annotation1.IsPlainXmlFormat = false;
            this.annotation1.Layers = ((AnnotationPro.Logic.LayerCollection)(resources.GetObject("annotation1.Layers")));
            this.annotation1.Loading = false;
            this.annotation1.LockExistingLayersInSession = false;
            this.annotation1.ProjectCollection = "";
            this.annotation1.ProjectCorpusOwner = "";
            this.annotation1.ProjectCorpusType = "";
            this.annotation1.ProjectDescription = "";
            this.annotation1.ProjectEnvironment = "";
            this.annotation1.ProjectLicense = "";
            this.annotation1.ProjectNoises = "";
            this.annotation1.ProjectTitle = "";
            this.annotation1.Samplerate = 44100;
            this.annotation1.SuggestedFileName = "New Annotation";
            // 
            // audio1
            // 
            this.audio1.AutoRewind = true;
            this.audio1.IsModified = false;
            this.audio1.SelectionEnd = 0F;
            this.audio1.SelectionStart = 0F;
            this.audio1.SuggestedFileName = "New Audio";
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.LargeChange = 935;
            this.hScrollBar1.Location = new System.Drawing.Point(36, 4);
            this.hScrollBar1.Maximum = 934;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(1604, 17);
            this.hScrollBar1.SmallChange = 5;
            this.hScrollBar1.TabIndex = 3;
            // 
            // spectrogram1
            // 
            this.spectrogram1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.spectrogram1.BoundariesColor = System.Drawing.SystemColors.Highlight;
            this.spectrogram1.Brightness = 0.7D;
            this.spectrogram1.Contrast = 0.24D;
            this.spectrogram1.CursorColor = System.Drawing.SystemColors.Highlight;
            this.spectrogram1.CursorPosition = 0F;
            this.spectrogram1.Data = null;
            this.spectrogram1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spectrogram1.FFTFilterWindow = AnnotationPro.Presentation.FFTFilterWindow.Hamming;
            this.spectrogram1.FFTWindowStep = 1;
            this.spectrogram1.FFTWindowWidth = 512;
            this.spectrogram1.HighQuality = false;
            this.spectrogram1.Location = new System.Drawing.Point(0, 0);
            this.spectrogram1.Margin = new System.Windows.Forms.Padding(4);
            this.spectrogram1.Name = "spectrogram1";
            this.spectrogram1.RulerForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.spectrogram1.RullerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.spectrogram1.SelectionEnd = 0F;
            this.spectrogram1.SelectionStart = 0F;
            this.spectrogram1.Size = new System.Drawing.Size(1619, 124);
            this.spectrogram1.SpectrogramColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.spectrogram1.SpectrogramHighCutFrequency = -1F;
            this.spectrogram1.StartViewPosition = 0F;
            this.spectrogram1.Synchronizer = this.synchronizer1;
            this.spectrogram1.TabIndex = 0;
            this.spectrogram1.ZoomFactorX = 0.001411943F;
            // 
            // undoRedoServer1
            // 
            this.undoRedoServer1.Enabled = true;
            this.undoRedoServer1.Synchronizer = this.synchronizer1;
            // 
            // waveform2
            // 
            this.waveform2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.waveform2.BoundariesColor = System.Drawing.SystemColors.Highlight;
            this.waveform2.CursorColor = System.Drawing.SystemColors.Highlight;
            this.waveform2.CursorPosition = 0F;
            this.waveform2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.waveform2.HighQuality = false;
            this.waveform2.Location = new System.Drawing.Point(0, 0);
            this.waveform2.Margin = new System.Windows.Forms.Padding(5);
            this.waveform2.MouseWheelEnabled = true;
            this.waveform2.Name = "waveform2";
            this.waveform2.RulerForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.waveform2.RullerBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.waveform2.RullerBackColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.waveform2.SamplesPerPixel = 3;
            this.waveform2.SelectionEnd = 0F;
            this.waveform2.SelectionStart = 0F;
            this.waveform2.Size = new System.Drawing.Size(1619, 25);
            this.waveform2.StartViewPosition = 0F;
            this.waveform2.Synchronizer = this.synchronizer1;
            this.waveform2.TabIndex = 0;
            this.waveform2.ViewWindowColorDark = System.Drawing.Color.Black;
            this.waveform2.ViewWindowColorLight = System.Drawing.Color.WhiteSmoke;
            this.waveform2.WaveformColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.waveform2.WaveformColorInViewWindow = System.Drawing.Color.White;
            this.waveform2.ZoomFactorX = 0.002447468F;
            this.waveform2.ZoomToFullWave = true;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel5.Location = new System.Drawing.Point(1619, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(21, 151);
            this.panel5.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.waveform2);
            this.splitContainer1.Panel1.Controls.Add(this.panel4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.annotationLayers1);
            this.splitContainer1.Panel2.Controls.Add(this.vScrollBar1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Size = new System.Drawing.Size(1640, 493);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(1619, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(21, 25);
            this.panel4.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.hScrollBar1);
            this.panel3.Controls.Add(this.buttonLayerList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 442);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1640, 21);
            this.panel3.TabIndex = 2;
            // 
            // buttonLayerList
            // 
            this.buttonLayerList.Appearance = System.Windows.Forms.Appearance.Button;
            this.buttonLayerList.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonLayerList.FlatAppearance.BorderSize = 0;
            this.buttonLayerList.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.buttonLayerList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLayerList.Image = global::AnnotationPro.Presentation.Properties.Resources.layers_16;
            this.buttonLayerList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLayerList.Location = new System.Drawing.Point(0, 0);
            this.buttonLayerList.Margin = new System.Windows.Forms.Padding(4);
            this.buttonLayerList.Name = "buttonLayerList";
            this.buttonLayerList.Size = new System.Drawing.Size(36, 21);
            this.buttonLayerList.TabIndex = 5;
            this.buttonLayerList.UseVisualStyleBackColor = true;
            this.buttonLayerList.Click += new System.EventHandler(this.buttonLayerList_Click);
            // 
            // splitContainerAudio
            // 
            this.splitContainerAudio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerAudio.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerAudio.Location = new System.Drawing.Point(0, 27);
            this.splitContainerAudio.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainerAudio.Name = "splitContainerAudio";
            this.splitContainerAudio.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerAudio.Panel1
            // 
            this.splitContainerAudio.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainerAudio.Panel2
            // 
            this.splitContainerAudio.Panel2.Controls.Add(this.panel2);
            this.splitContainerAudio.Size = new System.Drawing.Size(1644, 786);
            this.splitContainerAudio.SplitterDistance = 128;
            this.splitContainerAudio.SplitterWidth = 5;
            this.splitContainerAudio.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.spectrogram1);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1644, 128);
            this.panel1.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(1619, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(21, 124);
            this.panel6.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.splitContainerLayers);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1644, 653);
            this.panel2.TabIndex = 3;
            // 
            // toolStripAudio
            // 
            this.toolStripAudio.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripAudio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.buttonGoToStart,
            this.buttonPlay,
            this.toolStripSeparator33,
            this.buttonRecord,
            this.toolStripSeparator2,
            this.buttonFollowCursor,
            this.buttonAutoRewind,
            this.buttonLoopAudio,
            this.toolStripSeparator19,
            this.buttonAutoSaveOpenAudio,
            this.toolStripSeparator31,
            this.buttonZoomOut,
            this.buttonZoomIn,
            this.toolStripSeparator8,
            this.buttonZoomToSelection,
            this.buttonZoomToFullWave,
            this.toolStripSeparator11,
            this.buttonShowWaveform,
            this.buttonMagnify,
            this.toolStripSeparator15,
            this.buttonShowSpectrogram,
            this.buttonFFTParameters,
            this.toolStripSeparator24,
            this.buttonBoundaries,
            this.buttonShowEditBorders,
            this.toolStripSeparator1,
            this.buttonHighQualityAudioDisplay,
            this.buttonTakeAudioPhotoToClipboard,
            this.buttonLessAudio,
            this.buttonMoreAudio,
            this.buttonCrop});
            this.toolStripAudio.Location = new System.Drawing.Point(0, 0);
            this.toolStripAudio.Name = "toolStripAudio";
            this.toolStripAudio.Size = new System.Drawing.Size(1644, 27);
            this.toolStripAudio.TabIndex = 6;
            this.toolStripAudio.Text = "Audio";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(48, 24);
            this.toolStripLabel1.Text = "Audio";
            // 
            // buttonGoToStart
            // 
            this.buttonGoToStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonGoToStart.Image = global::AnnotationPro.Presentation.Properties.Resources.control_start_blue;
            this.buttonGoToStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonGoToStart.Name = "buttonGoToStart";
            this.buttonGoToStart.Size = new System.Drawing.Size(29, 24);
            this.buttonGoToStart.Text = "Start";
            this.buttonGoToStart.Click += new System.EventHandler(this.buttonGoToStart_Click);
            // 
            // buttonPlay
            // 
            this.buttonPlay.AutoSize = false;
            this.buttonPlay.Image = global::AnnotationPro.Presentation.Properties.Resources.control_play_blue;
            this.buttonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Size = new System.Drawing.Size(55, 22);
            this.buttonPlay.Text = "Play";
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonRecord
            // 
            this.buttonRecord.Image = global::AnnotationPro.Presentation.Properties.Resources.stop;
            this.buttonRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRecord.Name = "buttonRecord";
            this.buttonRecord.Size = new System.Drawing.Size(59, 24);
            this.buttonRecord.Text = "REC";
            this.buttonRecord.Click += new System.EventHandler(this.buttonRecord_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonFollowCursor
            // 
            this.buttonFollowCursor.CheckOnClick = true;
            this.buttonFollowCursor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonFollowCursor.Image = global::AnnotationPro.Presentation.Properties.Resources.arrow_right;
            this.buttonFollowCursor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonFollowCursor.Name = "buttonFollowCursor";
            this.buttonFollowCursor.Size = new System.Drawing.Size(29, 24);
            this.buttonFollowCursor.Text = "Follow Cursor";
            this.buttonFollowCursor.Click += new System.EventHandler(this.buttonFollowCursor_Click);
            // 
            // buttonAutoRewind
            // 
            this.buttonAutoRewind.CheckOnClick = true;
            this.buttonAutoRewind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAutoRewind.Image = global::AnnotationPro.Presentation.Properties.Resources.arrow_undo;
            this.buttonAutoRewind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAutoRewind.Name = "buttonAutoRewind";
            this.buttonAutoRewind.Size = new System.Drawing.Size(29, 24);
            this.buttonAutoRewind.Text = "Auto Rewind";
            this.buttonAutoRewind.Click += new System.EventHandler(this.buttonAutoRewind_Click);
            // 
            // buttonLoopAudio
            // 
            this.buttonLoopAudio.CheckOnClick = true;
            this.buttonLoopAudio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLoopAudio.Image = global::AnnotationPro.Presentation.Properties.Resources.arrow_rotate_clockwise;
            this.buttonLoopAudio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLoopAudio.Name = "buttonLoopAudio";
            this.buttonLoopAudio.Size = new System.Drawing.Size(29, 24);
            this.buttonLoopAudio.Text = "Loop Audio";
            this.buttonLoopAudio.Click += new System.EventHandler(this.buttonLoopAudio_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonAutoSaveOpenAudio
            // 
            this.buttonAutoSaveOpenAudio.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonAutoSaveOpenAudio.CheckOnClick = true;
            this.buttonAutoSaveOpenAudio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonAutoSaveOpenAudio.Image = global::AnnotationPro.Presentation.Properties.Resources.bullet_disk;
            this.buttonAutoSaveOpenAudio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonAutoSaveOpenAudio.Name = "buttonAutoSaveOpenAudio";
            this.buttonAutoSaveOpenAudio.Size = new System.Drawing.Size(29, 24);
            this.buttonAutoSaveOpenAudio.Text = "Remember Open Audio Files";
            this.buttonAutoSaveOpenAudio.Click += new System.EventHandler(this.buttonSaveOpenAudio_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.Image")));
            this.buttonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(57, 24);
            this.buttonZoomOut.Text = "Out";
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.Image = global::AnnotationPro.Presentation.Properties.Resources.zoom_in;
            this.buttonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Size = new System.Drawing.Size(45, 24);
            this.buttonZoomIn.Text = "In";
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonZoomToSelection
            // 
            this.buttonZoomToSelection.Image = global::AnnotationPro.Presentation.Properties.Resources.zoom;
            this.buttonZoomToSelection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonZoomToSelection.Name = "buttonZoomToSelection";
            this.buttonZoomToSelection.Size = new System.Drawing.Size(94, 24);
            this.buttonZoomToSelection.Text = "Selection";
            this.buttonZoomToSelection.Click += new System.EventHandler(this.buttonZoomToSelection_Click);
            // 
            // buttonZoomToFullWave
            // 
            this.buttonZoomToFullWave.Image = global::AnnotationPro.Presentation.Properties.Resources.zoom;
            this.buttonZoomToFullWave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonZoomToFullWave.Name = "buttonZoomToFullWave";
            this.buttonZoomToFullWave.Size = new System.Drawing.Size(56, 24);
            this.buttonZoomToFullWave.Text = "Full";
            this.buttonZoomToFullWave.Click += new System.EventHandler(this.buttonZoomToFullWave_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonShowWaveform
            // 
            this.buttonShowWaveform.Checked = true;
            this.buttonShowWaveform.CheckOnClick = true;
            this.buttonShowWaveform.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buttonShowWaveform.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonShowWaveform.Image = ((System.Drawing.Image)(resources.GetObject("buttonShowWaveform.Image")));
            this.buttonShowWaveform.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonShowWaveform.Name = "buttonShowWaveform";
            this.buttonShowWaveform.Size = new System.Drawing.Size(81, 24);
            this.buttonShowWaveform.Text = "Waveform";
            this.buttonShowWaveform.Click += new System.EventHandler(this.buttonShowWaveform_Click);
            // 
            // buttonMagnify
            // 
            this.buttonMagnify.CheckOnClick = true;
            this.buttonMagnify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonMagnify.Image = global::AnnotationPro.Presentation.Properties.Resources.magnifier;
            this.buttonMagnify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonMagnify.Name = "buttonMagnify";
            this.buttonMagnify.Size = new System.Drawing.Size(29, 24);
            this.buttonMagnify.Text = "Magnify";
            this.buttonMagnify.Click += new System.EventHandler(this.buttonMagnify_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonShowSpectrogram
            // 
            this.buttonShowSpectrogram.CheckOnClick = true;
            this.buttonShowSpectrogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonShowSpectrogram.Image = global::AnnotationPro.Presentation.Properties.Resources.ImageSpectrogram;
            this.buttonShowSpectrogram.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonShowSpectrogram.Name = "buttonShowSpectrogram";
            this.buttonShowSpectrogram.Size = new System.Drawing.Size(99, 24);
            this.buttonShowSpectrogram.Text = "Spectrogram";
            this.buttonShowSpectrogram.Click += new System.EventHandler(this.buttonShowSpectrogram_Click);
            // 
            // buttonFFTParameters
            // 
            this.buttonFFTParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.buttonFFTParameters.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFFT64,
            this.menuFFT128,
            this.menuFFT256,
            this.menuFFT512,
            this.menuFFT1024,
            this.toolStripSeparator12,
            this.menuFFTBartlett,
            this.menuFFTBartletHann,
            this.menuFFTBlackman,
            this.menuFFTGauss,
            this.menuFFTHamming,
            this.menuFFTHann,
            this.menuFFTTriangle,
            this.toolStripSeparator32,
            this.menuFreqCutFull,
            this.menuFreqCut16,
            this.menuFreqCut14,
            this.menuFreqCut12,
            this.menuFreqCut10,
            this.menuFreqCut8,
            this.menuFreqCut6,
            this.toolStripSeparator14,
            this.menuBrightnessAndContrast});
            this.buttonFFTParameters.Image = ((System.Drawing.Image)(resources.GetObject("buttonFFTParameters.Image")));
            this.buttonFFTParameters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonFFTParameters.Name = "buttonFFTParameters";
            this.buttonFFTParameters.Size = new System.Drawing.Size(133, 24);
            this.buttonFFTParameters.Text = "FFT: 256 | Hamm";
            // 
            // menuFFT64
            // 
            this.menuFFT64.Name = "menuFFT64";
            this.menuFFT64.Size = new System.Drawing.Size(289, 26);
            this.menuFFT64.Text = "64 samples";
            this.menuFFT64.Click += new System.EventHandler(this.menuFFT64_Click);
            // 
            // menuFFT128
            // 
            this.menuFFT128.Name = "menuFFT128";
            this.menuFFT128.Size = new System.Drawing.Size(289, 26);
            this.menuFFT128.Text = "128 samples";
            this.menuFFT128.Click += new System.EventHandler(this.menuFFT128_Click);
            // 
            // menuFFT256
            // 
            this.menuFFT256.Checked = true;
            this.menuFFT256.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuFFT256.Name = "menuFFT256";
            this.menuFFT256.Size = new System.Drawing.Size(289, 26);
            this.menuFFT256.Text = "256 samples (Recommended)";
            this.menuFFT256.Click += new System.EventHandler(this.menuFFT256_Click);
            // 
            // menuFFT512
            // 
            this.menuFFT512.Name = "menuFFT512";
            this.menuFFT512.Size = new System.Drawing.Size(289, 26);
            this.menuFFT512.Text = "512 samples";
            this.menuFFT512.Click += new System.EventHandler(this.menuFFT512_Click);
            // 
            // menuFFT1024
            // 
            this.menuFFT1024.Name = "menuFFT1024";
            this.menuFFT1024.Size = new System.Drawing.Size(289, 26);
            this.menuFFT1024.Text = "1024 samples";
            this.menuFFT1024.Click += new System.EventHandler(this.menuFFT1024_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(286, 6);
            // 
            // menuFFTBartlett
            // 
            this.menuFFTBartlett.Name = "menuFFTBartlett";
            this.menuFFTBartlett.Size = new System.Drawing.Size(289, 26);
            this.menuFFTBartlett.Text = "Bartlett";
            this.menuFFTBartlett.Click += new System.EventHandler(this.menuFFTBartlett_Click);
            // 
            // menuFFTBartletHann
            // 
            this.menuFFTBartletHann.Name = "menuFFTBartletHann";
            this.menuFFTBartletHann.Size = new System.Drawing.Size(289, 26);
            this.menuFFTBartletHann.Text = "Barlett-Hann";
            this.menuFFTBartletHann.Click += new System.EventHandler(this.menuFFTBartletHann_Click);
            // 
            // menuFFTBlackman
            // 
            this.menuFFTBlackman.Name = "menuFFTBlackman";
            this.menuFFTBlackman.Size = new System.Drawing.Size(289, 26);
            this.menuFFTBlackman.Text = "Blackman";
            this.menuFFTBlackman.Click += new System.EventHandler(this.menuFFTBlackman_Click);
            // 
            // menuFFTGauss
            // 
            this.menuFFTGauss.Name = "menuFFTGauss";
            this.menuFFTGauss.Size = new System.Drawing.Size(289, 26);
            this.menuFFTGauss.Text = "Gauss";
            this.menuFFTGauss.Click += new System.EventHandler(this.menuFFTGauss_Click);
            // 
            // menuFFTHamming
            // 
            this.menuFFTHamming.Checked = true;
            this.menuFFTHamming.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuFFTHamming.Name = "menuFFTHamming";
            this.menuFFTHamming.Size = new System.Drawing.Size(289, 26);
            this.menuFFTHamming.Text = "Hamming (Recommended)";
            this.menuFFTHamming.Click += new System.EventHandler(this.menuFFTHamming_Click);
            // 
            // menuFFTHann
            // 
            this.menuFFTHann.Name = "menuFFTHann";
            this.menuFFTHann.Size = new System.Drawing.Size(289, 26);
            this.menuFFTHann.Text = "Hann";
            this.menuFFTHann.Click += new System.EventHandler(this.menuFFTHann_Click);
            // 
            // menuFFTTriangle
            // 
            this.menuFFTTriangle.Name = "menuFFTTriangle";
            this.menuFFTTriangle.Size = new System.Drawing.Size(289, 26);
            this.menuFFTTriangle.Text = "Triangle";
            this.menuFFTTriangle.Click += new System.EventHandler(this.menuFFTTriangle_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            this.toolStripSeparator32.Size = new System.Drawing.Size(286, 6);
            // 
            // menuFreqCutFull
            // 
            this.menuFreqCutFull.Checked = true;
            this.menuFreqCutFull.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuFreqCutFull.Name = "menuFreqCutFull";
            this.menuFreqCutFull.Size = new System.Drawing.Size(289, 26);
            this.menuFreqCutFull.Text = "Full";
            this.menuFreqCutFull.Click += new System.EventHandler(this.menuFreqCutFull_Click);
            // 
            // menuFreqCut16
            // 
            this.menuFreqCut16.Name = "menuFreqCut16";
            this.menuFreqCut16.Size = new System.Drawing.Size(289, 26);
            this.menuFreqCut16.Text = "Cut Over 16 kHz";
            this.menuFreqCut16.Click += new System.EventHandler(this.menuFreqCut16_Click);
            // 
            // menuFreqCut14
            // 
            this.menuFreqCut14.Name = "menuFreqCut14";
            this.menuFreqCut14.Size = new System.Drawing.Size(289, 26);
            this.menuFreqCut14.Text = "Cut Over 14 kHz";
            this.menuFreqCut14.Click += new System.EventHandler(this.menuFreqCut14_Click);
            // 
            // menuFreqCut12
            // 
            this.menuFreqCut12.Name = "menuFreqCut12";
            this.menuFreqCut12.Size = new System.Drawing.Size(289, 26);
            this.menuFreqCut12.Text = "Cut Over 12 kHz";
            this.menuFreqCut12.Click += new System.EventHandler(this.menuFreqCut12_Click);
            // 
            // menuFreqCut10
            // 
            this.menuFreqCut10.Name = "menuFreqCut10";
            this.menuFreqCut10.Size = new System.Drawing.Size(289, 26);
            this.menuFreqCut10.Text = "Cut Over 10 kHz";
            this.menuFreqCut10.Click += new System.EventHandler(this.menuFreqCut10_Click);
            // 
            // menuFreqCut8
            // 
            this.menuFreqCut8.Name = "menuFreqCut8";
            this.menuFreqCut8.Size = new System.Drawing.Size(289, 26);
            this.menuFreqCut8.Text = "Cut Over 8 kHz";
            this.menuFreqCut8.Click += new System.EventHandler(this.menuFreqCut8_Click);
            // 
            // menuFreqCut6
            // 
            this.menuFreqCut6.Name = "menuFreqCut6";
            this.menuFreqCut6.Size = new System.Drawing.Size(289, 26);
            this.menuFreqCut6.Text = "Cut Over 6 kHz";
            this.menuFreqCut6.Click += new System.EventHandler(this.menuFreqCut6_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(286, 6);
            // 
            // menuBrightnessAndContrast
            // 
            this.menuBrightnessAndContrast.Name = "menuBrightnessAndContrast";
            this.menuBrightnessAndContrast.Size = new System.Drawing.Size(289, 26);
            this.menuBrightnessAndContrast.Text = "Brightness && Contrast";
            this.menuBrightnessAndContrast.Click += new System.EventHandler(this.menuBrightnessAndContrast_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonBoundaries
            // 
            this.buttonBoundaries.CheckOnClick = true;
            this.buttonBoundaries.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonBoundaries.Image = global::AnnotationPro.Presentation.Properties.Resources.timeline_marker;
            this.buttonBoundaries.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonBoundaries.Name = "buttonBoundaries";
            this.buttonBoundaries.Size = new System.Drawing.Size(29, 24);
            this.buttonBoundaries.Text = "Boundaries";
            this.buttonBoundaries.Click += new System.EventHandler(this.buttonBoundaries_Click);
            // 
            // buttonShowEditBorders
            // 
            this.buttonShowEditBorders.CheckOnClick = true;
            this.buttonShowEditBorders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonShowEditBorders.Image = global::AnnotationPro.Presentation.Properties.Resources.ImageBorderChangeWithCursor;
            this.buttonShowEditBorders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonShowEditBorders.Name = "buttonShowEditBorders";
            this.buttonShowEditBorders.Size = new System.Drawing.Size(29, 24);
            this.buttonShowEditBorders.Text = "Show Edit Borders";
            this.buttonShowEditBorders.Click += new System.EventHandler(this.buttonShowEditBorders_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // buttonHighQualityAudioDisplay
            // 
            this.buttonHighQualityAudioDisplay.CheckOnClick = true;
            this.buttonHighQualityAudioDisplay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonHighQualityAudioDisplay.Image = global::AnnotationPro.Presentation.Properties.Resources.HighQuality1;
            this.buttonHighQualityAudioDisplay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonHighQualityAudioDisplay.Name = "buttonHighQualityAudioDisplay";
            this.buttonHighQualityAudioDisplay.Size = new System.Drawing.Size(29, 24);
            this.buttonHighQualityAudioDisplay.Text = "High Quality";
            this.buttonHighQualityAudioDisplay.ToolTipText = "High Quality Audio Display";
            this.buttonHighQualityAudioDisplay.Click += new System.EventHandler(this.buttonHighQualityAudioDisplay_Click);
            // 
            // buttonTakeAudioPhotoToClipboard
            // 
            this.buttonTakeAudioPhotoToClipboard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonTakeAudioPhotoToClipboard.Image = global::AnnotationPro.Presentation.Properties.Resources.camera;
            this.buttonTakeAudioPhotoToClipboard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonTakeAudioPhotoToClipboard.Name = "buttonTakeAudioPhotoToClipboard";
            this.buttonTakeAudioPhotoToClipboard.Size = new System.Drawing.Size(29, 24);
            this.buttonTakeAudioPhotoToClipboard.Click += new System.EventHandler(this.buttonTakeAudioPhotoToClipboard_Click);
            // 
            // buttonLessAudio
            // 
            this.buttonLessAudio.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonLessAudio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonLessAudio.Image = global::AnnotationPro.Presentation.Properties.Resources.bullet_delete;
            this.buttonLessAudio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonLessAudio.Name = "buttonLessAudio";
            this.buttonLessAudio.Size = new System.Drawing.Size(29, 24);
            this.buttonLessAudio.Text = "Less Audio";
            this.buttonLessAudio.Visible = false;
            // 
            // buttonMoreAudio
            // 
            this.buttonMoreAudio.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonMoreAudio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonMoreAudio.Image = global::AnnotationPro.Presentation.Properties.Resources.bullet_add;
            this.buttonMoreAudio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonMoreAudio.Name = "buttonMoreAudio";
            this.buttonMoreAudio.Size = new System.Drawing.Size(29, 24);
            this.buttonMoreAudio.Text = "More Audio";
            this.buttonMoreAudio.Click += new System.EventHandler(this.buttonMoreAudio_Click);
            // 
            // buttonCrop
            // 
            this.buttonCrop.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.buttonCrop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonCrop.Image = global::AnnotationPro.Presentation.Properties.Resources.crop;
            this.buttonCrop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonCrop.Name = "buttonCrop";
            this.buttonCrop.Size = new System.Drawing.Size(29, 24);
            this.buttonCrop.Text = "Crop";
            this.buttonCrop.Click += new System.EventHandler(this.buttonCrop_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelStatusAudio,
            this.labelStatusDuration,
            this.buttonConvert,
            this.labelStatusAnnotation,
            this.labelStatusRate,
            this.buttonRateMenu,
            this.labelGDI,
            this.toolStripStatusLabel1,
            this.labelCopyright});
            this.statusStrip1.Location = new System.Drawing.Point(0, 813);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1829, 30);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelStatusAudio
            // 
            this.labelStatusAudio.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.labelStatusAudio.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.labelStatusAudio.Name = "labelStatusAudio";
            this.labelStatusAudio.Size = new System.Drawing.Size(239, 24);
            this.labelStatusAudio.Text = "Audio: 44100 PCM 1 channel 16bit";
            // 
            // labelStatusDuration
            // 
            this.labelStatusDuration.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.labelStatusDuration.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.labelStatusDuration.Name = "labelStatusDuration";
            this.labelStatusDuration.Size = new System.Drawing.Size(67, 24);
            this.labelStatusDuration.Text = "00:00:00";
            // 
            // buttonConvert
            // 
            this.buttonConvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonConvert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSamplerate8,
            this.menuSamplerate11,
            this.menuSamplerate16,
            this.menuSamplerate22,
            this.menuSamplerate32,
            this.menuSamplerate44,
            this.menuSamplerate48,
            this.menuSamplerate88,
            this.menuSamplerate96,
            this.toolStripSeparator27,
            this.menuBits8,
            this.menuBits16,
            this.toolStripSeparator29,
            this.menuChannelsMono,
            this.menuChannelsStereo});
            this.buttonConvert.Image = global::AnnotationPro.Presentation.Properties.Resources.Image44to16;
            this.buttonConvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonConvert.Name = "buttonConvert";
            this.buttonConvert.Size = new System.Drawing.Size(34, 28);
            this.buttonConvert.Text = "Convert Audio";
            // 
            // menuSamplerate8
            // 
            this.menuSamplerate8.Name = "menuSamplerate8";
            this.menuSamplerate8.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate8.Text = "8,000";
            this.menuSamplerate8.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuSamplerate11
            // 
            this.menuSamplerate11.Name = "menuSamplerate11";
            this.menuSamplerate11.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate11.Text = "11,025";
            this.menuSamplerate11.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuSamplerate16
            // 
            this.menuSamplerate16.Name = "menuSamplerate16";
            this.menuSamplerate16.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate16.Text = "16,000";
            this.menuSamplerate16.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuSamplerate22
            // 
            this.menuSamplerate22.Name = "menuSamplerate22";
            this.menuSamplerate22.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate22.Text = "22,050";
            this.menuSamplerate22.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuSamplerate32
            // 
            this.menuSamplerate32.Name = "menuSamplerate32";
            this.menuSamplerate32.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate32.Text = "32,000";
            this.menuSamplerate32.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuSamplerate44
            // 
            this.menuSamplerate44.Image = global::AnnotationPro.Presentation.Properties.Resources.bullet_black;
            this.menuSamplerate44.Name = "menuSamplerate44";
            this.menuSamplerate44.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate44.Text = "44,100";
            this.menuSamplerate44.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuSamplerate48
            // 
            this.menuSamplerate48.Name = "menuSamplerate48";
            this.menuSamplerate48.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate48.Text = "48,000";
            this.menuSamplerate48.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuSamplerate88
            // 
            this.menuSamplerate88.Name = "menuSamplerate88";
            this.menuSamplerate88.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate88.Text = "88,200";
            this.menuSamplerate88.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuSamplerate96
            // 
            this.menuSamplerate96.Name = "menuSamplerate96";
            this.menuSamplerate96.Size = new System.Drawing.Size(136, 26);
            this.menuSamplerate96.Text = "96,000";
            this.menuSamplerate96.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(133, 6);
            // 
            // menuBits8
            // 
            this.menuBits8.Name = "menuBits8";
            this.menuBits8.Size = new System.Drawing.Size(136, 26);
            this.menuBits8.Text = "8 bits";
            this.menuBits8.Visible = false;
            this.menuBits8.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuBits16
            // 
            this.menuBits16.Image = global::AnnotationPro.Presentation.Properties.Resources.bullet_black;
            this.menuBits16.Name = "menuBits16";
            this.menuBits16.Size = new System.Drawing.Size(136, 26);
            this.menuBits16.Text = "16 bits";
            this.menuBits16.Visible = false;
            this.menuBits16.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            this.toolStripSeparator29.Size = new System.Drawing.Size(133, 6);
            this.toolStripSeparator29.Visible = false;
            // 
            // menuChannelsMono
            // 
            this.menuChannelsMono.Name = "menuChannelsMono";
            this.menuChannelsMono.Size = new System.Drawing.Size(136, 26);
            this.menuChannelsMono.Text = "Mono";
            this.menuChannelsMono.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // menuChannelsStereo
            // 
            this.menuChannelsStereo.Image = global::AnnotationPro.Presentation.Properties.Resources.bullet_black;
            this.menuChannelsStereo.Name = "menuChannelsStereo";
            this.menuChannelsStereo.Size = new System.Drawing.Size(136, 26);
            this.menuChannelsStereo.Text = "Stereo";
            this.menuChannelsStereo.Click += new System.EventHandler(this.menuConvert_Click);
            // 
            // labelStatusAnnotation
            // 
            this.labelStatusAnnotation.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.labelStatusAnnotation.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.labelStatusAnnotation.Name = "labelStatusAnnotation";
            this.labelStatusAnnotation.Size = new System.Drawing.Size(277, 24);
            this.labelStatusAnnotation.Text = "Annotation: 232 (12) segments, Comp: 5";
            // 
            // labelStatusRate
            // 
            this.labelStatusRate.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.labelStatusRate.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.labelStatusRate.Name = "labelStatusRate";
            this.labelStatusRate.Size = new System.Drawing.Size(119, 24);
            this.labelStatusRate.Text = "Rate: 0 (0) seg/s";
            this.labelStatusRate.ToolTipText = "Rate netto (gross) in segments on second";
            // 
            // buttonRateMenu
            // 
            this.buttonRateMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonRateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRateExceptionList});
            this.buttonRateMenu.Image = global::AnnotationPro.Presentation.Properties.Resources.ImageRateMenu;
            this.buttonRateMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.buttonRateMenu.Name = "buttonRateMenu";
            this.buttonRateMenu.Size = new System.Drawing.Size(34, 28);
            this.buttonRateMenu.Text = "Rate Menu";
            // 
            // menuRateExceptionList
            // 
            this.menuRateExceptionList.Image = global::AnnotationPro.Presentation.Properties.Resources.ImageRateExceptions;
            this.menuRateExceptionList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuRateExceptionList.Name = "menuRateExceptionList";
            this.menuRateExceptionList.Size = new System.Drawing.Size(192, 26);
            this.menuRateExceptionList.Text = "Exception List...";
            this.menuRateExceptionList.Click += new System.EventHandler(this.menuRateExceptionList_Click);
            // 
            // labelGDI
            // 
            this.labelGDI.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.labelGDI.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.labelGDI.Name = "labelGDI";
            this.labelGDI.Size = new System.Drawing.Size(53, 24);
            this.labelGDI.Text = "GDI: 0";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(846, 24);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // labelCopyright
            // 
            this.labelCopyright.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.labelCopyright.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.labelCopyright.IsLink = true;
            this.labelCopyright.LinkColor = System.Drawing.SystemColors.ControlDark;
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(140, 24);
            this.labelCopyright.Text = "©  Jordan Sample";
            this.labelCopyright.Click += new System.EventHandler(this.labelCopyright_Click);
            // 
            // splitLayerListEditor
            // 
            this.splitLayerListEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitLayerListEditor.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitLayerListEditor.Location = new System.Drawing.Point(0, 0);
            this.splitLayerListEditor.Margin = new System.Windows.Forms.Padding(4);
            this.splitLayerListEditor.Name = "splitLayerListEditor";
            // 
            // splitLayerListEditor.Panel1
            // 
            this.splitLayerListEditor.Panel1.Controls.Add(this.layerList1);
            // 
            // splitLayerListEditor.Panel2
            // 
            this.splitLayerListEditor.Panel2.Controls.Add(this.splitContainerAudio);
            this.splitLayerListEditor.Panel2.Controls.Add(this.toolStripAudio);
            this.splitLayerListEditor.Size = new System.Drawing.Size(1829, 813);
            this.splitLayerListEditor.SplitterDistance = 180;
            this.splitLayerListEditor.SplitterWidth = 5;
            this.splitLayerListEditor.TabIndex = 8;
            // 
            // layerList1
            // 
            this.layerList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerList1.Location = new System.Drawing.Point(0, 0);
            this.layerList1.Margin = new System.Windows.Forms.Padding(5);
            this.layerList1.Name = "layerList1";
            this.layerList1.Size = new System.Drawing.Size(180, 813);
            this.layerList1.Synchronizer = this.synchronizer1;
            this.layerList1.TabIndex = 4;
            // 
            // timerGDI
            // 
            this.timerGDI.Enabled = true;
            this.timerGDI.Interval = 1000;
            this.timerGDI.Tick += new System.EventHandler(this.timerGDI_Tick);
            // 
            // AnnotationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitLayerListEditor);
            this.Controls.Add(this.statusStrip1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AnnotationEditor";
            this.Size = new System.Drawing.Size(1829, 843);
            this.Load += new System.EventHandler(this.AnnotationEditor_Load);
            this.Resize += new System.EventHandler(this.AnnotationEditor_Resize);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.splitContainerLayers.Panel1.ResumeLayout(false);
            this.splitContainerLayers.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerLayers)).EndInit();
            this.splitContainerLayers.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.splitContainerAudio.Panel1.ResumeLayout(false);
            this.splitContainerAudio.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerAudio)).EndInit();
            this.splitContainerAudio.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.toolStripAudio.ResumeLayout(false);
            this.toolStripAudio.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitLayerListEditor.Panel1.ResumeLayout(false);
            this.splitLayerListEditor.Panel2.ResumeLayout(false);
            this.splitLayerListEditor.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitLayerListEditor)).EndInit();
            this.splitLayerListEditor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
