/*
 * Writes the annotation as an XRA XML document, with the author, the current short date and format
 * 1.1 on the root. Each layer becomes a Tier, and each segment becomes an Annotation holding one
 * Interval and one Tag, which is the form XraReader reads back.
 */
using System;
using System.Xml.Linq;

namespace AnnotationPro.Logic.ImportExport.XRA {
	public class XraWriter {
		private Annotation annotation;
		private string xraFilePath;

		private const string XRA_FORMAT = "1.1";

		public XraWriter(string xraFilePath, Annotation annotation) {
			this.xraFilePath = xraFilePath;
			this.annotation = annotation;
		}

		public void Write() {

			XElement document = new XElement("Document");
			document.SetAttributeValue("Author", annotation.Author);
			document.SetAttributeValue("Date", DateTime.Now.ToShortDateString());
			document.SetAttributeValue("Format", XRA_FORMAT);

			foreach (LayerObject layer in annotation.Layers) {

				XElement tier = new XElement("Tier");
				document.Add(tier);
				// IndexOf gives a 1-based ID by list position, so the third layer gets ID 3.
				int layerId = this.annotation.Layers.IndexOf(layer) + 1;
				tier.SetAttributeValue("ID", layerId);
				tier.SetAttributeValue("tiername", layer.Name);

				foreach (SegmentObject segment in layer.Segments) {

					XElement annotation = new XElement("Annotation");
					tier.Add(annotation);

					XElement location = new XElement("Location");
					annotation.Add(location);

					XElement interval = new XElement("Interval");
					location.Add(interval);

					XElement begin = new XElement("Begin");
					interval.Add(begin);
					// Sample positions become seconds: 66150 at 44100 Hz is 1.5.
					begin.SetAttributeValue("midpoint", segment.Start / this.annotation.Samplerate);
					begin.SetAttributeValue("radius", 0.0001);

					XElement end = new XElement("End");
					interval.Add(end);
					end.SetAttributeValue("midpoint", segment.End / this.annotation.Samplerate);
					end.SetAttributeValue("radius", "0.0001");

					XElement label = new XElement("Label");
					annotation.Add(label);

					XElement text = new XElement("Tag");
					label.Add(text);
					// One tag per segment keeps the label whole when XraReader joins tags with a
					// bar.
					text.SetAttributeValue("score", 1f);
					text.SetAttributeValue("type", "str");
					text.Value = segment.Label;
					
				}
			}
			document.Save(xraFilePath);
		}
	}
}
