/*
 * Reads an XRA XML file into layers, one per Tier element, with each Annotation becoming a
 * segment. Times are in seconds and are multiplied by the sample rate to give sample positions.
 * Parsing uses the invariant culture, so a dot is the decimal separator whatever the system
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace AnnotationPro.Logic.ImportExport.XRA {
	public class XraReader {
		private string xraFilePath;
		private int samplerate = 44100;

		public XraReader(string xraFilePath, int samplerate) {
			this.xraFilePath = xraFilePath;
			this.samplerate = samplerate;
		}

		/// <summary>
		/// Returns layers.
		/// </summary>
		/// <exception cref="T:System.IO.FileNotFoundException">The file cannot be found.</exception> 
		/// <exception cref="T:System.FormatException">The file is not of required format.</exception> 
		/// <returns>Annotation.Layers.</returns>
		public LayerCollection Read() {
			IEnumerable<XElement> tiers = from t in XElement.Load(xraFilePath).Elements("Tier") select t;

			LayerCollection layers = new LayerCollection();
			
			foreach  (XElement tier in tiers) {
				LayerObject layer = new LayerObject();

				layer.Name = tier.Attribute("tiername").Value;

				layers.Add(layer);

				IEnumerable<XElement> annotations = from a in tier.Elements("Annotation") select a;

				foreach (XElement annotation in annotations) {
					SegmentObject segment = ReadSegmentFromAnnotation(annotation);
					layer.Segments.Add(segment);
				}

			}

			return layers;
		}

		private SegmentObject ReadSegmentFromAnnotation(XElement annotation) {
			SegmentObject segment = new SegmentObject();

			// A missing Location element makes the chained Element call throw.
			var interval = annotation.Element("Location").Element("Interval");
			if (interval != null) {
				// Interval midpoints set Start and End: 1.5 s at 44100 Hz gives 66150.
				segment.Start = float.Parse(interval.Element("Begin").Attribute("midpoint").Value, System.Globalization.CultureInfo.InvariantCulture) * this.samplerate;
				segment.End = float.Parse(interval.Element("End").Attribute("midpoint").Value, System.Globalization.CultureInfo.InvariantCulture) * this.samplerate;
			}

			var point = annotation.Element("Location").Element("Point");
			// A Point has one time, so it gets a fixed Duration of 100 samples. When both Interval
			// and Point are present, the Point's Start replaces the Interval's.
			if (point != null) {
				segment.Start = float.Parse(point.Attribute("midpoint").Value, System.Globalization.CultureInfo.InvariantCulture) * this.samplerate;
				segment.Duration = 100;
			}

			var labels = annotation.Elements("Label");
			segment.Label = "";
			foreach (var label in labels) {
				// Tags within one label are joined with a bar and labels with a space, so labels
				// with tags a,b and c give a|b c. A first label with no tags adds nothing, so the
				// next label gets no leading space.
				if (segment.Label != "") segment.Label += " ";
				var tags = from tag in label.Elements("Tag") select tag.Value;
				string tagsString = string.Join("|", tags);
				segment.Label += tagsString;
			}

			return segment;
		}
	}
}
