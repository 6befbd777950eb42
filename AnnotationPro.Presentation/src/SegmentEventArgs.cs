using System;
using AnnotationPro.Logic;

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// The segment that was edited, its layer and the annotation file it belongs to.
    /// </summary>
    public class SegmentEventArgs : EventArgs
    {
        public SegmentObject Segment { get; set; }

        public LayerObject Layer { get; set; }

        public string FileName { get; set; }
    }
}
