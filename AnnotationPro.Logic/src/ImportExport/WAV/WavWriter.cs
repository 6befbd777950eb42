/*
 * Renders one layer with numeric labels as a 16-bit mono WAV at the annotation's sample rate. All
 * labels are scaled into the range -1 to 1, and each segment holds its scaled value for Duration
 * samples.
 */
using System.Linq;
using NAudio.Wave;

namespace AnnotationPro.Logic.ImportExport.WAV {
	public class WavWriter : WriterBase {
		private readonly LayerObject layer;

		public WavWriter(string filePath, Annotation annotation, LayerObject layer) : base(filePath, annotation) {
			this.layer = layer;
		}

		public override void Write() {
			// Every label must parse as a float, or Parse throws. An empty layer makes Max throw.
			var max = this.layer.Segments.Max(s => float.Parse(s.Label));
			var min = this.layer.Segments.Min(s => float.Parse(s.Label));
			var range = max - min;

			using (var writer = new WaveFileWriter(this.filePath, new WaveFormat(this.annotation.Samplerate, 16, 1))) {
				foreach (var segment in this.layer.Segments) {
					var value = float.Parse(segment.Label);
					// Maps min to -1 and max to 1, e.g. labels 0..10 with 5 give 0; equal labels
					// make range zero and yield silence.
					var normalizedValue = range == 0 ? 0f : 2 * (value - min) / range - 1;
					// Fractional durations are truncated, so a duration of 99.7 writes 99 samples.
					for (var i = 0; i < (int)segment.Duration; i++) {
						writer.WriteSample(normalizedValue);
					}
				}
			}
		}

		public float Clamp(float value, short min, short max) {
			if (value < min) return min;
			if (value > max) return max;
			return value;
		}
	}
}
