using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The Layer tab: the selected layer's own properties, editable. An edit marks the annotation
    /// modified, which redraws the layers and keeps an undo step.
    /// </summary>
    public partial class LayerProperties : UserControl
    {
        private AnnotationEditor annotationEditor;
        private bool editing;

        public LayerProperties()
        {
            InitializeComponent();
        }

        public AnnotationEditor AnnotationEditor
        {
            get { return annotationEditor; }
            set
            {
                annotationEditor = value;
                if (annotationEditor == null)
                    return;
                annotationEditor.SelectionChanged += (sender, e) => ShowSelectedLayer();
                annotationEditor.AnnotationChanged += (sender, e) => ShowSelectedLayer();
                annotationEditor.AnnotationModified += (sender, e) => ShowSelectedLayer();
            }
        }

        private void ShowSelectedLayer()
        {
            if (editing)
                return;
            LayerObject layer = annotationEditor.SelectedLayer;
            // Set anew each time: the grid's Refresh would show every property of the layer.
            propertyGrid.SelectedObject = layer == null ? null : new PropertySubset(layer,
                "Name", "ForeColor", "BackColor", "Height", "FontSize", "IsLocked", "IsClosed",
                "ShowBoundaries", "ShowOnSpectrogram", "ShowAsChart", "ChartMinimum", "ChartMaximum",
                "IncludeInFrequency", "Parameter1Name", "Parameter2Name", "Parameter3Name",
                "CoordinateControlStyle", "VideoPlayerIndex");
        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            editing = true;
            annotationEditor.Synchronizer.DataServer.Annotation.IsModified = true;
            editing = false;
        }
    }
}
