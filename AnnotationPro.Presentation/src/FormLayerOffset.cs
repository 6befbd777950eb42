/*
 * Previews and applies a time shift to the segments of the selected annotation layer. LoadData
 * saves each segment's start in its Tag and the layer's lock state in WasLocked, then locks the
 * layer. Moving the track bar sets each start to its Tag plus the offset. ApplyOffset keeps the
 * shifted starts, while ResetOffset puts the saved starts back; both clear the Tags and restore
 * the lock state.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using AnnotationPro.Logic;
using static AnnotationPro.Shared.EventHandlers;

namespace AnnotationPro.Presentation
{
    public partial class FormLayerOffset : Form
    {
        /// <summary>
        /// Layer being previewed; when it is null, the segment work in each method is skipped.
        /// </summary>
        LayerObject layer;

        public Synchronizer Synchronizer
        {
            get => synchronizer;
            // The old synchronizer is unsubscribed first, so selection events come from only one
            // synchronizer and the handler is not attached twice.
            set
            {
                if (synchronizer != null)
                {
                    synchronizer.AnnotationSelectionChanged -= Synchronizer_AnnotationSelectionChanged;
                }

                synchronizer = value;
                if (synchronizer != null)
                {
                    synchronizer.AnnotationSelectionChanged += Synchronizer_AnnotationSelectionChanged;
                }
            }
        }
        Synchronizer synchronizer;

        public bool OffsetModified
        {
            get => offsetModified;
            // Apply and Copy Offset are enabled only while the track bar has moved since the last
            // load, apply or reset.
            set
            {
                offsetModified = value;
                buttonApply.Enabled = value;
                buttonCopyOffset.Enabled = value;
            }
        }
        bool offsetModified;

        public FormLayerOffset()
        {
            InitializeComponent();
        }

        private void Synchronizer_AnnotationSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!Visible)
            {
                return;
            }

            Trace.TraceInformation("LayerOffset: Selection Changed");

            // Only a switch to a different layer matters: the old layer's starts and lock state
            // are restored first, so a previewed shift never stays on a layer that is no longer
            // shown.
            if (layer != Synchronizer.AnnotationLayers.SelectedLayer) // if layer has changed
            {
                if (layer != null)
                {
                    ResetOffset(layer);
                }
                else
                {
                    Trace.TraceInformation("LayerOffset: Layer null");
                }

                layer = Synchronizer.AnnotationLayers.SelectedLayer;

                if (layer == null)
                {
                    Trace.TraceInformation("LayerOffset: Layer not selected (null)");
                }
                else
                {
                    Trace.TraceInformation("LayerOffset: Layer changed to " + layer.Name);
                }

                LoadData();
            }

        }

        private void ResetOffset(LayerObject layer)
        {
            if (layer != null)
            {
                // borrow the segment start in samples from tags and restore it to its original value
                foreach (SegmentObject segment in layer.Segments)
                {
                    if (segment.Tag != null)
                    {
                        // Clearing the Tag means later track bar moves leave this segment where it
                        // was restored.
                        segment.Start = (float)segment.Tag;
                        segment.Tag = null;
                    }
                }

                layer.IsLocked = WasLocked;
                WasLocked = false;
            }

            // Setting 0 raises trackBarOffset_ValueChanged, which sets OffsetModified to true, so
            // it must be cleared afterwards; the Tags are already null, so that event moves no
            // segment.
            trackBarOffset.Value = 0;
            OffsetModified = false;
        }

        private void ApplyOffset()
        {
            if (layer == null)
            {
                return;
            }

            // For example, a track bar value of 1500 is 1.5 s, which is 66150 samples at a sample
            // rate of 44100.
            float offset = GetOffsetInSamples();

            SegmentCollection segmentsToRemove = new SegmentCollection();

            // borrow the segment start in samples from tags and restore it to its original value
            foreach (SegmentObject segment in layer.Segments)
            {
                if (segment.Tag != null)
                {
                    // remove if outside of audio
                    if ((float)segment.Tag + offset < 0 || (float)segment.Tag + offset + segment.Duration > Synchronizer.DataServer.Audio.SamplesCount)
                    {
                        segmentsToRemove.Add(segment);
                    }

                    // The Tag is cleared before the track bar is reset, so the reset does not move
                    // segments back; Start already holds the shifted value.
                    segment.Tag = null;
                }
            }

            // remove
            layer.Segments.RemoveAll(s => segmentsToRemove.Contains(s));

            Synchronizer.DataServer.Annotation.IsModified = true;

            trackBarOffset.Value = 0;

            layer.IsLocked = WasLocked;
            WasLocked = false;

            LoadData();
        }

        bool WasLocked { get; set; }

        private void LoadData()
        {
            // While the dialog is hidden or has no layer, no Tags are saved, so track bar moves
            // leave the segments unchanged.
            if (DesignMode || layer == null || !Visible)
            {
                Trace.TraceInformation("LayerOffset: LoadData ignored");
                return;
            }

            WasLocked = layer.IsLocked;
            RememberSegmentLocationsInTags(layer);
            OffsetModified = false;
            layer.IsLocked = true;

            Text = "Change offset for " + layer.Name;

            Trace.TraceInformation("LayerOffset: Layer loaded and segments saved in tags");
        }

        private void RememberSegmentLocationsInTags(LayerObject layer)
        {
            foreach (SegmentObject segment in layer.Segments)
            {
                segment.Tag = segment.Start;
            }
        }

        private void FormLayerOffset_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled and the dialog hidden instead, so the same instance can be
            // shown again after the preview is undone.
            e.Cancel = true;
            ResetOffset(layer);
            Hide();
        }
        private void trackBarOffset_ValueChanged(object sender, EventArgs e)
        {
            // Track bar units are milliseconds, so the range -10000 to 10000 covers ±10 s and a
            // value of 250 shows as 0.250 s.
            double offset = trackBarOffset.Value / 1000.0;
            groupBoxOffset.Text = "Offset: " + offset.ToString("F3") + " s";

            UpdateSegmentsOffset(layer);
            Trace.TraceInformation("LayerOffset: Offset " + offset.ToString("F3"));

            OffsetModified = true;
        }

        private double GetOffsetInSeconds()
        {
            return (double)trackBarOffset.Value / 1000.0;
        }
        private float GetOffsetInSamples()
        {
            return (float)(GetOffsetInSeconds() * Synchronizer.DataServer.Audio.Samplerate);
        }

        private void UpdateSegmentsOffset(LayerObject layer)
        {
            if (layer == null)
            {
                return;
            }


            foreach (SegmentObject segment in layer.Segments)
            {
                double offsetSeconds = GetOffsetInSeconds();
                float offsetSamples = GetOffsetInSamples();

                // A Tag that cannot be cast to float is logged and skipped, so the other segments
                // still move.
                try
                {
                    if (segment.Tag != null)
                    {
                        // Each start is computed from the saved original rather than the current
                        // start, so repeated moves do not add up.
                        segment.Start = (float)segment.Tag + offsetSamples;
                    }

                }
                catch (Exception)
                {
                    Trace.TraceInformation(string.Format("LayerOffset: Update offset error - Tag: {0} Value: {1} Samples: {2}",
                        segment.Tag, offsetSeconds, offsetSamples));
                }
            }

            Synchronizer.AnnotationLayers.Refresh();
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            ApplyOffset();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ResetOffset(layer);
            Hide();
        }

        private void buttonCopyOffset_Click(object sender, EventArgs e)
        {
            // The label shows "Copied" until timerCopy fires after 2000 ms and hides it again.
            Clipboard.SetText((trackBarOffset.Value / 1000.0).ToString());

            labelCopied.Visible = true;
            timerCopy.Enabled = true;
        }

        private void FormLayerOffset_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Trace.TraceInformation("LayerOffset: Shown window");
                layer = Synchronizer.AnnotationLayers.SelectedLayer;
                LoadData();
            }
        }

        private void timerCopy_Tick(object sender, EventArgs e)
        {
            timerCopy.Enabled = false;
            labelCopied.Visible = false;
        }
    }
}
