/*
 * Lists the segments of the editor's selected layer, one row each with start, end and label, and
 * sends a row pick back as a segment selection. Setting AnnotationEditor hooks selection,
 * annotation and modification events, and each one rebuilds the whole list through ShowSegments. A
 * pick clears the segment selection, selects the row's segment, announces the change and redraws
 * the layers. The showing flag keeps the selection changes made while rebuilding from being taken
 * as picks.
 */
using System;
using System.Windows.Forms;
using AnnotationPro.Logic;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The Segment List tab: the segments of the selected layer with their times and labels;
    /// picking one selects that segment in the editor.
    /// </summary>
    public partial class SegmentList : UserControl
    {
        private AnnotationEditor annotationEditor;
        private bool showing;

        public SegmentList()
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
                annotationEditor.SelectionChanged += (sender, e) => ShowSegments();
                annotationEditor.AnnotationChanged += (sender, e) => ShowSegments();
                annotationEditor.AnnotationModified += (sender, e) => ShowSegments();
            }
        }

        private void ShowSegments()
        {
            showing = true;
            listViewSegments.BeginUpdate();
            listViewSegments.Items.Clear();
            LayerObject layer = annotationEditor.SelectedLayer;
            if (layer != null)
            {
                Synchronizer synchronizer = annotationEditor.Synchronizer;
                foreach (SegmentObject segment in layer.Segments)
                {
                    // Segment times are sample counts, cast to int and formatted by the
                    // synchronizer. The row's Tag keeps the segment for the pick handler.
                    ListViewItem item = listViewSegments.Items.Add(synchronizer.SamplesToTimeString((int)segment.Start));
                    item.SubItems.Add(synchronizer.SamplesToTimeString((int)segment.End));
                    item.SubItems.Add(segment.Label);
                    item.Tag = segment;
                    item.Selected = segment.IsSelected;
                }
            }
            listViewSegments.EndUpdate();
            showing = false;
        }

        private void listViewSegments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. An empty selection, as when a
            // row is deselected, changes nothing.
            if (showing || listViewSegments.SelectedItems.Count == 0)
                return;
            SegmentObject segment = (SegmentObject)listViewSegments.SelectedItems[0].Tag;
            Annotation annotation = annotationEditor.Synchronizer.DataServer.Annotation;
            annotation.ClearSelection(false, true);
            segment.IsSelected = true;
            // Told as the layers tell a selection, so the editor and the other panels follow it.
            annotation.SendSelectionChanged(this, new SelectionChangedEventArgs());
            annotationEditor.RefreshLayers(false);
        }
    }
}
