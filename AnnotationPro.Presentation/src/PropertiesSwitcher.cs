using System.ComponentModel;
using System.Windows.Forms;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Brings the properties tab that fits the editor's selection to the front: the Segment tab
    /// when a segment is selected, else the Layer tab when a layer is. It switches only between
    /// those two, so a page the user opened himself (audio files, project, segment list) stays.
    /// </summary>
    public partial class PropertiesSwitcher : Component
    {
        private AnnotationEditor annotationEditor;

        public PropertiesSwitcher()
        {
            InitializeComponent();
        }

        public PropertiesSwitcher(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        [DefaultValue(null)]
        public AnnotationEditor AnnotationEditor
        {
            get { return annotationEditor; }
            set
            {
                annotationEditor = value;
                if (annotationEditor == null)
                    return;
                annotationEditor.SelectionChanged += (sender, e) => ShowSelectionPage();
            }
        }

        /// <summary>
        /// Not needed: the selection is read through AnnotationEditor.
        /// </summary>
        [DefaultValue(null)]
        public DataServer DataServer { get; set; }

        [DefaultValue(null)]
        public TabControl PropertiesTabControl { get; set; }

        [DefaultValue(null)]
        public TabPage LayerTabPage { get; set; }

        [DefaultValue(null)]
        public TabPage SegmentTabPage { get; set; }

        [DefaultValue(null)]
        public TabPage AudioFilesTabPage { get; set; }

        [DefaultValue(null)]
        public TabPage ProjectTabPage { get; set; }

        [DefaultValue(null)]
        public TabPage SegmentListTabPage { get; set; }

        private void ShowSelectionPage()
        {
            if (PropertiesTabControl == null)
                return;
            TabPage current = PropertiesTabControl.SelectedTab;
            if (current == AudioFilesTabPage || current == ProjectTabPage || current == SegmentListTabPage)
                return;

            // Mono moves the focus to the tab control when its tab changes; the layers keep it.
            bool layersFocused = annotationEditor.AnnotationLayers.Focused;
            if (annotationEditor.SelectedSegment != null)
                PropertiesTabControl.SelectedTab = SegmentTabPage;
            else if (annotationEditor.SelectedLayer != null)
                PropertiesTabControl.SelectedTab = LayerTabPage;
            if (layersFocused)
                annotationEditor.AnnotationLayers.Focus();
        }
    }
}
