using System;
using System.IO;
using System.Text;

namespace ArcheryTimerSystem.Utils
{
    // ====================================================================
    // BASE CLASSES - Shared properties and methods
    // ====================================================================
    
    /// <summary>
    /// Base class for LED settings - contains all common properties for both LED1 and LED2
    /// </summary>
    public abstract class LEDSettingsBase
    {
        // Font Sizes
        public int MasaFontSize { get; set; } = 80;
        public int PrimaryTextFontSize { get; set; } = 50;
        public int SecondaryTextFontSize { get; set; } = 60;
        public int ABCDEFFontScale { get; set; } = 24;
        
        // Layout Settings
        public int PanelBaseWidth { get; set; } = 312;
        public int PanelBaseHeight { get; set; } = 318;
        /// <summary>
        /// Protected so each subclass exposes it under its own key, Panel1Size or Panel2Size, in
        /// its file.
        /// </summary>
        protected int PanelSize { get; set; } = 100; // Base panel size percentage
        public int PrimaryTextX { get; set; } = 0;
        public int PrimaryTextY { get; set; } = 0;
        public int HeaderBottomPos { get; set; } = 0;
        public int SecondaryTextX { get; set; } = 0;
        public int SequencePosX { get; set; } = 0;
        
        protected string PanelSizePropertyName { get; set; }
        
        /// <summary>
        /// Returns a string representation of the settings
        /// </summary>
        public override string ToString()
        {
            return $"{this.GetType().Name}[MasaFont={MasaFontSize}, HeaderPos={HeaderBottomPos}, " +
                   $"PanelSize={PanelSize}, ABCDEFFont={ABCDEFFontScale}]";
        }
    }
    
    /// <summary>
    /// LED1 Settings - contains LED1-specific panel size and modes
    /// </summary>
    public class LED1Settings : LEDSettingsBase
    {
        /// <summary>
        /// Alias of the shared PanelSize field; LED1Settings.json stores it as "Panel1Size".
        /// </summary>
        public int Panel1Size { get => PanelSize; set => PanelSize = value; }
        public bool IsSimpleModeEnabled { get; set; } = false;
        public bool IsRotateModeEnabled { get; set; } = false;
        public int PanelBawahOffset { get; set; } = 0;
    }
    
    /// <summary>
    /// LED2 Settings - contains LED2-specific panel size and enabled status
    /// </summary>
    public class LED2Settings : LEDSettingsBase
    {
        /// <summary>
        /// Alias of the shared PanelSize field; LED2Settings.json stores it as "Panel2Size".
        /// </summary>
        public int Panel2Size { get => PanelSize; set => PanelSize = value; }
        public bool IsLED2Enabled { get; set; } = false;
    }
    
    
    /// <summary>
    /// Base class for Settings Manager with shared methods
    /// </summary>
    public static class LEDSettingsManagerBase
    {
        /// <summary>
        /// Extracts an integer value from JSON string by key name
        /// </summary>
        public static int ExtractIntValue(string json, string key, int defaultValue)
        {
            try
            {
                // Pattern: "key": value or "key":value
                string pattern = "\"" + key + "\"\\s*:\\s*(-?\\d+)";
                // The first match wins. Only integer literals match, e.g. "Panel1Size": 120 gives
                // 120, while true/false never match and fall back to the default.
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(json, pattern);
                // A value beyond Int32 range matches the pattern but fails TryParse and yields the
                // default.
                if (m.Success && int.TryParse(m.Groups[1].Value, out int result))
                    return result;
            }
            catch { /* ignore and return default */ }
            
            return defaultValue;
        }

        /// <summary>
        /// Escapes special characters in string for JSON
        /// </summary>
        public static string EscapeJsonString(string str)
        {
            // Backslashes are doubled before quotes are escaped, so the added escape backslashes
            // are not doubled again. Example: a\"b becomes a\\\"b.
            return (str ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// Unescapes JSON string back to normal string
        /// </summary>
        public static string UnescapeJsonString(string str)
        {
            // Reverses EscapeJsonString: escaped quotes are restored first, then doubled
            // backslashes.
            return (str ?? "").Replace("\\\"", "\"").Replace("\\\\", "\\");
        }
    }

    /// <summary>
    /// Central path resolver for application settings storage. RootOverride
    /// redirects file IO away from the user profile.
    /// </summary>
    internal static class SettingsPaths
    {
        internal static string RootOverride { get; set; }

        /// <summary>
        /// Only a null override falls back to the AppData location. All settings files share this
        /// root.
        /// </summary>
        internal static string Root =>
            RootOverride ?? Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "NORRIFEN LED", "ArcheryTimer");
    }

    /// <summary>
    /// Settings manager for LED1 (LED1) including panel size
    /// File: LED1Settings.json
    /// </summary>
    public static class SettingsManager
    {
        private static string SettingsDirectory => SettingsPaths.Root;

        private static string SettingsFilePath => Path.Combine(SettingsDirectory, "LED1Settings.json");

        /// <summary>
        /// Load settings from LED1 file
        /// </summary>
        public static LED1Settings LoadSettings()
        {
            try
            {
                // A missing file yields defaults; nothing is written until SaveSettings runs.
                if (!File.Exists(SettingsFilePath))
                    return new LED1Settings();

                string json = File.ReadAllText(SettingsFilePath, Encoding.UTF8);
                return ParseJSON(json);
            }
            catch (Exception ex)
            {
                // An unreadable file also yields defaults, and the next save overwrites it.
                Logger.Log($"Error loading LED1 settings: {ex.Message}");
                return new LED1Settings();
            }
        }

        /// <summary>
        /// Save settings to LED1 file
        /// </summary>
        public static void SaveSettings(LED1Settings settings)
        {
            try
            {
                // A null argument is ignored silently and leaves the existing file unchanged.
                if (settings == null)
                    return;

                string json = ToJSON(settings);
                // Creates the root on first save; this is a no-op when it already exists.
                Directory.CreateDirectory(SettingsDirectory);
                // Replaces the whole file, so every value must be present in ToJSON or it is lost.
                File.WriteAllText(SettingsFilePath, json, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error saving LED1 settings: {ex.Message}");
            }
        }

        /// <summary>
        /// Convert LED1Settings object to JSON string
        /// </summary>
        private static string ToJSON(LED1Settings settings)
        {
            // Booleans are written as 1/0 because ExtractIntValue reads only integers. The key
            // names here must match those in ParseJSON.
            return $@"{{
  ""MasaFontSize"": {settings.MasaFontSize},
  ""PrimaryTextFontSize"": {settings.PrimaryTextFontSize},
  ""SecondaryTextFontSize"": {settings.SecondaryTextFontSize},
  ""ABCDEFFontScale"": {settings.ABCDEFFontScale},
  ""Panel1Size"": {settings.Panel1Size},
  ""PanelBaseWidth"": {settings.PanelBaseWidth},
  ""PanelBaseHeight"": {settings.PanelBaseHeight},
  ""PrimaryTextX"": {settings.PrimaryTextX},
  ""PrimaryTextY"": {settings.PrimaryTextY},
  ""HeaderBottomPos"": {settings.HeaderBottomPos},
  ""SecondaryTextX"": {settings.SecondaryTextX},
  ""SequencePosX"": {settings.SequencePosX},
  ""PanelBawahOffset"": {settings.PanelBawahOffset},
  ""IsSimpleModeEnabled"": {(settings.IsSimpleModeEnabled ? 1 : 0)},
  ""IsRotateModeEnabled"": {(settings.IsRotateModeEnabled ? 1 : 0)}
}}";
        }

        /// <summary>
        /// Parse JSON string to LED1Settings object
        /// </summary>
        private static LED1Settings ParseJSON(string json)
        {
            var s = new LED1Settings();
            try
            {
                // The fallback values repeat the LEDSettingsBase initialisers; change both
                // together.
                s.MasaFontSize = LEDSettingsManagerBase.ExtractIntValue(json, "MasaFontSize", 80);
                s.PrimaryTextFontSize = LEDSettingsManagerBase.ExtractIntValue(json, "PrimaryTextFontSize", 50);
                s.SecondaryTextFontSize = LEDSettingsManagerBase.ExtractIntValue(json, "SecondaryTextFontSize", 60);
                s.ABCDEFFontScale = LEDSettingsManagerBase.ExtractIntValue(json, "ABCDEFFontScale", 24);
                s.Panel1Size = LEDSettingsManagerBase.ExtractIntValue(json, "Panel1Size", 100);
                s.PanelBaseWidth = LEDSettingsManagerBase.ExtractIntValue(json, "PanelBaseWidth", 312);
                s.PanelBaseHeight = LEDSettingsManagerBase.ExtractIntValue(json, "PanelBaseHeight", 318);
                s.PrimaryTextX = LEDSettingsManagerBase.ExtractIntValue(json, "PrimaryTextX", 0);
                s.PrimaryTextY = LEDSettingsManagerBase.ExtractIntValue(json, "PrimaryTextY", 0);
                s.HeaderBottomPos = LEDSettingsManagerBase.ExtractIntValue(json, "HeaderBottomPos", 0);
                s.SecondaryTextX = LEDSettingsManagerBase.ExtractIntValue(json, "SecondaryTextX", 0);
                s.SequencePosX = LEDSettingsManagerBase.ExtractIntValue(json, "SequencePosX", 0);
                s.PanelBawahOffset = LEDSettingsManagerBase.ExtractIntValue(json, "PanelBawahOffset", 0);
                // Only exactly 1 counts as enabled; any other number, or a missing key, reads as
                // false.
                s.IsSimpleModeEnabled = LEDSettingsManagerBase.ExtractIntValue(json, "IsSimpleModeEnabled", 0) == 1;
                s.IsRotateModeEnabled = LEDSettingsManagerBase.ExtractIntValue(json, "IsRotateModeEnabled", 0) == 1;
            }
            catch (Exception ex)
            {
                Logger.Log($"Error parsing LED1 settings JSON: {ex.Message}");
            }
            return s;
        }
    }

    /// <summary>
    /// Settings manager for LED2 (Secondary LED display)
    /// File: LED2Settings.json
    /// </summary>
    public static class LED2SettingsManager
    {
        private static string SettingsDirectory => SettingsPaths.Root;

        private static string SettingsFilePath => Path.Combine(SettingsDirectory, "LED2Settings.json");

        /// <summary>
        /// Load settings from LED2 file
        /// </summary>
        public static LED2Settings LoadSettings()
        {
            try
            {
                if (!File.Exists(SettingsFilePath))
                    return new LED2Settings();

                string json = File.ReadAllText(SettingsFilePath, Encoding.UTF8);
                return ParseJSON(json);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error loading LED2 settings: {ex.Message}");
                return new LED2Settings();
            }
        }

        /// <summary>
        /// Save settings to LED2 file
        /// </summary>
        public static void SaveSettings(LED2Settings settings)
        {
            try
            {
                if (settings == null)
                    return;

                string json = ToJSON(settings);
                Directory.CreateDirectory(SettingsDirectory);
                File.WriteAllText(SettingsFilePath, json, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error saving LED2 settings: {ex.Message}");
            }
        }

        /// <summary>
        /// Convert LED2Settings object to JSON string
        /// </summary>
        private static string ToJSON(LED2Settings settings)
        {
            // Only five values are stored; the other LEDSettingsBase properties return to their
            // initialisers on every load.
            return $@"{{
  ""MasaFontSize"": {settings.MasaFontSize},
  ""HeaderBottomPos"": {settings.HeaderBottomPos},
  ""Panel2Size"": {settings.Panel2Size},
  ""ABCDEFFontScale"": {settings.ABCDEFFontScale},
  ""IsLED2Enabled"": {(settings.IsLED2Enabled ? 1 : 0)}
}}";
        }

        /// <summary>
        /// Parse JSON string to LED2Settings object
        /// </summary>
        private static LED2Settings ParseJSON(string json)
        {
            var s = new LED2Settings();
            try
            {
                s.MasaFontSize = LEDSettingsManagerBase.ExtractIntValue(json, "MasaFontSize", 80);
                s.HeaderBottomPos = LEDSettingsManagerBase.ExtractIntValue(json, "HeaderBottomPos", 0);
                s.Panel2Size = LEDSettingsManagerBase.ExtractIntValue(json, "Panel2Size", 100);
                s.ABCDEFFontScale = LEDSettingsManagerBase.ExtractIntValue(json, "ABCDEFFontScale", 100);
                // Only exactly 1 enables LED2.
                s.IsLED2Enabled = LEDSettingsManagerBase.ExtractIntValue(json, "IsLED2Enabled", 0) == 1;
            }
            catch (Exception ex)
            {
                Logger.Log($"Error parsing LED2 settings JSON: {ex.Message}");
            }
            return s;
        }
    }

    // ====================================================================
    // IMAGE SETTINGS - Separate settings for LED1Image and LED2Image
    // ====================================================================
    
    /// <summary>
    /// Base class for LED image settings - contains common image properties
    /// </summary>
    public class LEDImageSettings
    {
        /// <summary>
        /// Starts as an empty string, not null, so ToString and EscapeJsonString always get text.
        /// </summary>
        public string ImagePath { get; set; } = "";
        /// <summary>
        /// Without an initialiser this is the enum member with value 0 until a file supplies a
        /// name.
        /// </summary>
        public ImageMode ImageMode { get; set; }

        /// <summary>
        /// Returns a string representation of the image settings
        /// </summary>
        public override string ToString()
        {
            return $"{this.GetType().Name}[Path={ImagePath}, Mode={ImageMode}]";
        }
    }

    /// <summary>
    /// LED1 Image Settings - image configuration for first display
    /// </summary>
    public class LED1ImageSettings : LEDImageSettings
    {
    }

    /// <summary>
    /// LED2 Image Settings - image configuration for second display
    /// </summary>
    public class LED2ImageSettings : LEDImageSettings
    {
    }

    /// <summary>
    /// Base class for Image Settings Manager with shared methods
    /// </summary>
    public static class LEDImageSettingsManagerBase
    {
        /// <summary>
        /// Load image settings from JSON file
        /// </summary>
        public static T LoadSettings<T>(string settingsFileName) where T : LEDImageSettings, new()
        {
            try
            {
                // The name is resolved against SettingsPaths.Root, the same folder as the
                // LED1/LED2 files.
                string filePath = Path.Combine(SettingsPaths.Root, settingsFileName);

                if (!File.Exists(filePath))
                    return new T();

                string json = File.ReadAllText(filePath, Encoding.UTF8);
                return ParseJSON<T>(json);
            }
            catch (Exception ex)
            {
                Logger.Log($"Error loading image settings from {settingsFileName}: {ex.Message}");
                return new T();
            }
        }

        /// <summary>
        /// Save image settings to JSON file
        /// </summary>
        public static void SaveSettings<T>(T settings, string settingsFileName) where T : LEDImageSettings
        {
            try
            {
                if (settings == null)
                    return;

                string json = ToJSON<T>(settings);
                string filePath = Path.Combine(SettingsPaths.Root, settingsFileName);
                
                // Uses the combined path's directory, so a file name containing a subfolder also
                // gets that folder created.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                File.WriteAllText(filePath, json, Encoding.UTF8);
                // Every successful save is logged with the full ToString, including the image
                // path.
                Logger.Log($"Image settings saved to {settingsFileName}: {settings}");
            }
            catch (Exception ex)
            {
                Logger.Log($"Error saving image settings to {settingsFileName}: {ex.Message}");
            }
        }

        /// <summary>
        /// Convert image settings object to JSON string
        /// </summary>
        private static string ToJSON<T>(T settings) where T : LEDImageSettings
        {
            return $@"{{
  ""ImagePath"": ""{LEDSettingsManagerBase.EscapeJsonString(settings.ImagePath)}"",
  ""ImageMode"": ""{settings.ImageMode}""
}}";
        }

        /// <summary>
        /// Parse JSON string to image settings object
        /// </summary>
        private static T ParseJSON<T>(string json) where T : LEDImageSettings, new()
        {
            var settings = new T();

            try
            {
                var imagePathMatch = System.Text.RegularExpressions.Regex.Match(json, @"""ImagePath""\s*:\s*""([^""]*)""");
                // A missing key keeps the empty path from the initialiser.
                if (imagePathMatch.Success)
                    settings.ImagePath = LEDSettingsManagerBase.UnescapeJsonString(imagePathMatch.Groups[1].Value);

                var imageModeMatch = System.Text.RegularExpressions.Regex.Match(json, @"""ImageMode""\s*:\s*""([^""]*)""");
                // Enum.TryParse is case-sensitive here and also accepts numeric strings; an
                // unknown name leaves the mode unchanged.
                if (imageModeMatch.Success && Enum.TryParse<ImageMode>(imageModeMatch.Groups[1].Value, out var mode))
                    settings.ImageMode = mode;
            }
            catch (Exception ex)
            {
                Logger.Log($"Error parsing image settings JSON: {ex.Message}");
            }

            return settings;
        }
    }

    /// <summary>
    /// Settings manager for LED1Image (first display image settings)
    /// File: LED1ImageSettings.json
    /// </summary>
    public static class LED1ImageSettingsManager
    {
        /// <summary>
        /// Relative to SettingsPaths.Root; LED2ImageSettingsManager uses a separate file.
        /// </summary>
        private const string SettingsFileName = "LED1ImageSettings.json";

        /// <summary>
        /// Load LED1Image settings from file
        /// </summary>
        public static LED1ImageSettings LoadSettings()
        {
            return LEDImageSettingsManagerBase.LoadSettings<LED1ImageSettings>(SettingsFileName);
        }

        /// <summary>
        /// Save LED1Image settings to file
        /// </summary>
        public static void SaveSettings(LED1ImageSettings settings)
        {
            LEDImageSettingsManagerBase.SaveSettings(settings, SettingsFileName);
        }
    }

    /// <summary>
    /// Settings manager for LED2Image (second display image settings)
    /// File: LED2ImageSettings.json
    /// </summary>
    public static class LED2ImageSettingsManager
    {
        private const string SettingsFileName = "LED2ImageSettings.json";

        /// <summary>
        /// Load LED2Image settings from file
        /// </summary>
        public static LED2ImageSettings LoadSettings()
        {
            return LEDImageSettingsManagerBase.LoadSettings<LED2ImageSettings>(SettingsFileName);
        }

        /// <summary>
        /// Save LED2Image settings to file
        /// </summary>
        public static void SaveSettings(LED2ImageSettings settings)
        {
            LEDImageSettingsManagerBase.SaveSettings(settings, SettingsFileName);
        }
    }

    /// <summary>
    /// Provides application version information
    /// </summary>
    public static class VersionHelper
    {
        private static string _cachedVersion = null;

        /// <summary>
        /// Get short version string (e.g., "18.11.0")
        /// </summary>
        public static string GetVersion()
        {
            // "Unknown" is cached as well, so a failed lookup is not retried until ClearCache.
            if (!string.IsNullOrEmpty(_cachedVersion))
                return _cachedVersion;

            try
            {
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                _cachedVersion = $"{version.Major}.{version.Minor}.{version.Build}";
            }
            catch (Exception ex)
            {
                Logger.Log($"Error retrieving version: {ex.Message}");
                _cachedVersion = "Unknown";
            }

            return _cachedVersion;
        }

        /// <summary>
        /// Get full version string (e.g., "18.11.0.0")
        /// </summary>
        public static string GetFullVersion()
        {
            try
            {
                // Not cached; all four parts are read on every call.
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return version.ToString();
            }
            catch (Exception ex)
            {
                Logger.Log($"Error retrieving full version: {ex.Message}");
            }

            return "Unknown";
        }

        // Clear the cached version
        public static void ClearCache()
        {
            _cachedVersion = null;
        }
    }
}
