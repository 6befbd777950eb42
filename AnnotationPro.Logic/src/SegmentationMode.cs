/*
 * Lists segmentation units: phrases, words, syllables, phonemes and other.
 */
namespace AnnotationPro.Logic;

public enum SegmentationMode
{
	Phrases,
	Words,
	Syllables,
	Phonemes,
	Other
}
