namespace AnnotationPro.Logic.ImportExport {
	/// <summary>
	/// Importers take a sample rate so times in the file can be turned into sample positions.
	/// </summary>
	public abstract class ReaderBase {
		protected string filePath;
		protected int samplerate= 44100;

		public ReaderBase(string filePath, int samplerate) {
			this.filePath = filePath;
			this.samplerate = samplerate;
		}

		/// <summary>
		/// Returns layers.
		/// </summary>
		/// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception> 
		/// <exception cref="T:System.FormatException">The file is not of required format.</exception> 
		/// <returns>Annotation.Layers.</returns>
		public abstract LayerCollection Read();
	}
}
