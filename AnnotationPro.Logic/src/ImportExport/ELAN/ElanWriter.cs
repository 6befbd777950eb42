/*
 * Writes the annotation as an ELAN XML document. Write must build slotDictionary first, because
 * every TIME_SLOT_REF is looked up there by its millisecond time. All layers share one TIME_ORDER,
 * one linguistic type and a running annotation id. Each layer becomes a TIER, and
 * uniqueTierDictionary keeps the tier names unique.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace AnnotationPro.Logic.ImportExport.ELAN {
	public class ElanWriter : WriterBase {
		const string TimeSlotIDPrefix = "ts";
		const string LinguisticType = "annotation";

		/// <summary>
		/// Keys are whole milliseconds and values are slot ids ts1, ts2 and so on, in order of
		/// first appearance. Starts and ends that truncate to the same millisecond share one slot.
		/// </summary>
		private Dictionary<int, string> slotDictionary = new Dictionary<int, string>();
		private Dictionary<string, string> uniqueTierDictionary = new Dictionary<string, string>();

		public ElanWriter(string filePath, Annotation annotation) : base(filePath, annotation) { }
		
		public override void Write() {
			this.CreateSlotDictionary();
			this.WriteAnnotation();
		}

		private void CreateSlotDictionary() {
			if (this.annotation == null) throw new NullReferenceException("Annotation parameter has not been set..");

			// Cleared so that a second Write on the same instance numbers its slots from ts1
			// again.
			this.slotDictionary.Clear();
			foreach (LayerObject layer in this.annotation.Layers) {
				foreach (SegmentObject segment in layer.Segments) {
					AddValueToDictionary(segment.Start);
					AddValueToDictionary(segment.End);
				}
			}
		}

		private void WriteAnnotation() {
			if(this.annotation == null) throw new NullReferenceException("Annotation parameter has not been set.");

			this.uniqueTierDictionary.Clear();

			XElement document = new XElement("ANNOTATION_DOCUMENT");
			XElement header = new XElement("HEADER");
			document.Add(header);

			document.Add(this.SlotDictionaryToXML());

			XElement linguisticType = new XElement("LINGUISTIC_TYPE");
			document.Add(linguisticType);
			linguisticType.SetAttributeValue("GRAPHIC_REFERENCES", "false");
			linguisticType.SetAttributeValue("LINGUISTIC_TYPE_ID", LinguisticType);
			linguisticType.SetAttributeValue("TIME_ALIGNABLE", "true");

			// Ids keep counting across tiers, so each ALIGNABLE_ANNOTATION in the document gets a
			// distinct id.
			int annotationId = 1;


			foreach (LayerObject layer in this.annotation.Layers) {
				XElement tier = new XElement("TIER");
				document.Add(tier);
				tier.SetAttributeValue("LINGUISTIC_TYPE_REF", LinguisticType);
				tier.SetAttributeValue("TIER_ID", this.GetUniqueTierName(layer.Name));

				foreach (SegmentObject segment in layer.Segments) {
					XElement annotation = new XElement("ANNOTATION");
					tier.Add(annotation);

					XElement alignableAnnotation = new XElement("ALIGNABLE_ANNOTATION");
					annotation.Add(alignableAnnotation);

					alignableAnnotation.SetAttributeValue("ANNOTATION_ID", annotationId);
					alignableAnnotation.SetAttributeValue("TIME_SLOT_REF1", this.SlotFromSamples(segment.Start));
					alignableAnnotation.SetAttributeValue("TIME_SLOT_REF2", this.SlotFromSamples(segment.End));

					XElement annotationValue = new XElement("ANNOTATION_VALUE");
					alignableAnnotation.Add(annotationValue);

					annotationValue.Value = segment.Label;

					annotationId++;
				}

			}

			document.Save(this.filePath);
		}

		private string GetUniqueTierName(string name) {
			string tmpName = name;
			int num = 1;
			// Digits are appended, not replaced: if Words and Words1 are taken, the next try is
			// Words12.
			while (this.uniqueTierDictionary.ContainsKey(tmpName)) {
				tmpName += num.ToString();
				num++;
				if (num > 9999) throw new Exception("Can't generate unique tier name");
			}
			this.uniqueTierDictionary.Add(tmpName, tmpName);

			return tmpName;
		}

		private int SamplesToMiliseconds(float samples) {
			if (this.annotation == null) throw new NullReferenceException("Annotation parameter has not been set.");

			// Truncates toward zero: 66160 samples at 44100 Hz is about 1500.2 ms and becomes
			// 1500.
			return (int)(samples / this.annotation.Samplerate * 1000);
		}

		private void AddValueToDictionary(float value) {
			int miliseconds = SamplesToMiliseconds(value);
			if (this.slotDictionary.ContainsKey(miliseconds) == false) {
				this.slotDictionary.Add(miliseconds, this.GetNextSlotID());
			}
		}

		private string GetNextSlotID() {
			// The count before adding gives the next number, so ids run ts1, ts2 and so on with no
			// gaps.
			return TimeSlotIDPrefix + (this.slotDictionary.Count + 1).ToString();
		}

		private string SlotFromSamples(float samplesValue) {
			int miliseconds = SamplesToMiliseconds(samplesValue);

			// Throws KeyNotFoundException for a time that CreateSlotDictionary did not record.
			return this.slotDictionary[miliseconds];
		}

		private XElement SlotDictionaryToXML() {
			XElement order = new XElement("TIME_ORDER");
			foreach (KeyValuePair<int, string> slot in this.slotDictionary) {
				XElement timeslot = new XElement("TIME_SLOT");
				order.Add(timeslot);
				timeslot.SetAttributeValue("TIME_SLOT_ID", slot.Value);
				timeslot.SetAttributeValue("TIME_VALUE", slot.Key);
			}
			return order;
		}
	}
}
