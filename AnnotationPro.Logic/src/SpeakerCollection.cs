/*
 * Describes speakers with a Guid Id and free-text profile fields, and keeps them in a list that
 * can be searched by Id. Every field starts as an empty string, and each new speaker gets its own
 * Id.
 */
using System;
using System.Collections.Generic;

namespace AnnotationPro.Logic
{
    public class SpeakerCollection : List<SpeakerObject>
    {

        /// <summary>
        /// Linear search that returns the first speaker with the given Id, or null when none
        /// matches.
        /// </summary>
        public SpeakerObject FindById(Guid speakerId)
        {
            foreach (SpeakerObject o in this)
                if (o.Id == speakerId) return o;
            return null;
        }
    }

    public class SpeakerObject
    {
        
        /// <summary>
        /// A new Guid for each instance; the setter lets a stored Id replace it.
        /// </summary>
        private Guid id = Guid.NewGuid();

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name = string.Empty;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Age, like Weight and Height, is free text rather than a number, so any format passes
        /// through unchanged.
        /// </summary>
        private string age = string.Empty;

        public string Age
        {
            get { return age; }
            set { age = value; }
        }

        private string gender = string.Empty;

        public string Gender
        {
            get { return gender; }
            set { gender = value; }
        }

        private string origin = string.Empty;

        public string Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        private string nationality = string.Empty;

        public string Nationality
        {
            get { return nationality; }
            set { nationality = value; }
        }

        private string nativeLanguage = string.Empty;

        public string NativeLanguage
        {
            get { return nativeLanguage; }
            set { nativeLanguage = value; }
        }


        private string weight = string.Empty;

        public string Weight
        {
            get { return weight; }
            set { weight = value; }
        }


        private string height = string.Empty;

        public string Height
        {
            get { return height; }
            set { height = value; }
        }

        private string custom1 = string.Empty;

        public string Custom1
        {
            get { return custom1; }
            set { custom1 = value; }
        }


        private string custom2 = string.Empty;

        public string Custom2
        {
            get { return custom2; }
            set { custom2 = value; }
        }

        private string custom3 = string.Empty;

        public string Custom3
        {
            get { return custom3; }
            set { custom3 = value; }
        }

        private string description = string.Empty;

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Any place that formats a speaker as text shows its Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

    }

}
