

namespace AnnotationPro.Presentation
{
    /// <summary>
    /// Stored as an int in LayerObject.CoordinateControlStyle.
    /// </summary>
    public enum CoordinateControlStyle
    {
        SegmentsDuration = 0,
        ActivePassiveNegativePositive = 1
    }
}
