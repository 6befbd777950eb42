/*
 * Reads an ELAN XML file into layers, with one layer per TIER and one segment per annotation. Read
 * first loads every TIME_SLOT into slotDictionary, then ReadLayers turns the slot times, in
 * milliseconds, into sample positions. Alignable annotations are remembered by id in
 * alignableAnnotations so that later reference annotations can copy their timing and keep their
 * own label.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace AnnotationPro.Logic.ImportExport.ELAN {
	public class ElanReader : ReaderBase {
		/// <summary>
		/// Maps TIME_SLOT_ID to its TIME_VALUE in milliseconds. It is never cleared, so a repeated
		/// slot id, or a second Read on the same instance, makes Add throw.
		/// </summary>
		private Dictionary<string, float> slotDictionary = new Dictionary<string, float>();
		private Dictionary<string, ElanAlignableAnnotation> alignableAnnotations = new Dictionary<string, ElanAlignableAnnotation>();

		public ElanReader(string filePath, int samplerate) : base (filePath, samplerate) { }
		
		public override LayerCollection Read() {
			XElement root = XElement.Load(this.filePath);
			this.LoadSlotDictionary(root);
			return this.ReadLayers(root);
		}

		private void LoadSlotDictionary(XElement root) {
			var slotsElements = (from slot in root.Element("TIME_ORDER").Elements("TIME_SLOT") select slot);
			foreach (XElement slot in slotsElements) {
				string slotId = slot.Attribute("TIME_SLOT_ID").Value;
				float slotValue = float.Parse(slot.Attribute("TIME_VALUE").Value);
				this.slotDictionary.Add(slotId, slotValue);
			}
		}

		private LayerCollection ReadLayers(XElement root)  {
			LayerCollection layers = new LayerCollection();
			var tiersElements = from tier in root.Elements("TIER") select tier;
			foreach (XElement tier in tiersElements) {
				LayerObject layer = new LayerObject();
				layer.Name = tier.Attribute("TIER_ID").Value;
				var annotationElements = from annotation in tier.Elements("ANNOTATION") select annotation;
				
				foreach (XElement annotation in annotationElements) {
						
					// Only the first child element decides the kind, and an ANNOTATION with no
					// child elements makes First throw.
					if (annotation.Elements().First().Name == "ALIGNABLE_ANNOTATION") {
						// is ALIGNABLE annotation
						var alignableElement = annotation.Element("ALIGNABLE_ANNOTATION");
						// A slot reference missing from TIME_ORDER makes the dictionary lookup
						// throw KeyNotFoundException.
						var elanAnnotation = new ElanAlignableAnnotation {
							Id = alignableElement.Attribute("ANNOTATION_ID").Value,
							TimeSlotRef1 = alignableElement.Attribute("TIME_SLOT_REF1").Value,
							TimeSlotRef2 = alignableElement.Attribute("TIME_SLOT_REF2").Value,
							AnnotationValue = alignableElement.Element("ANNOTATION_VALUE").Value,
							Start = this.ConvertTimeToSamples(this.slotDictionary[alignableElement.Attribute("TIME_SLOT_REF1").Value], this.samplerate),
							End = this.ConvertTimeToSamples(this.slotDictionary[alignableElement.Attribute("TIME_SLOT_REF2").Value], this.samplerate)
						};
						SegmentObject segment = elanAnnotation.ToSegment();
						layer.Segments.Add(segment);
						// The first annotation with a given id is kept. Later ones with the same
						// id still add their segment but don't replace it.
						if (!this.alignableAnnotations.ContainsKey(elanAnnotation.Id)) {
							this.alignableAnnotations.Add(elanAnnotation.Id, elanAnnotation);
						}
						
					} else if (annotation.Elements().First().Name == "REF_ANNOTATION") {
						// is REF annotation
						var refElement = annotation.Element("REF_ANNOTATION");
						var refAnnotation = new ElanRefAnnotation {
							Id = refElement.Attribute("ANNOTATION_ID").Value,
							AnnotationRef = refElement.Attribute("ANNOTATION_REF").Value,
							AnnotationValue = refElement.Element("ANNOTATION_VALUE").Value
						};
						// Only annotations read earlier, in this tier or an earlier one, can be
						// referenced. A reference to one not yet seen adds no segment.
						if (this.alignableAnnotations.ContainsKey(refAnnotation.AnnotationRef)) {
							SegmentObject segment = this.alignableAnnotations[refAnnotation.AnnotationRef].ToSegment();
							// ToSegment builds a new segment, so relabelling it leaves the
							// referenced layer's segment unchanged.
							segment.Label = refAnnotation.AnnotationValue;
							layer.Segments.Add(segment);
						}
					}
				}
				layers.Add(layer);
			}
			return layers;
		}

		/// <summary>
		/// Milliseconds to samples: 1500 ms at 44100 Hz gives 66150.
		/// </summary>
		private float ConvertTimeToSamples(float time, float samplerate) {
			return time / 1000 * samplerate;
		}
	}
}
