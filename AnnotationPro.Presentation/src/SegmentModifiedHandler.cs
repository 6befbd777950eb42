

/*
 * Defines the delegate type for handlers that receive a sender object and SegmentEventArgs.
 */
namespace AnnotationPro.Presentation
{
    public delegate void SegmentModifiedHandler(object sender, SegmentEventArgs e);
}
