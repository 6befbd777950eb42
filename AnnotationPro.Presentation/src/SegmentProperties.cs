using System;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The Segment tab: the selected segment's label in textBoxLabel (found by name for Ctrl+A),
    /// its times, and its parameters and the rest in a grid; times are in samples, as the model
    /// keeps them. Every edit marks the annotation modified, which redraws the layers and keeps an
    /// undo step.
    /// </summary>
    public partial class SegmentProperties : UserControl
    {
        private AnnotationEditor annotationEditor;
        private SegmentObject segment;
        private bool showing;
        private bool editing;

        public SegmentProperties()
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
                annotationEditor.SelectionChanged += (sender, e) => ShowSelectedSegment();
                annotationEditor.AnnotationChanged += (sender, e) => ShowSelectedSegment();
                annotationEditor.AnnotationModified += (sender, e) => ShowSelectedSegment();
            }
        }

        private void ShowSelectedSegment()
        {
            if (editing)
                return;
            showing = true;
            segment = annotationEditor.SelectedSegment;
            // Set anew each time: the grid's Refresh would show every property of the segment.
            propertyGrid.SelectedObject = segment == null ? null : new PropertySubset(segment,
                "Start", "End", "Duration", "Feature", "Language", "Name", "Group",
                "Parameter1", "Parameter2", "Parameter3", "Marker", "IsMarker",
                "ForeColor", "BackColor", "BorderColor");

            textBoxLabel.Enabled = segment != null;
            if (segment == null)
            {
                textBoxLabel.Text = string.Empty;
                labelTimes.Text = string.Empty;
            }
            else
            {
                if (textBoxLabel.Text != segment.Label)
                    textBoxLabel.Text = segment.Label;
                ShowTimes();
            }
            showing = false;
        }

        private void ShowTimes()
        {
            Synchronizer synchronizer = annotationEditor.Synchronizer;
            labelTimes.Text = synchronizer.SamplesToTimeString((int)segment.Start) + " - " +
                synchronizer.SamplesToTimeString((int)segment.End) + " (" +
                synchronizer.SamplesToTimeString((int)segment.Duration) + ")";
        }

        private void textBoxLabel_TextChanged(object sender, EventArgs e)
        {
            if (showing || segment == null)
                return;
            segment.Label = textBoxLabel.Text;
            annotationEditor.Synchronizer.DataServer.Annotation.IsModified = true;
        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            editing = true;
            annotationEditor.Synchronizer.DataServer.Annotation.IsModified = true;
            editing = false;
            ShowTimes();
        }
    }
}
