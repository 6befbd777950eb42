/*
 * Five segmentation output choices: Insert, Layer, Overwrite, NewLayer and SelectedLayer.
 */
namespace AnnotationPro.Logic;

public enum SegmentationOutput
{
	Insert,
	Layer,
	Overwrite,
	NewLayer,
	SelectedLayer
}
