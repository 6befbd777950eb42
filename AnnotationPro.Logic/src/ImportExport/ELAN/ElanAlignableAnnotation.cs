/*
 * Holds one time-aligned ELAN annotation, with Start and End already in samples.
 */
namespace AnnotationPro.Logic.ImportExport.ELAN {
	internal class ElanAlignableAnnotation {
		public string Id { get; set; }
		public string TimeSlotRef1 { get; set; }
		public string TimeSlotRef2 { get; set; }
		public string AnnotationValue { get; set; }

		public float Start { get; set; }
		public float End { get; set; }

		/// <summary>
		/// Duration is End minus Start: start 44100 and end 66150 give a 22050-sample segment.
		/// </summary>
		internal SegmentObject ToSegment() {
			return new SegmentObject(this.Start, this.End - this.Start, this.AnnotationValue);
		}
	}
}
