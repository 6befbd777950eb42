/*
 * Holds plain string key and value pairs in a list, both empty by default; order and duplicate
 * keys are left to the list itself.
 */
using System.Collections.Generic;

namespace AnnotationPro.Logic
{
    public class SettingsCollection : List<SettingsObject>
    {
        public SettingsCollection() {}
    }

    public class SettingsObject
    {
        private string key = string.Empty;
        /// <summary>
        /// Key
        /// </summary>
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        private string value = string.Empty;
        /// <summary>
        /// Value
        /// </summary>
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }


    }
}
