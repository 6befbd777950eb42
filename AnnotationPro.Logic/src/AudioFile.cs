/*
 * Keeps a list of audio files and marks at most one of them as current through each item's Current
 * flag. Setting CurrentAudioFile clears every flag except the one on the given item, and reading
 * it returns the first flagged item, or null if none is flagged.
 */
using System;
using System.Collections.Generic;

namespace AnnotationPro.Logic
{
    public class AudioFileCollection : List<AudioFileObject>
    {
        public AudioFileCollection()
        {
        }


        /// <summary>
        /// Gets or sets current AudioFile in AudioFileCollection.
        /// </summary>
        public AudioFileObject CurrentAudioFile {
            get
            {
                foreach (AudioFileObject item in this)
                {
                    if (item.Current) return item;
                }
                return null;
            }

            // Assigning null or an item not in the list leaves no item current.
            set
            {
                foreach (AudioFileObject item in this) { item.Current = (item == value); }
            }
        }

        /// <summary>
        /// Add and Clear hide the List versions with new, so they run only when called through an
        /// AudioFileCollection reference.
        /// </summary>
        public new void Add(AudioFileObject audioFile)
        {
            base.Add(audioFile);
        }

        /// <summary>
        /// Clears Current property to false.
        /// </summary>
        public void ClearCurrent()
        {
            foreach (AudioFileObject item in this) { item.Current = false; }
        }

        public new void Clear()
        {
            base.Clear();
        }

        /// <summary>
        /// Compares names exactly and case-sensitively; the first match wins, and null comes back
        /// when there is none.
        /// </summary>
        public AudioFileObject FindByName(string name)
        {
            foreach (AudioFileObject item in this)
            {
                if (item.Name == name) return item;
            }
            return null;
        }
    }

    public class AudioFileObject
    {
        /// <summary>
        /// Each object gets a new Guid, which the setter can replace when a saved one is restored.
        /// </summary>
        private Guid id = Guid.NewGuid();
        private string name = string.Empty;
        private string fileName = string.Empty;
        private bool external = false;
        private bool current = false;

        public AudioFileObject()
        {
        }


        public AudioFileObject(string name, string fileName, bool external)
        {
            this.Name = name;
            this.FileName = fileName;
            this.External = external;
        }

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }


        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public bool External
        {
            get { return external; }
            set { external = value; }
        }

        public bool Current
        {
            get { return current; }
            set { current  = value; }
        }

        /// <summary>
        /// External files get an arrow prefix, so an external file named Interview shows as "→
        /// Interview".
        /// </summary>
        public override string ToString()
        {
            string val = string.Empty;
            if (External) val += "→ ";
            val += Name;
            return val;
        }
    }
}
