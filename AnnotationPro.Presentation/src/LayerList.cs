/*
 * Keeps a list box in step with the layers of the annotation behind the Synchronizer and turns a
 * pick in that list into a layer selection. Setting Synchronizer hooks three of its events, and
 * each one rebuilds the list through LoadLayers. A pick clears the annotation's selection, selects
 * the layer, announces the change with the control as sender and redraws the layers. The loading
 * flag and the sender check keep the two paths from feeding each other.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AnnotationPro.Logic;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Lists the layers of the Synchronizer's annotation, the selected one highlighted; picking a
    /// layer selects it alone, as moving between layers in the editor does.
    /// </summary>
    public partial class LayerList : UserControl
    {
        private Synchronizer synchronizer;
        // Set while the list is filled, so that its own selection changes select nothing.
        private bool loading;

        public LayerList()
        {
            InitializeComponent();
        }

        [DefaultValue(null), Category("Annotation"), Description("Reference to audio synchronization server.")]
        public Synchronizer Synchronizer
        {
            get { return synchronizer; }
            set
            {
                synchronizer = value;
                if (synchronizer != null)
                {
                    synchronizer.AnnotationChanged += (sender, e) => LoadLayers();
                    synchronizer.AnnotationModified += (sender, e) => LoadLayers();
                    synchronizer.AnnotationSelectionChanged += (sender, e) =>
                    {
                        // The list raised this change itself and already shows it, so it is not
                        // rebuilt.
                        if (sender != this)
                            LoadLayers();
                    };
                }
            }
        }

        private Annotation Annotation
        {
            // Null when no synchronizer, data server or annotation is set; LoadLayers then leaves
            // the list empty.
            get { return synchronizer?.DataServer?.Annotation; }
        }

        private void LoadLayers()
        {
            loading = true;
            listBoxLayers.BeginUpdate();
            listBoxLayers.Items.Clear();
            if (Annotation != null)
            {
                foreach (LayerObject layer in Annotation.Layers)
                {
                    listBoxLayers.Items.Add(layer);
                    if (layer.IsSelected)
                        listBoxLayers.SelectedItem = layer;
                }
            }
            listBoxLayers.EndUpdate();
            loading = false;
        }

        private void listBoxLayers_SelectedIndexChanged(object sender, EventArgs e)
        {
            LayerObject layer = listBoxLayers.SelectedItem as LayerObject;
            if (loading || layer == null || Annotation == null)
                return;

            // Every selection is cleared first, so the picked layer ends up the only one selected.
            Annotation.ClearSelection(true, true);
            layer.IsSelected = true;
            Annotation.SendSelectionChanged(this, new SelectionChangedEventArgs(false));
            synchronizer.AnnotationLayers?.Invalidate();
        }
    }
}
