/*
 * A plain status record for a segmentation run: progress counts and a message, an error flag with
 * its text, and an output flag with its text.
 */
namespace AnnotationPro.Logic
{
    public class SegmentateProgressModel
    {
        public bool IsProgress { get; set; }
        public int CurrentSegment { get; set; }
        public int TotalSegments { get; set; }
        public string Message { get; set; }
        public bool IsError { get; set; }
        public string Error { get; set; }
        public bool IsOutput { get; set; }
        public string Output { get; set; }
    }
}
