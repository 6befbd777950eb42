/*
 * Loads segmentation modules, one per subdirectory of the modules folder, each described by a
 * config.json read and written with Json.NET. A module lists commands for words, phrases,
 * syllables and phonemes, a timeout, supported modes and up to three parameters with value
 * choices. ModulePath, Log and ShowConsoleWindow exist only at run time and are left out of the
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AnnotationPro.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace AnnotationPro.Logic
{
    public class SegmentationModuleCollection : List<SegmentationModuleObject>
    {
        /// <summary>
        /// Appends without clearing, so a second call adds duplicates. A folder without config.json
        /// throws and ends the loop, with the earlier modules already added.
        /// </summary>
        public void LoadAll()
        {
            foreach (var modulePath in Directory.GetDirectories(Utils.SegmentationModulesPath))
            {
                this.Add(SegmentationModuleObject.Load(modulePath));
            }
        }
    }

    public class SegmentationModuleObject
    {
        #region Const
        private const string CONFIG_FILE_NAME = "config.json";
        #endregion

        #region Properties

        public string Name { get; set; }

        public string Author { get; set; }

        public string Version { get; set; }

        public string Description { get; set; }

        public string Language { get; set; }

        public string WordsExecuteCommand { get; set; }

        public string PhrasesExecuteCommand { get; set; }

        public string SyllablesExecuteCommand { get; set; }

        public string PhonemesExecuteCommand { get; set; }

        /// <summary>
        /// 15000 stays when the JSON omits Timeout, since Json.NET keeps initialized values for
        /// properties that are missing.
        /// </summary>
        public int Timeout { get; set; } = 15000;

        [JsonIgnore]
        public string ModulePath { get; set; }

        [JsonIgnore]
        public StringBuilder Log { get; set; } = new StringBuilder();

        [JsonIgnore]
        public bool ShowConsoleWindow { get; set; }

        /// <summary>
        /// Modes are written and read as enum names rather than numbers.
        /// </summary>
        [JsonProperty(ItemConverterType = typeof(StringEnumConverter))]
        public IList<SegmentationMode> SupportedModes { get; set; } = new List<SegmentationMode>();

        public SegmentationParam Param1 { get; set; }

        public SegmentationParam Param2 { get; set; }

        public SegmentationParam Param3 { get; set; }
        #endregion

        #region Methods

        public static SegmentationModuleObject Load(string modulePath)
        {
            var jsonPath = Path.Combine(modulePath, CONFIG_FILE_NAME);
            if (!File.Exists(jsonPath))
                throw new FormatException("Module has incorrect structure. Missing config.json file.");

            var json = File.ReadAllText(jsonPath);
            var module =  JsonConvert.DeserializeObject<SegmentationModuleObject>(json);
            // ModulePath is not in the JSON, so it is taken from the folder the file was read
            // from.
            module.ModulePath = modulePath;
            return module;
        }

        /// <summary>
        /// Creates the folder if needed and overwrites any existing config.json.
        /// </summary>
        public void Save(string modulePath)
        {
            if (!Directory.Exists(modulePath))
                Directory.CreateDirectory(modulePath);            

            var jsonPath = Path.Combine(modulePath, CONFIG_FILE_NAME);

            var json = JsonConvert.SerializeObject(this);
            File.WriteAllText(jsonPath, json);
        }       

        public bool SupportsMode(SegmentationMode mode)
        {
            return SupportedModes.Any(m => m == mode);
        }

        #endregion
    }

    public class SegmentationParam
    {
        public string Param { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Values lists the choices offered for this parameter, each with a stored Value and a
        /// display Name.
        /// </summary>
        public IList<SegmentatoionParamValue> Values { get; set; } = new List<SegmentatoionParamValue>();
    }

    public class SegmentatoionParamValue
    {
        public string Value { get; set; }

        public string Name { get; set; }
    }
}
