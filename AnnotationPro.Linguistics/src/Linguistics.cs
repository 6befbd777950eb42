/*
 * Models phones with their articulation manner and place, plus a phone list that reads and writes
 * BLF label files (one "start label" pair per line), moves phones to and from DataSet tables,
 * marks syllable boundaries from stored patterns and places word accents using an orthographic
 * text. A typical path starts with ReadBLF, which parses the file into Phone objects and detects
 * the transcription type from the first label. RetrieveProperties then strips the '.', '#', '_#',
 * accent and phrase markers into flags and copies manner, place, voice and pause from a default
 * list built by LoadDataSet. LoadAccents and LoadPhrase fill the marker dictionaries that
 * RetrieveProperties reads, and LoadPatterns must run before DivideIntoSyllables, which otherwise
 * returns false. GetTranscriptionString writes the flags back as markers for WriteBLF and
 * ExportToTranscriptionFile. Every Phone keeps two labels, Label and LabelCS, and the collection's
 * transcriptionType picks which one is read, matched and written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Collections.Specialized ;
using System.IO;

/// <summary>
/// Linguistics - a namespace of linguistic classes for handling phonetic
/// and phonologic data.
/// </summary>
namespace AnnotationPro.Linguistics
{
    /// <summary>
    /// ArticulationManner
    /// </summary>
    public class ArticulationManner
    {
        public long ID;
        public string Name;
        /// <summary>
        /// Vowel decides whether a phone counts as V or C in a syllable span in
        /// DivideIntoSyllables, and whether it can carry the accent mark in InsertAccents.
        /// </summary>
        public bool Vowel;
        
        public bool LoadDataRow(System.Data.DataRow Row)
        {
            // Reads columns by position (0 ID, 1 Name, 2 Vowel), so the row's column order must
            // match this layout. It always returns true and lets Convert exceptions, for example
            // on a DBNull ID, propagate.
            ID = Convert.ToInt32(Row.ItemArray[0]);
            Name = Convert.ToString(Row.ItemArray[1]);
            Vowel = Convert.ToBoolean(Row.ItemArray[2]);
            return true;
        }
    }
    
    /// <summary>
    /// ArticulationMannerCollection
    /// </summary>
    public class ArticulationMannerCollection : List<ArticulationManner>
    {
    }
    
    /// <summary>
    /// ArticulationPlace
    /// </summary>
    public class ArticulationPlace
    {
        public long ID;
        public string Name;
        /// <summary>
        /// The default constructor.
        /// </summary>
        public ArticulationPlace()
        {
            ID = 0;
            Name = string.Empty;
            
        }
        /// <summary>
        /// Loads a place from a DataRow.
        /// </summary>
        /// <param name="Row">A System.Data.DataRow</param>
        /// <returns>"true"</returns>
        public bool LoadDataRow(System.Data.DataRow Row)
        {
            // Reads column 0 as ID and column 1 as Name by position, and always returns true.
            ID = Convert.ToInt32( Row.ItemArray[0]);
            Name = Convert.ToString(Row.ItemArray[1]);
            return true;
        }
    }
    
    /// <summary>
    /// ArticulationPlaceCollection
    /// </summary>
    public class ArticulationPlaceCollection : List<ArticulationPlace>
    {
    }
    
    /// <summary>
    /// Phone
    /// </summary>
    public class Phone : IComparable<Phone>
    {
        public long ID;
        /// <summary>
        /// Label is the transcription-side label and LabelCS the segmentation-side label. The
        /// collection's transcription type decides which of the two is read from files and
        /// annotation rows, and the other is filled from a matching default phone.
        /// </summary>
        public string Label;
        public string LabelCS;
        /// <summary>
        /// Manner and Place are object references. RetrieveProperties assigns the default phone's
        /// objects here, so annotated phones share them with the default list.
        /// </summary>
        public ArticulationManner Manner;
        public ArticulationPlace Place;
        public bool SyllableInitial;
        public bool WordInitial;
        public bool ProsodicWordInitial;
        public string WordAccent;
        public bool Voice;
        public bool Pause;
        public bool SentenceStress;
        /// <summary>
        /// Start is the sample position from the first field of a BLF line, and it is stored in the
        /// annotation column Samples.
        /// </summary>
        public int Start;
        public int Duration;
        /// <summary>
        /// Phrase holds the value of a phrase dictionary entry, not its key.
        /// </summary>
        public string Phrase;
        
        /// <summary>
        /// The default constructor.
        /// </summary>
        public Phone()
        {
            // LabelCS stays null and Voice and ProsodicWordInitial stay false, because the
            // constructor leaves them at their field defaults.
            ID = 0;
            Label = string.Empty;
            // Fresh manner and place objects let LoadDataSet set their IDs directly without null
            // checks.
            Manner = new ArticulationManner();
            Place = new ArticulationPlace();
            SyllableInitial = false;
            WordInitial = false;
            WordAccent = string.Empty;
            Pause = false;
            SentenceStress = false;
            Start = 0;
            Duration = 0;
            Phrase = string.Empty;
        }
        public bool LoadDataRow(System.Data.DataRow PhoneRow, System.Data.DataRow MannerRow, System.Data.DataRow PlaceRow)
        {
            return true;
        }
        public bool SaveDataRow(System.Data.DataRow RowPhone)
        {
            // Writes by column name and stores manner and place only as their IDs. Timing,
            // boundary, accent and phrase data are not part of this row.
            RowPhone["ID"] = ID;
            RowPhone["Label"] = Label;
            RowPhone["LabelCS"] = LabelCS;
            RowPhone["IDArticulationManner"] = Manner.ID;
            RowPhone["IDArticulationPlace"] = Place.ID;
            RowPhone["Voice"] = Voice;
            RowPhone["Pause"] = Pause;
            return true;
        }
        public bool SaveAnnotationDataRow(System.Data.DataRow AnnotationRow, TranscriptionType transcriptionType)
        {
            // Segmentation mode stores LabelCS in the Label column and any other mode stores
            // Label, mirroring LoadAnnotationDataRow.
            AnnotationRow["Samples"] = Start;
            if (transcriptionType == TranscriptionType.Segmentation)
                AnnotationRow["Label"] = LabelCS;
            else AnnotationRow["Label"] = Label;
            AnnotationRow["WordAccent"] = WordAccent;
            // The pause test uses LabelCS whatever the mode. A phone labelled sil gets all three
            // boundary flags saved as false, so a pause never opens a word or syllable in the
            // saved annotation.
            if (LabelCS != "sil")
            {
                AnnotationRow["WordInitial"] = WordInitial;
                AnnotationRow["ProsodicWordInitial"] = ProsodicWordInitial;
                // A word-initial phone is always saved as syllable-initial too, even when its own
                // SyllableInitial flag is false.
                if (WordInitial) AnnotationRow["SyllableInitial"] = true;
                else AnnotationRow["SyllableInitial"] = SyllableInitial;
            }
            else
            {
                AnnotationRow["WordInitial"] = false;
                AnnotationRow["ProsodicWordInitial"] = false;
                AnnotationRow["SyllableInitial"] = false;
            }
            AnnotationRow["Phrase"] = Phrase;
            return true;
        }
        public bool LoadAnnotationDataRow(System.Data.DataRow AnnotationRow, TranscriptionType transcriptionType)
        {
            // Only one of the two labels is set from the row, chosen as in SaveAnnotationDataRow.
            // Manner, place, voice and pause keep the constructor defaults, because the annotation
            // row carries none of them.
            Start = Convert.ToInt32(AnnotationRow["Samples"]);
            if (transcriptionType == TranscriptionType.Segmentation) LabelCS = Convert.ToString(AnnotationRow["Label"]);
            else Label = Convert.ToString(AnnotationRow["Label"]);
            WordAccent = Convert.ToString(AnnotationRow["WordAccent"]);
            WordInitial = Convert.ToBoolean(AnnotationRow["WordInitial"]);
            ProsodicWordInitial = Convert.ToBoolean(AnnotationRow["ProsodicWordInitial"]);
            SyllableInitial = Convert.ToBoolean(AnnotationRow["SyllableInitial"]);
            Phrase = Convert.ToString(AnnotationRow["Phrase"]);
            return true;
        }

        /// <summary>
        /// Orders by label length only, longest first. Comparing t^s (length 3) with t (length 1)
        /// returns -1, so a sort puts t^s ahead; equal lengths compare as 0 whatever the text. Both
        /// Labels must be non-null.
        /// </summary>
        public int CompareTo(Phone other)
        {
            if (this.Label.Length > other.Label.Length)
            {
                return -1;
            }
            else
            {
                if (this.Label.Length == other.Label.Length)
                {
                    return 0;
                }
                else
                {
                    if (this.Label.Length < other.Label.Length)
                    {
                        return 1;
                    }
                    else
                    {
                        throw new ArgumentException("Can't compare two Phone objects.");
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// PhoneCollection
    /// </summary>
    public class PhoneCollection : List<Phone>
    {
        /// <summary>
        /// Decides which label (LabelCS for Segmentation, Label otherwise) is parsed, stripped,
        /// looked up and written. ReadBLF sets it while parsing and puts the earlier value back
        /// once RetrieveProperties has run, so later calls see the value it had before the read.
        /// </summary>
        private TranscriptionType transcriptionType;

        public string BLFFileName;
        public string Tag;

        //Patterns
        private SyllablePatternCollection Patterns;
        /// <summary>
        /// phraseDictionary and accentDictionary are filled by LoadPhrase and LoadAccents and read
        /// by RetrieveProperties. patternDictionary maps a Pattern with its '|' marks removed to
        /// that pattern's index. StringDictionary stores keys in lowercase and looks them up
        /// case-insensitively.
        /// </summary>
        private StringDictionary phraseDictionary;
        private StringDictionary patternDictionary;
        private StringDictionary accentDictionary;

        public StringDictionary GetAccentDictionary()
        {
            return accentDictionary;
        }
        /// <summary>
        /// The default constructor.
        /// </summary>
        public PhoneCollection()
        {
            phraseDictionary = new StringDictionary();
            accentDictionary = new StringDictionary();
            patternDictionary = new StringDictionary();
        }
        /// <summary>
        /// Reads a BLF file into the current PhoneCollection and retrieves its properties.
        /// </summary>
        /// <param name="filePath">A file path string.</param>
        /// <param name="DefaultPhones">Default Phones</param>
        /// <param name="AnnotationDataSet">Annotation DataSet holding accents and phrases.</param>
        /// <returns>"false", if failed; otherwise returns "true".</returns>
        /// <seealso cref="WriteBLF"/>
        public bool ReadBLF(string filePath, PhoneCollection DefaultPhones, DataSet AnnotationDataSet)
        {
            // The dictionaries must be loaded first, because the parsing overload ends in
            // RetrieveProperties, which strips accent and phrase markers by their keys.
            LoadAccents(AnnotationDataSet);
            LoadPhrase(AnnotationDataSet);
            return ReadBLF(filePath, DefaultPhones);
        }


        public bool ReadBLF(string filePath, PhoneCollection DefaultPhones)
        {
            // A missing or empty file returns false before Clear runs, so the current phones stay
            // untouched.
            if (!File.Exists(filePath))
            {
                return false;
            }
            TranscriptionType oldTranscriptionType = transcriptionType;
            StreamReader sr = File.OpenText(filePath);
            string inputString = sr.ReadToEnd();
            sr.Close();
            if (inputString == string.Empty)
            {
                return false;
            }
            // From here the old phones are gone, even if a later line fails and false is returned.
            this.Clear();
            // Normalizes the text to bare \n line ends. It drops carriage returns and tabs, folds
            // a blank line between two lines into one newline, and removes a space before a line
            // end, so each line ends right after its label.
            inputString = inputString.Replace("\r", "");
            inputString = inputString.Replace("\n\n", "\n");
            inputString = inputString.Replace(" \n", "\n");
            inputString = inputString.Replace("\t", "");
            string labelString = string.Empty;
            string numberString = string.Empty;
            string readString = string.Empty;
            bool newLabel = false;
            for (int i = 0; i < inputString.Length; i++)
            {
                // Each line is "start label". The first space ends the number, and later spaces
                // stay in the label, which is how a phrase marker written after a space reaches
                // RetrieveProperties. Example: "1200 #a X" gives Start 1200 and label "#a X".
                char c = inputString[i]; if (!newLabel && c == ' ')
                {
                    numberString = readString;
                    readString = string.Empty;
                    newLabel = true;
                }
                else if (c == '\n')
                {
                    labelString = readString;
                    readString = string.Empty;
                    // A line with no space, or with nothing after it, rejects the whole file.
                    if (newLabel && labelString != string.Empty)
                    {
                        if (this.Count == 0)
                        {
                            // The first phone decides the type. A label containing #$p means
                            // Sampa, and labels go to Label; one containing sil means
                            // Segmentation, and labels go to LabelCS. Any other first label
                            // rejects the file.
                            if (labelString.Contains("#$p")) transcriptionType = TranscriptionType.Sampa ;
                            else if (labelString.Contains("sil")) transcriptionType = TranscriptionType.Segmentation ;
                            else return false;
                        }
                        Phone newPhone = new Phone();
                        // Convert.ToInt32 throws FormatException on a non-numeric start field, and
                        // nothing here catches it.
                        newPhone.Start = Convert.ToInt32(numberString);
                        if (transcriptionType == TranscriptionType.Segmentation) newPhone.LabelCS = labelString;
                        else newPhone.Label = labelString;
                        this.Add(newPhone);
                    }
                    else return false;
                    numberString = string.Empty;
                    labelString = string.Empty;
                    newLabel = false;
                }
                else readString += c.ToString();
            }   //Last label will be read from an input file in different way.
                //If the file does not end with "end of line",
                //there are some characters in readString and these characters are
                //definitely the last label. If the file ends with "end of line",
                //readString contains an empty string.
                if (readString != string.Empty)
            {
                labelString = readString;
                readString = string.Empty;
                Phone newPhone = new Phone();
                newPhone.Start = Convert.ToInt32(numberString );
                if (transcriptionType == TranscriptionType.Segmentation) newPhone.LabelCS = labelString;
                else newPhone.Label = labelString;
                this.Add(newPhone);
            }
            //Retrieve attributes of labels...
            if (!RetrieveProperties(DefaultPhones)) return false;
            // The detected type lasts only for parsing and RetrieveProperties, and the earlier
            // value comes back here.
            transcriptionType = oldTranscriptionType;
            return true;
        }
        /// <summary>
        /// Writes transcription data to a BLF file.
        /// </summary>
        /// <param name="filePath">A file path string.</param>
        /// <returns>"true"</returns>
        /// <seealso cref="ReadBLF(string,PhoneCollection)"/>
        public bool WriteBLF(string filePath)
        {
            // Writes every part: start sample, word and syllable markers, accents, labels and
            // phrases, one phone per CRLF-ended line, in the "start label" layout ReadBLF splits
            // on. File errors propagate as exceptions, and the method never returns false.
            System.IO.File.WriteAllText(filePath, GetTranscriptionString(true, true, true, true, true, true, true, true));
            return true;
        }
        
        /// <summary>
        /// Walks the parsed phones in file order. It turns the markers in each working label
        /// (LabelCS for Segmentation, Label otherwise) into flags, then fills the other label and
        /// phonetic features from DefaultPhones. It always returns true.
        /// </summary>
        private bool RetrieveProperties(PhoneCollection DefaultPhones)
        {
            /* The method checks whether phones are syllable initial, whether they hold
             * the herein defined stress markes, clears the them off and assigns..
             */
            int sentenceStressIndex = -1;
            int phonesCount = 0;
            foreach (Phone ph in this)
            {
                if (transcriptionType == TranscriptionType.Segmentation)
                {
                    // A leading '.' marks a syllable start. Substring(0, 1) needs a non-empty
                    // label, and ReadBLF never adds an empty one.
                    if (ph.LabelCS.Substring(0, 1) == ".")
                    {
                        ph.LabelCS = ph.LabelCS.Substring(1);
                        ph.SyllableInitial = true;
                    }
                }
                else
                {
                    if (ph.Label.Substring(0, 1) == ".")
                    {
                        ph.Label = ph.Label.Substring(1);
                        ph.SyllableInitial = true;
                    }
                }
                // tempLabel is a snapshot taken after the dot is removed. The accent, phrase and
                // word tests below read this snapshot, not the label as it is edited.
                string tempLabel;
                if (transcriptionType == TranscriptionType.Segmentation)
                    tempLabel = ph.LabelCS;
                else tempLabel = ph.Label;

                //Accent retrieving
                foreach (DictionaryEntry entry in accentDictionary)
                {
                    // Every accent key found anywhere in the label is removed. If several match,
                    // WordAccent keeps the last one enumerated. Keys come back lowercased from
                    // StringDictionary and Contains is case-sensitive, so only the lowercase form
                    // matches.
                    if (tempLabel.Contains(entry.Key.ToString()))
                    {
                        ph.WordAccent = entry.Key.ToString();
                        if (transcriptionType == TranscriptionType.Segmentation)
                            ph.LabelCS = ph.LabelCS.Replace(entry.Key.ToString(), "");
                        else ph.Label = ph.Label.Replace(entry.Key.ToString(), "");
                    }
                }

                //Phrase retireval
                foreach (DictionaryEntry entry in phraseDictionary)
                {
                    // A phrase key counts only after a space. Phrase takes the entry's value, the
                    // key is removed, and the leftover space goes at the Trim below.
                    if (tempLabel.Contains(" " + entry.Key.ToString()))
                    {
                        ph.Phrase = entry.Value.ToString();
                        if (transcriptionType == TranscriptionType.Segmentation)
                            ph.LabelCS = ph.LabelCS.Replace(entry.Key.ToString(), "");
                        else ph.Label = ph.Label.Replace(entry.Key.ToString(), "");
                    }
                }
                // '#' marks a prosodic word start, which is also a word start, and '_#' marks a
                // word start inside a prosodic word. Pause labels are excluded; for #$p this
                // matters because it begins with '#' and must keep it so ByLabel still finds the
                // pause phone.
                if (transcriptionType == TranscriptionType.Segmentation)
                {
                    if (tempLabel.Substring(0, 1) == "#" && tempLabel != "sil")
                    {
                        // Replace removes every '#' in the label, not only the leading one.
                        ph.LabelCS = ph.LabelCS.Replace("#", "");
                        ph.ProsodicWordInitial = true;
                        ph.WordInitial = true;
                    }
                    else
                    {
                        // Length > 1 guards the two-character Substring on one-character labels.
                        if (tempLabel.Length > 1 && tempLabel.Substring(0, 2) == "_#" && tempLabel != "sil")
                        {
                            ph.LabelCS = ph.LabelCS.Replace("_#", "");
                            ph.WordInitial = true;
                        }
                    }
                }
                else
                {
                    if (tempLabel.Substring(0, 1) == "#" && tempLabel != "#$p")
                    {
                        ph.Label = ph.Label.Replace("#", "");
                        ph.ProsodicWordInitial = true;
                        ph.WordInitial = true;
                    }
                    else
                    {
                        if (tempLabel.Length > 1 && tempLabel.Substring(0, 2) == "_#" && tempLabel != "#$p")
                        {
                            ph.Label = ph.Label.Replace("_#", "");
                            ph.WordInitial = true;
                        }
                    }
                }

                //Trim transcription labels:
                if (transcriptionType == TranscriptionType.Segmentation) ph.LabelCS = ph.LabelCS.Trim();
                else ph.Label = ph.Label.Trim();
                //Determine phone attributes:
                if (transcriptionType == TranscriptionType.Segmentation)
                {
                    // The lookup uses the working label. A hit copies manner, place, voice, pause
                    // and the other label from the default phone. A miss only copies the working
                    // label across, leaving manner and place as the constructor's empty objects.
                    Phone defaultPhone = DefaultPhones.ByLabel(ph.LabelCS, true);
                    if (defaultPhone != null)
                    {
                        ph.Manner = defaultPhone.Manner;
                        ph.Pause = defaultPhone.Pause;
                        ph.Label = defaultPhone.Label;
                        ph.Place = defaultPhone.Place;
                        ph.Voice = defaultPhone.Voice;
                    }
                    else ph.Label = ph.LabelCS;
                }
                else
                {
                    Phone defaultPhone = DefaultPhones.ByLabel(ph.Label, false);
                    if (defaultPhone != null)
                    {
                        ph.Manner = defaultPhone.Manner;
                        ph.Pause = defaultPhone.Pause;
                        ph.LabelCS = defaultPhone.LabelCS;
                        ph.Place = defaultPhone.Place;
                        ph.Voice = defaultPhone.Voice;
                    }
                    else ph.LabelCS = ph.Label;
                }
                phonesCount++;
            }   //End of FOREACH
            if (sentenceStressIndex != -1)
            {
                this[sentenceStressIndex].SentenceStress = true;
            }
            return true;
        }
        /// <summary>
        /// Loads the accents from the dataset Annotation.
        /// </summary>
        /// <param name="AnnotationDataSet">Annotation DataSet.</param>
        /// <returns>"true".</returns>
        public bool LoadAccents(DataSet AnnotationDataSet)
        {
            // Reads the Accent table's Key and Value columns, skipping rows where either is empty
            // or DBNull (Convert.ToString gives an empty string for DBNull). Keys differing only
            // in case count as duplicates, and StringDictionary.Add throws ArgumentException on a
            // duplicate.
            accentDictionary.Clear();
            foreach (DataRow R in AnnotationDataSet.Tables["Accent"].Rows)
            {
                string key = Convert.ToString(R["Key"]);
                string value = Convert.ToString(R["Value"]);
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    accentDictionary.Add(key, value);
                }
            }
            return true;
        }
        /// <summary>
        /// Loads the phrase dictionary from an Annotation dataset.
        /// </summary>
        /// <param name="AnnotationDataSet">Annotation DataSet.</param>
        /// <returns>"true".</returns>
        public bool LoadPhrase(DataSet AnnotationDataSet)
        {
            // Follows the same rules as LoadAccents, over the Phrase table.
            phraseDictionary.Clear();
            foreach (DataRow R in AnnotationDataSet.Tables["Phrase"].Rows)
            {
                string key = Convert.ToString(R["Key"]);
                string value = Convert.ToString(R["Value"]);
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    phraseDictionary.Add(key, value);
                }
            }
            return true;

        }
        /// <summary>
        /// Loads syllable transcription patterns.
        /// </summary>
        /// <param name="syllablePatternsDataSet">Syllable Patterns DataSet</param>
        /// <returns>"true"</returns>
        public bool LoadPatterns(DataSet syllablePatternsDataSet)
        {
            // Builds a fresh pattern list from the SyllablePattern table and hands it to the
            // overload below.
            SyllablePatternCollection patternCollection = new SyllablePatternCollection();
            patternCollection.LoadDataSet(syllablePatternsDataSet);
            return LoadPatterns(patternCollection);
        }
        /// <summary>
        /// Loads syllable patterns.
        /// </summary>
        /// <param name="Patterns">Syllable Pattern collection.</param>
        /// <returns>"true"</returns>
        public bool LoadPatterns(SyllablePatternCollection Patterns)
        {
            // Keeps the caller's list by reference, so later edits to it change what
            // DivideIntoSyllables reads. patternDictionary only changes on the next call.
            this.Patterns = Patterns;
            patternDictionary.Clear();
            for (int i = 0; i < this.Patterns.Count; i++)
            {
                // The key is Pattern without its '|' marks, matching how DivideIntoSyllables
                // spells a span: V, then each consonant's Label, then V. Example: Pattern "Vs|tV"
                // at index 3 gives key "VstV" mapped to "3". A later pattern with the same key
                // overwrites the earlier index.
                string s = this.Patterns[i].Pattern;
                s = s.Replace("|", "");
                patternDictionary[s] = i.ToString();
            }
            return true;
        }
        /// <summary>
        /// Divides phones into syllables.
        /// </summary>
        /// <returns>"true"</returns>
        /// <seealso cref="LoadPatterns(DataSet)"/>
        public bool DivideIntoSyllables()
        {
            // Without loaded patterns nothing is marked and false is returned. Otherwise the
            // method returns true or throws.
            if (patternDictionary.Count == 0) return false;
            // Pause phones are left out, so a span can run across a pause. The phones added are
            // the same objects as in this collection, so flags set on the short list land on these
            // phones.
            PhoneCollection shortPhoneCollection = new PhoneCollection();
            string wordString = string.Empty;
            string patternString;
            string standardPatternString;
            string phraseString;
            bool spanClosed;
            //Remove pauses:
            foreach (Phone P in this)
            {
                if (P.ProsodicWordInitial)
                    wordString += " ";
                wordString += P.Label;
                if (!P.Pause)
                {
                    shortPhoneCollection.Add(P);
                }
            }
            //Determine syllables
            patternString = string.Empty;
            standardPatternString = string.Empty;
            phraseString = string.Empty;
            spanClosed = false;
            for (int i = 0; i < shortPhoneCollection.Count; i++)
            {
                Phone P = shortPhoneCollection[i];
                if (P.ProsodicWordInitial)
                    phraseString += " ";
                phraseString += P.Label;
                // A prosodic word start always begins a syllable and drops any unfinished span, so
                // spans never cross prosodic word boundaries. If that phone is a vowel, it opens
                // the next span.
                if (P.ProsodicWordInitial)
                {
                    if (patternString.Length > 0)
                    {
                        patternString = string.Empty;
                        standardPatternString = string.Empty;
                    }
                    P.SyllableInitial = true;
                    if (P.Manner.Vowel)
                    {
                        patternString += "V";
                        standardPatternString += "V";
                    }
                }
                else if (patternString.Length == 0 && P.Manner.Vowel)
                {
                    // A vowel opens a span only if a following phone exists and does not start a
                    // prosodic word. Consonants before the first vowel of a word match no branch
                    // and are skipped.
                    if (i < shortPhoneCollection.Count - 1)
                        if (!shortPhoneCollection[i + 1].ProsodicWordInitial)
                        {
                            patternString += "V";
                            standardPatternString += "V";
                        }
                }
                else if (patternString.Length > 0 && !P.Manner.Vowel)
                {
                    // Inside a span, a consonant adds its own label to patternString and C to
                    // standardPatternString.
                    patternString += P.Label;
                    standardPatternString += "C";
                }
                else if (patternString.Length > 0 && P.Manner.Vowel)
                {
                    patternString += "V";
                    standardPatternString += "V";
                    spanClosed = true;
                }
                if (spanClosed) //corpus, interview...
                {
                    int j = i;
                    // Two spans use fixed rules instead of the table. In VV the second vowel
                    // starts a syllable; in VCV the single consonant, at i - 1, does. Longer spans
                    // go through the pattern table.
                    if (standardPatternString == "VV" || standardPatternString == "VCV")
                    {
                        if (standardPatternString == "VCV") j--;
                        shortPhoneCollection[j].SyllableInitial = true;
                    }
                    else
                    {
                        string indexString = string.Empty;
                        // A span not found in patternDictionary leaves indexString empty, and
                        // Convert.ToInt32 then throws FormatException.
                        if (patternDictionary.ContainsKey(patternString))
                            indexString = patternDictionary[patternString];
                        int index = Convert.ToInt32(indexString);
                        SyllablePattern SP = Patterns[index];
                        // The division marks come from the matched pattern's StandardPattern,
                        // whose positions must line up with the span's C/V string.
                        int indexOfDivision = SP.StandardPattern.IndexOf("|");
                        if (indexOfDivision == -1)
                            throw new Exception("Pattern: " + patternString + " (" + standardPatternString + ") doesn't include syllable division mark '|'.");
                        int offset = 0;
                        while (indexOfDivision != -1)
                        {
                            // Each '|' at position d marks the phone right after it, and offset
                            // subtracts the marks already passed, since they take no phone.
                            // Example: span VCCV ending at i = 10 (phones 7 to 10) with "VC|CV"
                            // gives d = 2, j = 10 - 4 + 2 + 1 = 9, the second consonant. With
                            // "V|C|CV", the marks give j = 8, then j = 10 - 4 + 3 + 1 - 1 = 9.
                            j = (i - standardPatternString.Length + indexOfDivision) + 1 - offset;
                            shortPhoneCollection[j].SyllableInitial = true;
                            // A trailing '|' ends the loop at once.
                            if (indexOfDivision == SP.StandardPattern.Length - 1) break;
                            indexOfDivision = SP.StandardPattern.IndexOf("|", indexOfDivision + 1);
                            offset++;
                        }
                    }
                    // The closing vowel opens the next span when another phone follows in the same
                    // prosodic word. Before a prosodic word start, the span is cleared instead.
                    if (P.Manner.Vowel)
                        if (i < shortPhoneCollection.Count - 1)
                            if (!shortPhoneCollection[i + 1].ProsodicWordInitial)
                            {
                                patternString = "V";
                                standardPatternString = "V";
                            }
                            else
                            {
                                patternString = string.Empty;
                                standardPatternString = string.Empty;
                            }
                    spanClosed = false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns the phone with a given label.
        /// </summary>
        /// <param name="Label">A string containing a label.</param>
        /// <param name="ByCSLabel">If "true", the method searches a phone by segmentation label; otherwise ByTranscriptionLabel.</param>
        /// <returns>A phone with a given label</returns>
        /// <seealso cref="ByID(long)"/>
        public Phone ByLabel(string Label, bool ByCSLabel)
        {
            // Scans the whole list without stopping, so with duplicate labels the last match wins,
            // and it returns null if none match. ByCSLabel picks LabelCS, otherwise Label, and the
            // comparison is ordinal and case-sensitive.
            Phone result = null;
            foreach (Phone P in this)
            {
                if (((P.Label == Label) && !ByCSLabel) || ((P.LabelCS == Label) && ByCSLabel))
                {
                    result = P;
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the phone with a given ID.
        /// </summary>
        /// <param name="ID">A numeric ID.</param>
        /// <returns>A phone with a given ID</returns>
        /// <seealso cref="ByLabel(string,bool)"/>
        public Phone ByID(long ID)
        {
            // Returns the first phone with that ID, or null.
            foreach (Phone P in this)
            {
                if (P.ID == ID)
                {
                    return P;
                }
            }
            return null;
        }
        /// <summary>
        /// Loads phone definitions from a dataset.
        /// </summary>
        /// <param name="PhonesDataSet">A DataSet containing phone definitions.</param>
        /// <returns>"true"</returns>
        /// <seealso cref="SaveDataSet"/>
        public bool LoadDataSet(DataSet PhonesDataSet)
        {
            // Replaces the list with the Phone table, reading columns by position: 0 ID, 1 Label,
            // 2 LabelCS, 3 manner ID, 4 place ID, 5 Voice, 6 Pause.
            this.Clear();
            foreach (DataRow R in PhonesDataSet.Tables["Phone"].Rows)
            {
                Phone P = new Phone();
                P.ID = Convert.ToInt32(R.ItemArray[0]);
                P.Label = Convert.ToString(R.ItemArray[1]);
                P.LabelCS = Convert.ToString(R.ItemArray[2]);
                P.Manner.ID = Convert.ToInt32(R.ItemArray[3]);
                P.Place.ID = Convert.ToInt32(R.ItemArray[4]);
                P.Voice = Convert.ToBoolean(R.ItemArray[5]);
                P.Pause = Convert.ToBoolean(R.ItemArray[6]);
                // Manner and place rows are found with a DataTable.Select filter on ID. When none
                // matches, the phone keeps an object with only the ID set. Each phone gets its own
                // manner and place objects, even when IDs repeat.
                DataRow[] MannerRows = PhonesDataSet.Tables["ArticulationManner"].Select("ID=" + P.Manner.ID.ToString());
                if (MannerRows.Length > 0)
                {
                    P.Manner.LoadDataRow(MannerRows[0]);
                }
                DataRow[] PlaceRows = PhonesDataSet.Tables["ArticulationPlace"].Select("ID=" + P.Place.ID.ToString());
                if (PlaceRows.Length > 0)
                {
                    P.Place.LoadDataRow(PlaceRows[0]);
                }
                this.Add(P);
            }
            return true;
        }
        /// <summary>
        /// Saves phone definitions to a dataset.
        /// </summary>
        /// <param name="PhonesDataSet">A DataSet containing phone definitions.</param>
        /// <returns>"true"</returns>
        /// <seealso cref="LoadDataSet"/>
        public bool SaveDataSet(DataSet PhonesDataSet)
        {
            // Removes all rows of the Phone table and writes one per phone through
            // Phone.SaveDataRow. The manner and place tables are not touched.
            PhonesDataSet.Tables["Phone"].Rows.Clear();
            foreach (Phone P in this)
            {
                DataRow R = PhonesDataSet.Tables["Phone"].NewRow();
                P.SaveDataRow(R);
                PhonesDataSet.Tables["Phone"].Rows.Add(R);
            }
            return true;
        }
        /// <summary>
        /// Saves phone transcription data to annotation.
        /// </summary>
        /// <param name="AnnotationDataSet">Annotation DataSet.</param>
        /// <returns>"true"</returns>
        public bool SaveAnnotationDataSet(DataSet AnnotationDataSet)
        {
            // Replaces the Sound table's rows with one row per phone. Which label goes into the
            // Label column follows transcriptionType.
            AnnotationDataSet.Tables["Sound"].Rows.Clear();
            foreach (Phone P in this)
            {
                DataRow R = AnnotationDataSet.Tables["Sound"].NewRow();
                P.SaveAnnotationDataRow(R, transcriptionType);
                AnnotationDataSet.Tables["Sound"].Rows.Add(R);
            }
            return true;
        }
        /// <summary>
        /// Loads phone transcription data from annotation.
        /// </summary>
        /// <param name="AnnotationDataSet">Annotation DataSet.</param>
        /// <returns>"true"</returns>
        public bool LoadAnnotationDataSet(DataSet AnnotationDataSet)
        {
            // Rebuilds the list from the Sound table. Only the label chosen by transcriptionType
            // and the timing, boundary, accent and phrase fields are filled.
            this.Clear();
            foreach (DataRow R in AnnotationDataSet.Tables["Sound"].Rows)
            {
                Phone P = new Phone();
                P.LoadAnnotationDataRow(R, transcriptionType);
                this.Add(P );
            }
            return true;
        }
        /// <summary>
        /// Inserts accents into a most probable phone position. Accents shall
        /// be reviewed and corrected by an annotator later.
        /// </summary>
        /// <param name="OrtographicText">A string containing the ortographic transcription.</param>
        /// <param name="ExceptionsDataSet">A DataSet containing
        /// the list of orthographic accentuation exceptions.</param>
        /// <param name="DefaultPhones">Default Phones</param>
        /// <returns>"true"</returns>
        public bool InsertAccents(string OrtographicText, DataSet ExceptionsDataSet, PhoneCollection DefaultPhones)
        {
            // Strips periods and commas, turns a hyphen next to a space into a space, drops other
            // hyphens and reduces runs of spaces. The text then splits on single spaces into words
            // that line up with the word flags counted below.
            OrtographicText = OrtographicText.Replace(".", "");
            OrtographicText = OrtographicText.Replace(",", "");
            OrtographicText = OrtographicText.Replace(" - ", " ");
            OrtographicText = OrtographicText.Replace(" -", " ");
            OrtographicText = OrtographicText.Replace("- ", " ");
            OrtographicText = OrtographicText.Replace("-", "");
            OrtographicText = OrtographicText.Replace("  ", " ");
            OrtographicText = OrtographicText.Replace("   ", " ");
            OrtographicText = OrtographicText.Trim();

            // WordTypeDictionary maps a word index to P (starts a prosodic word) or O (a word
            // inside the current prosodic word). SyllablesPerWord maps a prosodic word index to
            // its syllable count. Pause phones are skipped in both passes over the phones.
            ListDictionary WordTypeDictionary = new ListDictionary();
            ListDictionary SyllablesPerWord = new ListDictionary();
            int w = 0;
            int s = 0;
            int prosodicWordCount = 0;
            foreach (Phone P in this)
            {
                if (transcriptionType == TranscriptionType.Segmentation && P.LabelCS == "sil") continue;
                if (transcriptionType == TranscriptionType.Sampa && P.Label == "#$p") continue;

                // s is raised before a new prosodic word is detected, so the previous word's
                // stored count includes the new word's first syllable and the new word restarts at
                // 0; the s + 1 after the loop evens this out. Example: a1 and b1 start words, a2
                // and b2 start syllables. At b1, s reaches 2 and word 0 gets 2; word 1 ends at s =
                // 1 and gets 2.
                if (P.SyllableInitial) s++;
                if (P.WordInitial && P.ProsodicWordInitial)
                {
                    WordTypeDictionary.Add(w, "P");
                    if (prosodicWordCount > 0)
                    {
                        SyllablesPerWord.Add(prosodicWordCount - 1, s);
                    }
                    prosodicWordCount++;
                    w++;
                    s = 0;
                }
                else
                {
                    if (P.WordInitial && !P.ProsodicWordInitial)
                    {
                        WordTypeDictionary.Add(w, "O");
                        w++;
                    }
                }
            }
            SyllablesPerWord.Add(prosodicWordCount - 1, s + 1);
            ListDictionary prosodicWords = new ListDictionary();
            w = 0;
            prosodicWordCount = 0;
            string prosodicWord = string.Empty;
            // Splits the text on spaces and regroups the words into prosodic words. A word of type
            // O is joined to the previous one with its space; any other word closes the current
            // one. Each key is the lowercased text plus '#' and its index, so a repeated word
            // still gets its own key. Example: "ab cd ef" with types P, O, P gives "ab cd#0" and
            // "ef#1".
            foreach (char c in OrtographicText)
            {
                if (c == ' ')
                {
                    w++;
                    // A word index with no entry reads as null, converts to an empty string and is
                    // treated as a new prosodic word.
                    if (Convert.ToString(WordTypeDictionary[w]) == "O")
                    {
                        prosodicWord += c.ToString();
                    }
                    else
                    {
                        prosodicWordCount++;
                        prosodicWord = prosodicWord.ToLower() + "#" + Convert.ToString(prosodicWordCount - 1);
                        prosodicWords.Add(prosodicWord, prosodicWordCount);
                        prosodicWord = string.Empty;
                    }
                }
                else prosodicWord += c.ToString();
            }
            if (prosodicWord != string.Empty)
            {
                prosodicWord = prosodicWord.ToLower() + "#" + Convert.ToString(prosodicWordCount);
                prosodicWords.Add(prosodicWord, prosodicWordCount);
            }
            ListDictionary AccentedSyllable = new ListDictionary();
            int i = 0;
            // ListDictionary enumerates in insertion order, so entry i is prosodic word i and its
            // "#i" suffix can be stripped with the running counter.
            foreach (DictionaryEntry entry in prosodicWords)
            {
                string word = Convert.ToString(entry.Key).Replace("#" + Convert.ToString(i), "");
                int Accent = -1;
                // An exception row's Value is the accented syllable number, counted from 1 like
                // SyllableNumber below, while -1 means there is no exception. Both sides are
                // compared lowercased.
                foreach (DataRow R in ExceptionsDataSet.Tables["AccentException"].Rows)
                {
                    string RWord = Convert.ToString(R["Key"]).ToLower();
                    if (word == RWord)
                    {
                        Accent = Convert.ToInt32(R["Value"]);
                        break;
                    }
                }
                AccentedSyllable.Add(i, Accent);
                i++;
            }
            int ProsodicWordNumber = 0, SyllableNumber = 0;
            foreach (Phone P in this)
            {
                if (transcriptionType == TranscriptionType.Segmentation && P.LabelCS == "sil") continue;
                if (transcriptionType == TranscriptionType.Sampa && P.Label == "#$p") continue;

                // ProsodicWordNumber and SyllableNumber count from 1, matching the exception
                // numbers, and skip pause phones as the first pass did.
                if (P.ProsodicWordInitial)
                {
                    ProsodicWordNumber++;
                    SyllableNumber = 0;
                }
                if (P.SyllableInitial)
                {
                    SyllableNumber++ ;
                }
                // The vowel test uses the default phone found by LabelCS, in either mode.
                Phone defaultPhone = DefaultPhones.ByLabel(P.LabelCS, true);
                int AccSyllableNumber = Convert.ToInt32(AccentedSyllable[ProsodicWordNumber - 1]);
                // Without an exception, the accent falls on the second-to-last syllable, or on the
                // first if there is only one. For example, 3 syllables give 2, 2 give 1, and 1
                // gives 0, raised to 1.
                if (AccSyllableNumber == -1)
                {
                    AccSyllableNumber = Convert.ToInt32(SyllablesPerWord[ProsodicWordNumber - 1]) - 1;
                    if (AccSyllableNumber == 0) AccSyllableNumber = 1;
                }
                // Only vowel phones in the chosen syllable get the double-quote accent mark. Every
                // other phone has any earlier accent cleared.
                if (SyllableNumber == AccSyllableNumber && defaultPhone != null && defaultPhone.Manner.Vowel)
                {
                    P.WordAccent = "\"";
                }
                else P.WordAccent = string.Empty;
            }
            return true;
        }
        /// <summary>
        /// Returns a contiguous string of characters containing
        /// BLF transcription or segmentation.
        /// </summary>
        /// <param name="samples">Include start samples - define a time scale in transcription</param>
        /// <param name="words">Include word markers.</param>
        /// <param name="syllables">Include syllable markers.</param>
        /// <param name="accents">Include word accents.</param>
        /// <param name="phones">Include phone labels.</param>
        /// <param name="phrases">Include phrase markers.</param>
        /// <param name="inRows">Put every phone in its own row.</param>
        /// <param name="withSpaces">Separate phones with spaces when not in rows.</param>
        /// <returns>A string containing BLF transcription</returns>
        public string GetTranscriptionString(bool samples, bool words, bool syllables, bool accents, bool phones, bool phrases, bool inRows, bool withSpaces)
        {
            string transcription = string.Empty;
            string space = " ";
            string endOfLine = "\r\n";
            string word = "_#";
            string prosodicWord = "#";
            string syllable = ".";

            // Each phone produces an optional start and space, at most one boundary marker, the
            // optional accent, the label, then an optional space and phrase, and finally CRLF or a
            // space. Example with all flags on: Start 1200, prosodic-word-initial, accent " and
            // label a give 1200 #"a followed by CRLF.
            foreach (Phone P in this)
            {
                if (samples)
                {
                    transcription += P.Start.ToString() + space;
                }
                if (transcriptionType == TranscriptionType.Segmentation)
                {
                    // Only one boundary marker is written, in priority order #, then _#, then '.'.
                    // With words off, a word-initial phone that starts a syllable still gets '.',
                    // and pause labels get no marker.
                    if ((P.ProsodicWordInitial && P.LabelCS != "sil") && words)
                    {
                        transcription += prosodicWord;
                    }
                    else
                    {
                        if ((P.WordInitial && P.LabelCS != "sil") && words) transcription += word;
                        else if ((P.SyllableInitial && P.LabelCS != "sil") && syllables) transcription += syllable;
                    }
                    if (!string.IsNullOrEmpty(P.WordAccent) && accents) transcription += P.WordAccent;
                    if (phones) transcription += P.LabelCS;
                }
                else
                {
                    if ((P.ProsodicWordInitial && P.Label != "#$p") && words)
                    {
                        transcription += prosodicWord;
                    }
                    else
                    {
                        if ((P.WordInitial && P.Label != "#$p") && words) transcription += word;
                        else if ((P.SyllableInitial && P.Label != "#$p") && syllables) transcription += syllable;
                    }

                    if (!string.IsNullOrEmpty(P.WordAccent) && accents) transcription += P.WordAccent;
                    if (phones) transcription += P.Label;
                }
                // The phrase value is written after a space, following the label.
                if (!string.IsNullOrEmpty(P.Phrase) && phrases)
                {
                    transcription += space;
                    transcription += P.Phrase;
                }
                if (inRows) transcription += endOfLine;
                else
                    if (withSpaces) transcription += " ";

            }
            return transcription;
        }
        public bool ExportToTranscriptionFile(string filePath)
        {
            // Writes only labels and '.' syllable marks with no separators. For example, phones a,
            // t, a where the first a and t start syllables give .a.ta. File errors propagate.
            System.IO.File.WriteAllText(filePath, GetTranscriptionString(false, false, true, false, true, false, false, false));
            return true;
        }

        /// <summary>
        /// Turns an unspaced label string into phones by replacing each default Label with its ID
        /// between spaces, in DefaultPhones order. A label contained in a longer one must therefore
        /// come after it, which a list sorted with Phone.CompareTo (longest first) gives. Example:
        /// with t^s as ID 5 and a as ID 1, "t^sa" becomes " 5  1 ", then "5 1".
        /// </summary>
        private void SetTranscriptionString(string transcriptionString, PhoneCollection DefaultPhones)
        {
            foreach (Phone P in DefaultPhones)
            {
                transcriptionString = transcriptionString.Replace(P.Label, " " + P.ID.ToString() + " ");
            }
            transcriptionString = transcriptionString.Replace("  ", " ");
            transcriptionString = transcriptionString.Trim();
            string[] phoneIdStrings = transcriptionString.Split(' ');
            foreach (string s in phoneIdStrings)
            {
                // Each token is parsed as an ID, so a leftover non-numeric piece throws
                // FormatException. A numeric ID with no default phone becomes a new phone labelled
                // with that number.
                Phone P = DefaultPhones.ByID(Convert.ToInt32(s));
                if (P == null) { P = new Phone(); P.Label = s; }
                P.SyllableInitial = false;
                P.WordInitial = false;
                P.ProsodicWordInitial = false;
                this.Add(P);
            }
            Phone firstPhone = this[0];
            // Prefixing '#' makes RetrieveProperties mark the first phone as the start of a
            // prosodic word.
            firstPhone.Label = "#" + firstPhone.Label;

            RetrieveProperties(DefaultPhones);
        }
    } //PhoneCollection class.

    /// <summary>
    /// SyllablePattern
    /// </summary>
    public class SyllablePattern
    {
        public long ID;
        /// <summary>
        /// Pattern spells a span with real consonant labels and '|' at syllable divisions.
        /// StandardPattern spells it in V and C and needs at least one '|', or DivideIntoSyllables
        /// throws when the pattern is matched.
        /// </summary>
        public string Pattern;
        public string StandardPattern;
        public bool Factory;
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SyllablePattern()
        {
            ID = 0;
        }
        public void LoadDataRow(System.Data.DataRow Row)
        {
            // Reads columns by position (0 ID, 1 Pattern, 2 StandardPattern, 3 Factory), and
            // SaveDataRow writes them back to the same positions.
            ID = Convert.ToInt32(Row.ItemArray[0]);
            Pattern = Convert.ToString(Row.ItemArray[1]);
            StandardPattern = Convert.ToString(Row.ItemArray[2]);
            Factory = Convert.ToBoolean(Row.ItemArray[3]);
        }
        public void SaveDataRow(System.Data.DataRow Row)
        {
            Row[0] = ID;
            Row[1] = Pattern;
            Row[2] = StandardPattern;
            Row[3] = Factory;
        }

    }
    
    /// <summary>
    /// SyllablePatternCollection
    /// </summary>
    public class SyllablePatternCollection : List<SyllablePattern>
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SyllablePatternCollection()
        {
        }
        public void LoadDataSet(DataSet DataSet)
        {
            // Replaces the list with the rows of the SyllablePattern table.
            this.Clear();
            foreach (DataRow R in DataSet.Tables["SyllablePattern"].Rows)
            {
                SyllablePattern P = new SyllablePattern();
                P.LoadDataRow(R);
                this.Add(P);
            }
        }
        public void SaveDataSet(DataSet DataSet)
        {
            foreach (SyllablePattern P in this)
            {
                // Only patterns whose ID is still 0 are appended, by column name, leaving the ID
                // column to the table. Edits to other patterns and removals from the list are not
                // written back.
                if (P.ID == 0)
                {
                    DataRow R = DataSet.Tables["SyllablePattern"].NewRow();
                    R["Pattern"] = P.Pattern;
                    R["StandardPattern"] = P.StandardPattern;
                    R["Factory"] = P.Factory;
                    DataSet.Tables["SyllablePattern"].Rows.Add(R);
                }
            }
        }
    }
    
    /// <summary>
    /// TranscriptionDictionary
    /// </summary>
    public class TranscriptionDictionary
    {
        /// <summary>
        /// Both dictionaries are StringDictionary instances, so keys are stored lowercased, lookups
        /// ignore case, and the indexer returns null for a missing label.
        /// </summary>
        private StringDictionary SegmentationTranscriptionDictionary = new StringDictionary();
        private StringDictionary TranscriptionSegmentationDictionary = new StringDictionary();
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TranscriptionDictionary()
        {
            // Keys here are segmentation labels and values transcription labels. sil pairs with
            // #$p, the two pause labels ReadBLF uses to detect the file type.
            SegmentationTranscriptionDictionary.Add("a", "a");
            SegmentationTranscriptionDictionary.Add("b", "b");
            SegmentationTranscriptionDictionary.Add("ki", "c");
            SegmentationTranscriptionDictionary.Add("d", "d");
            SegmentationTranscriptionDictionary.Add("dz", "d^z");
            SegmentationTranscriptionDictionary.Add("drz", "d^Z");
            SegmentationTranscriptionDictionary.Add("dzi", "d^z'");
            SegmentationTranscriptionDictionary.Add("e", "e");
            SegmentationTranscriptionDictionary.Add("f", "f");
            SegmentationTranscriptionDictionary.Add("g", "g");
            SegmentationTranscriptionDictionary.Add("i", "i");
            SegmentationTranscriptionDictionary.Add("gi", "J");
            SegmentationTranscriptionDictionary.Add("j", "j");
            SegmentationTranscriptionDictionary.Add("l", "l");
            SegmentationTranscriptionDictionary.Add("m", "m");
            SegmentationTranscriptionDictionary.Add("n", "n");
            SegmentationTranscriptionDictionary.Add("n_", "N");
            SegmentationTranscriptionDictionary.Add("ni", "n'");
            SegmentationTranscriptionDictionary.Add("o", "o");
            SegmentationTranscriptionDictionary.Add("p", "p");
            SegmentationTranscriptionDictionary.Add("r", "r");
            SegmentationTranscriptionDictionary.Add("s", "s");
            SegmentationTranscriptionDictionary.Add("sz", "S");
            SegmentationTranscriptionDictionary.Add("si", "s'");
            SegmentationTranscriptionDictionary.Add("t", "t");
            SegmentationTranscriptionDictionary.Add("c", "t^s");
            SegmentationTranscriptionDictionary.Add("cz", "t^S");
            SegmentationTranscriptionDictionary.Add("ci", "t^s'");
            SegmentationTranscriptionDictionary.Add("u", "u");
            SegmentationTranscriptionDictionary.Add("w", "v");
            SegmentationTranscriptionDictionary.Add("l_", "w");
            SegmentationTranscriptionDictionary.Add("h", "x");
            SegmentationTranscriptionDictionary.Add("y", "y");
            SegmentationTranscriptionDictionary.Add("z", "z");
            SegmentationTranscriptionDictionary.Add("rz", "Z");
            SegmentationTranscriptionDictionary.Add("zi", "z'");
            SegmentationTranscriptionDictionary.Add("sil", "#$p");


            foreach (DictionaryEntry entry in SegmentationTranscriptionDictionary)
            {
                TranscriptionSegmentationDictionary.Add(entry.Key.ToString(), entry.Value.ToString());
            }

        }
        private string SegmentationToTranscription(string label)
        {
            // Returns null when the label is not a key.
            return SegmentationTranscriptionDictionary[label];
        }
        private string TranscriptionToSegmentation(string label)
        {
            return TranscriptionSegmentationDictionary[label];
        }
    }
    

}
