/*
 * Holds an ELAN reference annotation, which takes its timing from the annotation named in
 * AnnotationRef.
 */
namespace AnnotationPro.Logic.ImportExport.ELAN {
	internal class ElanRefAnnotation {
		public string Id { get; set; }
		public string AnnotationRef { get; set; }
		public string AnnotationValue { get; set; }
	}
}
