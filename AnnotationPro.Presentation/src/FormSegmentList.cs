using System;
using System.Windows.Forms;
using AnnotationPro.Logic;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    public partial class FormSegmentList : Form
    {
        AnnotationEditor annotationEditor;

        public FormSegmentList()
        {
            InitializeComponent();
        }

        public AnnotationEditor AnnotationEditor
        {
            get { return annotationEditor; }
            set
            {
                annotationEditor = value;
                // The list follows the annotation: a new annotation or any edit reloads it.
                annotationEditor.AnnotationChanged += (s, e) => LoadSegments();
                annotationEditor.AnnotationModified += (s, e) => LoadSegments();
            }
        }

        /// <summary>
        /// Lists every segment of every layer, in layer order, with its times. Nothing is done
        /// while the form is hidden; showing it loads the list again.
        /// </summary>
        void LoadSegments()
        {
            if (!Visible)
                return;

            Annotation annotation = annotationEditor.Synchronizer.DataServer.Annotation;
            Synchronizer synchronizer = annotationEditor.Synchronizer;

            listViewSegments.BeginUpdate();
            listViewSegments.Items.Clear();
            foreach (LayerObject layer in annotation.Layers)
            {
                foreach (SegmentObject segment in layer.Segments)
                {
                    ListViewItem item = new ListViewItem(new string[] { layer.Name, segment.Label, synchronizer.SamplesToTimeString((int)segment.Start), synchronizer.SamplesToTimeString((int)segment.End) });
                    item.Tag = segment;
                    listViewSegments.Items.Add(item);
                }
            }
            listViewSegments.EndUpdate();
        }

        private void listViewSegments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewSegments.SelectedItems.Count == 0)
                return;

            // The picked segment becomes the only selected one, on its selected layer, as a find
            // leaves it; the editor then follows the selection.
            SegmentObject segment = (SegmentObject)listViewSegments.SelectedItems[0].Tag;
            Annotation annotation = annotationEditor.Synchronizer.DataServer.Annotation;
            annotation.ClearSelection();
            segment.IsSelected = true;
            LayerObject layer = annotation.Layers.FindById(segment.IdLayer);
            if (layer != null)
                layer.IsSelected = true;

            annotation.SendSelectionChanged(this, new SelectionChangedEventArgs());
        }

        private void FormSegmentList_VisibleChanged(object sender, EventArgs e)
        {
            LoadSegments();
        }

        private void FormSegmentList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The editor keeps one instance and shows it again, so closing only hides it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
