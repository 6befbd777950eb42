namespace AnnotationPro.Logic.ImportExport {
	/// <summary>
	/// Exporters get the target path and the whole annotation, including its sample rate.
	/// </summary>
	public abstract class WriterBase {
		protected Annotation annotation;
		protected string filePath;
		
		public WriterBase(string filePath, Annotation annotation) {
			this.filePath = filePath;
			this.annotation = annotation;
		}

		/// <summary>
		/// Writes the annotation to the file.
		/// </summary>
		public abstract void Write();
	}
}
