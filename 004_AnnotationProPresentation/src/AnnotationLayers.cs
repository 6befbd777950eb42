using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    public partial class AnnotationLayers : UserControl
    {
        public AnnotationLayers()
        {
        }

        public event SegmentModifiedHandler SegmentModified;

        public Synchronizer Synchronizer { get; set; }

        public Color BackgroundColor { get; set; }
        public Color RullerBackColor { get; set; }
        public Color RullerBackColorInactive { get; set; }
        public Color RullerForeColor { get; set; }

        public float CursorPosition { get; set; }
        public float StartViewPosition { get; set; }
        public float ZoomFactorX { get; set; }
        public int VerticalOffset { get; set; }
        public bool HighQuality { get; set; }

        /// <summary>
        /// Labels left out of the segment rate.
        /// </summary>
        public List<string> RateExceptionList { get; set; }

        public LayerObject SelectedLayer => throw new NotImplementedException();
        public LayerCollection SelectedLayers => throw new NotImplementedException();
        public SegmentObject SelectedSegment => throw new NotImplementedException();
        public SegmentCollection SelectedSegments => throw new NotImplementedException();
        public LayerCollection VisibleLayers => throw new NotImplementedException();

        public LayerObject AddNewLayer()
        {
            throw new NotImplementedException();
        }

        public LayerObject AddNewLayer(LayerObject layer)
        {
            throw new NotImplementedException();
        }

        public LayerObject AddNewLayer(CoordinateControlStyle style)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Inserts a segment at the audio selection on the selected layer.
        /// </summary>
        public void AddNewSegment(CoordinateControlStyle style)
        {
            throw new NotImplementedException();
        }

        public void ShowSelectedSegments(bool selectAudio, bool zoom, bool allSegments)
        {
            throw new NotImplementedException();
        }

        public void SelectNearestVisibleSegment(float timePoint, LayerObject layer)
        {
            throw new NotImplementedException();
        }

        public void SpaceSegmentsEqually()
        {
            throw new NotImplementedException();
        }

        public void SplitSegment()
        {
            throw new NotImplementedException();
        }

        public void ConsolidateSegments()
        {
            throw new NotImplementedException();
        }

        public void AutoResizeSegments()
        {
            throw new NotImplementedException();
        }

        public void AutoAlign()
        {
            throw new NotImplementedException();
        }

        public void Delete()
        {
            throw new NotImplementedException();
        }

        public void DuplicateLayer()
        {
            throw new NotImplementedException();
        }

        public void SelectAllSegmentsOnLayer()
        {
            throw new NotImplementedException();
        }

        public void Crop(float start, float end)
        {
            throw new NotImplementedException();
        }

        public string GetSegmentsStatus()
        {
            throw new NotImplementedException();
        }

        public double GetSegmentRateNetto()
        {
            throw new NotImplementedException();
        }

        public double GetSegmentRateGross()
        {
            throw new NotImplementedException();
        }

        public void Segmentate(SegmentationModuleObject module, bool inputIsSelectedSegments, SegmentationMode mode, IProgress<SegmentateProgressModel> progress, CancellationToken cancellationToken)
        {
            throw new NotImplementedException();
        }

        public void FillGaps(string label, bool onlySelectedSegments)
        {
            throw new NotImplementedException();
        }
    }
}
