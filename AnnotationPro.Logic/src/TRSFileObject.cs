/*
 * Reads a TRS transcription, an XML file of Turn elements that hold Sync time marks followed by
 * text, into a flat list of timed text segments. Open strips known DOCTYPE lines, loads the XML
 * without a resolver and cuts each Turn's inner XML at its Sync tags. Each Sync gives a segment's
 * Start and the text after it gives the label. The next Sync's time gives the End, and the last
 * segment in a Turn ends at the Turn's endTime.
 */
using AnnotationPro.Shared;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace AnnotationPro.Logic
{
    public class TRSFileObject
    {
        private List<TRSSegmentObject> segments = new List<TRSSegmentObject>();

        public List<TRSSegmentObject> Segments {
            get { return segments; }
            set { segments = value; }
        }

       public bool Open(string trsFilePath)
        {
            // A missing file returns false without touching Segments; otherwise earlier contents
            // are cleared first.
            if (!File.Exists(trsFilePath)) return false;

            Segments.Clear();

            string trsContentText = File.ReadAllText(trsFilePath);
            string xmlText = ClearTRSContent(trsContentText);

            XmlDocument doc = new XmlDocument();
            // With no resolver set, external entities and DTDs are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(xmlText);

            foreach (XmlNode turnNode in doc.GetElementsByTagName("Turn"))
            {

                try
                {

                    // The dot in each time is replaced with the current culture's decimal
                    // separator so that float.Parse reads it; for example, 12.5 becomes 12,5 under
                    // a comma culture.
                    float startTurn = float.Parse(turnNode.Attributes["startTime"].Value.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
                    float endTurn =float.Parse(turnNode.Attributes["endTime"].Value.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));

                    // Each match stops at the first >, so it covers exactly one Sync tag even when
                    // tags sit next to each other.
                    MatchCollection syncColl = Regex.Matches(turnNode.InnerXml, @"<Sync[^>]*>");
                    // Splitting on the same pattern gives one more piece than there are Sync tags.
                    // Piece 0 is the text before the first Sync, so the label for Sync i is piece
                    // i + 1.
                    string[] segmentsText = Regex.Split(turnNode.InnerXml, @"<Sync[^>]*>");

                    for (int i = 0; i < syncColl.Count; i++)
                    {

                        string text = syncColl[i].Value;
                        // Accepts 12, 12.5, .5 and 12. as times. A Sync without such a time leaves
                        // the group empty, float.Parse then throws, and the catch below ends the
                        // import.
                        string time = Regex.Match(text, @"time=\""(?<value>[0-9]+\.[0-9]*|[0-9]*\.[0-9]+|[0-9]+)\""").Groups["value"].Value;

                        TRSSegmentObject segment = new TRSSegmentObject();
                        segment.Start = float.Parse(time.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator));
                        segment.Label = NormalizeLabel(segmentsText[i + 1]);

                        Segments.Add(segment);

                        // Each new segment closes the previous one from the same Turn; the first
                        // Sync of a Turn does not touch segments from earlier Turns.
                        if (i > 0) { Segments[Segments.Count - 2].End = segment.Start; }
                        if (i == syncColl.Count - 1) { segment.End = endTurn; }
                    }

                }
                catch (Exception ex) {
                    // On any failure a message is shown and false is returned; segments added from
                    // earlier Turns stay in the list.
                    Utils.Info("Can't import TRS File.\n\n" + ex.Message);
                    return false;
                }
            }

            return true;

        }

        private string NormalizeLabel(string label)
        {
            // Each self-closing tag becomes one space; words between tags are kept.
            label = Regex.Replace(label, @"<[^>]*/>", " ");

            // Newlines become spaces, then three passes each halve runs of spaces: a run of 8 ends
            // as one space, while 9 goes to 5, then 3, then 2. Leading and trailing spaces are
            // kept.
            label = label.Replace("\r", " ");
            label = label.Replace("\n", " ");
            label = label.Replace("  ", " ");
            label = label.Replace("  ", " ");
            label = label.Replace("  ", " ");

            return label;
        }

        private string ClearTRSContent(string xmlContent)
        {
            // Only these three exact DOCTYPE lines are removed; any other DOCTYPE text is left in
            // place.
            xmlContent = xmlContent.Replace("<!DOCTYPE Trans SYSTEM \"trans-13.dtd\">", string.Empty);
            xmlContent = xmlContent.Replace("<!DOCTYPE Trans SYSTEM \"trans-14.dtd\">", string.Empty);
            xmlContent = xmlContent.Replace("<!DOCTYPE Trans SYSTEM \"trans-15.dtd\">", string.Empty);
            return xmlContent;

        }

    }

    /// <summary>
    /// A plain timed text segment with no clamping, so End can be set before Start and Duration can
    /// go negative. The three-argument constructor stores start and start plus duration.
    /// </summary>
    public class TRSSegmentObject
    {
        private string label = string.Empty;

        private float start = 0f;

        private float end = 0f;

        public TRSSegmentObject()
        {
        }

        public TRSSegmentObject(float start, float duration, string label)
        {
            this.start = start;
            this.end = start + duration;
            this.label = label;
        }

        public float Start
        {
            get { return start; }
            set { start = value; }
        }

        public float End
        {
            get { return end; }
            set { end = value; }
        }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        public float Duration
        {
            get { return end - start; }
        }

    }

}
