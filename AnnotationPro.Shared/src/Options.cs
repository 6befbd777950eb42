/*
 * Keeps application-wide settings in one shared object that is created once, when the type is
 * first used, and reached through Instance. The private constructor fills in defaults for editing
 * sessions, file handling, number formatting and silence detection. Callers then read and
 * overwrite the properties directly. Utils.GetCultureInfo reads DecimalSeparator from here, and
 * FileCompressionLevel is the only property that checks what is assigned.
 */
namespace AnnotationPro.Shared
{
    public sealed class Options
    {
        #region Fields

        /// <summary>
        /// Assigned once in the static constructor; readonly keeps it from being replaced later.
        /// </summary>
        private static readonly Options instance = null;
        private int fileCompressionLevel = 0;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// The runtime runs this once, before the first access to Instance, so every caller shares
        /// the same object.
        /// </summary>
        static Options()
        {
            instance = new Options();
        }

        /// <summary>
        /// Private, so no other instance can exist and all later assignments go to the single
        /// shared object.
        /// </summary>
        private Options()
        {
            // Default values.
            this.DefaultLayerFontSize = 10;
            this.EditInOrderInSession = false;
            this.AutoStartSession = false;
            this.UserMustAuthorizeSession = false;
            this.AllowEditExistingInSession = false;
            this.HideExistingInSession = false;
            this.MaxListenCountInSession = 0;
            this.HideExistingInSession = false;
            this.AllowOneEditInSession = false;
            this.EmailForSendSession = string.Empty;
            this.OptionsPassword = string.Empty;
            this.AskToOpenMatchedSoundFile = false;
            this.RScriptPath = string.Empty;
            this.DecimalSeparator = ".";
            this.ExternalAudioFiles = false;
            this.InsertNoiseAsSilence = true;
            // Goes through the range-checked setter and replaces the field's initial 0 with 1.
            this.FileCompressionLevel = 1;
            this.CurrentSegmentationModuleName = string.Empty;
            this.SegmentMinimumWithOnScreenToShow = 1;

            this.SilenceDetectionMode = "sound";
            this.SilenceDetectionTimeMode = "miliseconds";
            this.SilenceDetectionThreshold = -37;
            this.SilenceDetectionAttack = 1;
            this.SilenceDetectionRelease = 35;
            this.SilenceDetectionDestination = "new";
        }

        #endregion Constructors

        #region Properties

        public int SegmentMinimumWithOnScreenToShow { get; set; } = 1;

        public static Options Instance
        {
            get
            {
                return instance;
            }
        }

        public int DefaultLayerFontSize { get; set; }

        public bool EditInOrderInSession { get; set; }

        public bool AutoStartSession { get; set; }

        public bool UserMustAuthorizeSession { get; set; }

        public bool AllowEditExistingInSession { get; set; }

        public bool HideExistingInSession { get; set; }

        public int MaxListenCountInSession { get; set; }

        public bool HideFileNameInSession { get; set; }

        public bool AllowOneEditInSession { get; set; }

        public string EmailForSendSession { get; set; }

        public string OptionsPassword { get; set; }

        public bool AskToOpenMatchedSoundFile { get; set; }

        public string RScriptPath { get; set; }

        /// <summary>
        /// Utils.GetCultureInfo resets an empty value to "." before using it as the number decimal
        /// separator.
        /// </summary>
        public string DecimalSeparator { get; set; }

        public bool ExternalAudioFiles { get; set; }

        public bool InsertNoiseAsSilence { get; set; }

        /// <summary>
        /// Only values from 0 to 9 are stored; anything else is dropped without error and the
        /// previous value stays, so assigning 12 after 5 leaves 5.
        /// </summary>
        public int FileCompressionLevel
        {
            get
            {
                return fileCompressionLevel;
            }
            set
            {
                if (value < 0 || value > 9)
                {
                    return;
                }
                fileCompressionLevel = value;
            }
        }

        public string CurrentSegmentationModuleName { get; set; }

        public string SilenceDetectionMode { get; set; }

        public string SilenceDetectionTimeMode { get; set; }

        public int SilenceDetectionThreshold { get; set; }

        public int SilenceDetectionAttack { get; set; }

        public int SilenceDetectionRelease { get; set; }

        public string SilenceDetectionDestination { get; set; }

        #endregion Properties
    }
}
