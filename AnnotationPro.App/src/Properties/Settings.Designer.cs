using System.Configuration;

namespace AnnotationPro.App.Properties {
    
    
    /// <summary>
    /// The program's user settings (FormApp.LoadProperties and SaveProperties). Each is user-scoped,
    /// so Save writes it to the user's own user.config and the next start reads it back; the
    /// defaults are the designer values of FormApp and those of Options.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool WorkspaceVisible {
            get { return ((bool)(this["WorkspaceVisible"])); }
            set { this["WorkspaceVisible"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool PropertiesVisible {
            get { return ((bool)(this["PropertiesVisible"])); }
            set { this["PropertiesVisible"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool VideoVisible {
            get { return ((bool)(this["VideoVisible"])); }
            set { this["VideoVisible"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool FeatureSpaceVisible {
            get { return ((bool)(this["FeatureSpaceVisible"])); }
            set { this["FeatureSpaceVisible"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SpectrogramVisible {
            get { return ((bool)(this["SpectrogramVisible"])); }
            set { this["SpectrogramVisible"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool WaveformVisible {
            get { return ((bool)(this["WaveformVisible"])); }
            set { this["WaveformVisible"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool LayerListVisible {
            get { return ((bool)(this["LayerListVisible"])); }
            set { this["LayerListVisible"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool RunPluginsForWorkspace {
            get { return ((bool)(this["RunPluginsForWorkspace"])); }
            set { this["RunPluginsForWorkspace"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("0")]
        public int CoordinateStyle {
            get { return ((int)(this["CoordinateStyle"])); }
            set { this["CoordinateStyle"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("309")]
        public int WorkspaceWidth {
            get { return ((int)(this["WorkspaceWidth"])); }
            set { this["WorkspaceWidth"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("227")]
        public int PropertiesWidth {
            get { return ((int)(this["PropertiesWidth"])); }
            set { this["PropertiesWidth"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("218")]
        public int FeatureSpaceHeight {
            get { return ((int)(this["FeatureSpaceHeight"])); }
            set { this["FeatureSpaceHeight"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("128")]
        public int VideoHeight {
            get { return ((int)(this["VideoHeight"])); }
            set { this["VideoHeight"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoAddToWorkspace {
            get { return ((bool)(this["AutoAddToWorkspace"])); }
            set { this["AutoAddToWorkspace"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool FollowCursor {
            get { return ((bool)(this["FollowCursor"])); }
            set { this["FollowCursor"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AutoRewind {
            get { return ((bool)(this["AutoRewind"])); }
            set { this["AutoRewind"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool LoopAudio {
            get { return ((bool)(this["LoopAudio"])); }
            set { this["LoopAudio"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Magnify {
            get { return ((bool)(this["Magnify"])); }
            set { this["Magnify"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool Boundaries {
            get { return ((bool)(this["Boundaries"])); }
            set { this["Boundaries"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool BlackAndWhite {
            get { return ((bool)(this["BlackAndWhite"])); }
            set { this["BlackAndWhite"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SnapToSegments {
            get { return ((bool)(this["SnapToSegments"])); }
            set { this["SnapToSegments"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool StickToNeighbours {
            get { return ((bool)(this["StickToNeighbours"])); }
            set { this["StickToNeighbours"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoSelection {
            get { return ((bool)(this["AutoSelection"])); }
            set { this["AutoSelection"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool QuickEditMode {
            get { return ((bool)(this["QuickEditMode"])); }
            set { this["QuickEditMode"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SaveOpenAudio {
            get { return ((bool)(this["SaveOpenAudio"])); }
            set { this["SaveOpenAudio"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool CursorFollowEdit {
            get { return ((bool)(this["CursorFollowEdit"])); }
            set { this["CursorFollowEdit"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool BorderChangeWithCursor {
            get { return ((bool)(this["BorderChangeWithCursor"])); }
            set { this["BorderChangeWithCursor"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool HighQualityAudioDisplay {
            get { return ((bool)(this["HighQualityAudioDisplay"])); }
            set { this["HighQualityAudioDisplay"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool HighQualityAnnotationDisplay {
            get { return ((bool)(this["HighQualityAnnotationDisplay"])); }
            set { this["HighQualityAnnotationDisplay"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("512")]
        public int FFTWindowWidth {
            get { return ((int)(this["FFTWindowWidth"])); }
            set { this["FFTWindowWidth"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("Hamming")]
        public string FFTFilterWindow {
            get { return ((string)(this["FFTFilterWindow"])); }
            set { this["FFTFilterWindow"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("0.7")]
        public double SpectrogramBrightness {
            get { return ((double)(this["SpectrogramBrightness"])); }
            set { this["SpectrogramBrightness"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("0.24")]
        public double SpectrogramContrast {
            get { return ((double)(this["SpectrogramContrast"])); }
            set { this["SpectrogramContrast"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("-1")]
        public float SpectrogramHighCutFrequency {
            get { return ((float)(this["SpectrogramHighCutFrequency"])); }
            set { this["SpectrogramHighCutFrequency"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AllowEditExistingInSession {
            get { return ((bool)(this["AllowEditExistingInSession"])); }
            set { this["AllowEditExistingInSession"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AllowOneEditInSession {
            get { return ((bool)(this["AllowOneEditInSession"])); }
            set { this["AllowOneEditInSession"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoStartSession {
            get { return ((bool)(this["AutoStartSession"])); }
            set { this["AutoStartSession"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string EmailForSendSession {
            get { return ((string)(this["EmailForSendSession"])); }
            set { this["EmailForSendSession"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool HideExistingInSession {
            get { return ((bool)(this["HideExistingInSession"])); }
            set { this["HideExistingInSession"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool HideFileNameInSession {
            get { return ((bool)(this["HideFileNameInSession"])); }
            set { this["HideFileNameInSession"] = value; }
        }
        
        // -1 is no limit (AnnotationEditor.PlayStop); 0 would refuse every listen in a session.
        [UserScopedSetting, DefaultSettingValue("-1")]
        public int MaxListenCountInSession {
            get { return ((int)(this["MaxListenCountInSession"])); }
            set { this["MaxListenCountInSession"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UserMustAuthorizeSession {
            get { return ((bool)(this["UserMustAuthorizeSession"])); }
            set { this["UserMustAuthorizeSession"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string OptionsPassword {
            get { return ((string)(this["OptionsPassword"])); }
            set { this["OptionsPassword"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool EditInOrderInSession {
            get { return ((bool)(this["EditInOrderInSession"])); }
            set { this["EditInOrderInSession"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AskToOpenMatchedSoundFile {
            get { return ((bool)(this["AskToOpenMatchedSoundFile"])); }
            set { this["AskToOpenMatchedSoundFile"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string RScriptPath {
            get { return ((string)(this["RScriptPath"])); }
            set { this["RScriptPath"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue(".")]
        public string DecimalSeparator {
            get { return ((string)(this["DecimalSeparator"])); }
            set { this["DecimalSeparator"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ExternalAudioFiles {
            get { return ((bool)(this["ExternalAudioFiles"])); }
            set { this["ExternalAudioFiles"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool InsertNoiseAsSilence {
            get { return ((bool)(this["InsertNoiseAsSilence"])); }
            set { this["InsertNoiseAsSilence"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("1")]
        public int FileCompressionLevel {
            get { return ((int)(this["FileCompressionLevel"])); }
            set { this["FileCompressionLevel"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("10")]
        public int DefaultLayerFontSize {
            get { return ((int)(this["DefaultLayerFontSize"])); }
            set { this["DefaultLayerFontSize"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string CurrentSegmentationModuleName {
            get { return ((string)(this["CurrentSegmentationModuleName"])); }
            set { this["CurrentSegmentationModuleName"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("1")]
        public int SegmentMinimumWithOnScreenToShow {
            get { return ((int)(this["SegmentMinimumWithOnScreenToShow"])); }
            set { this["SegmentMinimumWithOnScreenToShow"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string Recent1 {
            get { return ((string)(this["Recent1"])); }
            set { this["Recent1"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string Recent2 {
            get { return ((string)(this["Recent2"])); }
            set { this["Recent2"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string Recent3 {
            get { return ((string)(this["Recent3"])); }
            set { this["Recent3"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string Recent4 {
            get { return ((string)(this["Recent4"])); }
            set { this["Recent4"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string Recent5 {
            get { return ((string)(this["Recent5"])); }
            set { this["Recent5"] = value; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string Recent6 {
            get { return ((string)(this["Recent6"])); }
            set { this["Recent6"] = value; }
        }
    }
}
