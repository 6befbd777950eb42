/*
 * Names two transcription kinds, Sampa and Segmentation, as enumeration values.
 */
namespace AnnotationPro.Linguistics
{
    public enum TranscriptionType
    {
        Sampa,
        Segmentation
    }
}
