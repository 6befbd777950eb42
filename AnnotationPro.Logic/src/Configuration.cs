/*
 * Stores string settings as key/value pairs in a list, where a lookup by key creates any missing
 * entry on the spot.
 */
using System.Collections.Generic;

namespace AnnotationPro.Logic
{
    public class ConfigurationCollection : List<ConfigurationObject>
    {
        /// <summary>
        /// Never returns null: a missing key is appended with an empty value, so even reads grow
        /// the collection. Keys compare exactly and case-sensitively.
        /// </summary>
        public ConfigurationObject ByKey(string key)
        {
            foreach (ConfigurationObject item in this)
            {
                if (item.Key == key)
                    return item;
            }

            ConfigurationObject newItem = new ConfigurationObject(key, string.Empty);
            this.Add(newItem);
            return newItem;
        }
    }


    public class ConfigurationObject
    {

        #region Public Methods

        public ConfigurationObject()
        {
        }


        public ConfigurationObject(string key, string value)
        {
            this.key = key;
            this.value = value;
        }


        #endregion

        #region Private Fields

        private string key = string.Empty;
        private string value = string.Empty;

        #endregion

        #region Properties

        public string Key
        {
            get { return key; }
            set { key = value; }
        }


        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        #endregion

    }
}
