using System;
using System.Collections.Generic;
using System.IO;

namespace AnnotationPro.Logic
{
    /// <summary>
    /// A BLF (Brugman LAB Format) file: one "start label" pair per line, start in samples,
    /// the label is the rest of the line after the first space.
    /// </summary>
    public class BLFFileObject
    {
        public List<BLFRowObject> Rows { get; } = new List<BLFRowObject>();

        /// <summary>
        /// Reads the rows; false when the file is missing, empty or a line is malformed.
        /// </summary>
        public bool Open(string fileName)
        {
            Rows.Clear();
            if (!File.Exists(fileName))
                return false;

            foreach (string line in File.ReadAllLines(fileName))
            {
                string text = line.Replace("\t", "").TrimEnd();
                if (text == string.Empty)
                    continue;

                int space = text.IndexOf(' ');
                int start;
                if (space <= 0 || !int.TryParse(text.Substring(0, space), out start) || space == text.Length - 1)
                    return false;

                Rows.Add(new BLFRowObject(start, text.Substring(space + 1)));
            }
            return Rows.Count > 0;
        }
    }
}
