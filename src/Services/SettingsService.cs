using System;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem.Services
{
    /// <summary>
    /// SettingsService mengasingkan semua akses ke konfigurasi aplikasi.
    /// Ini supaya senang menguji tanpa memuatkan seluruh borang dan memisahkan operasi fail konfig.
    /// </summary>
    public class SettingsService
    {
        /// <summary>
        /// These defaults are returned only when the settings object is null; they are never
        /// written to a file.
        /// </summary>
        private const int DEFAULT_MASA_FONT_SIZE = 80;
        private const int DEFAULT_HEADER_BOTTOM_POS = 0;
        private const int DEFAULT_PANEL_SIZE = 100;
        private const int DEFAULT_ABCDEF_FONT_SCALE = 100;

        private LED1Settings _led1Settings;
        private LED2Settings _led2Settings;
        private LED1ImageSettings _led1ImageSettings;
        private LED2ImageSettings _led2ImageSettings;

        // Events untuk notifikasi perubahan
        public event Action<LED1Settings> OnLED1SettingsChanged;
        public event Action<LED2Settings> OnLED2SettingsChanged;
        public event Action<LED1ImageSettings> OnLED1ImageSettingsChanged;
        public event Action<LED2ImageSettings> OnLED2ImageSettingsChanged;

        /// <summary>
        /// Settings are read from disk only here, or when LoadAllSettings is called again; getters
        /// return the cached objects.
        /// </summary>
        public SettingsService()
        {
            // Muat SEKALI di awal (lihat LoadAllSettings)
            LoadAllSettings();
        }

        /// <summary>
        /// Muat semua tetapan LED1/LED2 dan imej dari fail konfig
        /// </summary>
        public void LoadAllSettings()
        {
            // If any one of the four loads throws, all four fall back to new defaults, including
            // any that had already loaded.
            try
            {
                _led1Settings = SettingsManager.LoadSettings();
                _led2Settings = LED2SettingsManager.LoadSettings();
                _led1ImageSettings = LED1ImageSettingsManager.LoadSettings();
                _led2ImageSettings = LED2ImageSettingsManager.LoadSettings();
            }
            catch (Exception ex)
            {
                Logger.Error("Error loading settings", ex);
                // Gunakan tetapan lalai
                _led1Settings = new LED1Settings();
                _led2Settings = new LED2Settings();
                _led1ImageSettings = new LED1ImageSettings();
                _led2ImageSettings = new LED2ImageSettings();
            }
        }

        /// <summary>
        /// Simpan semua tetapan ke fail konfig
        /// </summary>
        public void SaveAllSettings()
        {
            // Each save runs in turn; a throw stops the remaining saves and is only logged, so the
            // files may be left partly updated.
            try
            {
                SettingsManager.SaveSettings(_led1Settings);
                LED2SettingsManager.SaveSettings(_led2Settings);
                LED1ImageSettingsManager.SaveSettings(_led1ImageSettings);
                LED2ImageSettingsManager.SaveSettings(_led2ImageSettings);
            }
            catch (Exception ex)
            {
                Logger.Error("Error saving settings", ex);
            }
        }

        #region LED1 Settings

        /// <summary>
        /// Dapatkan LED1 Settings
        /// </summary>
        public LED1Settings GetLED1Settings()
        {
            // Returns the live cached instance; changes made to it are not saved and raise no
            // event until a setter runs.
            return _led1Settings;
        }

        /// <summary>
        /// Set LED1 Settings dan save ke fail
        /// </summary>
        public void SetLED1Settings(LED1Settings settings)
        {
            // A null argument is ignored silently; the save happens before the change event is
            // raised.
            if (settings != null)
            {
                _led1Settings = settings;
                SettingsManager.SaveSettings(_led1Settings);
                OnLED1SettingsChanged?.Invoke(_led1Settings);
            }
        }

        /// <summary>
        /// Dapatkan LED1 Masa Font Size
        /// </summary>
        public int GetLED1MasaFontSize()
        {
            return _led1Settings?.MasaFontSize ?? DEFAULT_MASA_FONT_SIZE;
        }

        /// <summary>
        /// Set LED1 Masa Font Size
        /// </summary>
        public void SetLED1MasaFontSize(int size)
        {
            // Each property setter saves the whole LED1 file before raising the event. If loading
            // left this null, the value is dropped without any message.
            if (_led1Settings != null)
            {
                _led1Settings.MasaFontSize = size;
                SettingsManager.SaveSettings(_led1Settings);
                OnLED1SettingsChanged?.Invoke(_led1Settings);
            }
        }

        /// <summary>
        /// Dapatkan LED1 Header Bottom Position
        /// </summary>
        public int GetLED1HeaderBottomPos()
        {
            return _led1Settings?.HeaderBottomPos ?? DEFAULT_HEADER_BOTTOM_POS;
        }

        /// <summary>
        /// Set LED1 Header Bottom Position
        /// </summary>
        public void SetLED1HeaderBottomPos(int pos)
        {
            if (_led1Settings != null)
            {
                _led1Settings.HeaderBottomPos = pos;
                SettingsManager.SaveSettings(_led1Settings);
                OnLED1SettingsChanged?.Invoke(_led1Settings);
            }
        }

        /// <summary>
        /// Dapatkan LED1 Panel1 Size
        /// </summary>
        public int GetLED1Panel1Size()
        {
            return _led1Settings?.Panel1Size ?? DEFAULT_PANEL_SIZE;
        }

        /// <summary>
        /// Set LED1 Panel1 Size
        /// </summary>
        public void SetLED1Panel1Size(int size)
        {
            if (_led1Settings != null)
            {
                _led1Settings.Panel1Size = size;
                SettingsManager.SaveSettings(_led1Settings);
                OnLED1SettingsChanged?.Invoke(_led1Settings);
            }
        }

        /// <summary>
        /// Dapatkan LED1 ABCDEF Font Scale
        /// </summary>
        public int GetLED1ABCDEFFontScale()
        {
            return _led1Settings?.ABCDEFFontScale ?? DEFAULT_ABCDEF_FONT_SCALE;
        }

        /// <summary>
        /// Set LED1 ABCDEF Font Scale
        /// </summary>
        public void SetLED1ABCDEFFontScale(int scale)
        {
            if (_led1Settings != null)
            {
                _led1Settings.ABCDEFFontScale = scale;
                SettingsManager.SaveSettings(_led1Settings);
                OnLED1SettingsChanged?.Invoke(_led1Settings);
            }
        }

        #endregion

        #region LED2 Settings

        /// <summary>
        /// Dapatkan LED2 Settings
        /// </summary>
        public LED2Settings GetLED2Settings()
        {
            return _led2Settings;
        }

        /// <summary>
        /// Set LED2 Settings dan save ke fail
        /// </summary>
        public void SetLED2Settings(LED2Settings settings)
        {
            if (settings != null)
            {
                _led2Settings = settings;
                LED2SettingsManager.SaveSettings(_led2Settings);
                OnLED2SettingsChanged?.Invoke(_led2Settings);
            }
        }

        /// <summary>
        /// Dapatkan LED2 Masa Font Size
        /// </summary>
        public int GetLED2MasaFontSize()
        {
            return _led2Settings?.MasaFontSize ?? DEFAULT_MASA_FONT_SIZE;
        }

        /// <summary>
        /// Set LED2 Masa Font Size
        /// </summary>
        public void SetLED2MasaFontSize(int size)
        {
            if (_led2Settings != null)
            {
                _led2Settings.MasaFontSize = size;
                LED2SettingsManager.SaveSettings(_led2Settings);
                OnLED2SettingsChanged?.Invoke(_led2Settings);
            }
        }

        /// <summary>
        /// Dapatkan LED2 Header Bottom Position
        /// </summary>
        public int GetLED2HeaderBottomPos()
        {
            return _led2Settings?.HeaderBottomPos ?? DEFAULT_HEADER_BOTTOM_POS;
        }

        /// <summary>
        /// Set LED2 Header Bottom Position
        /// </summary>
        public void SetLED2HeaderBottomPos(int pos)
        {
            if (_led2Settings != null)
            {
                _led2Settings.HeaderBottomPos = pos;
                LED2SettingsManager.SaveSettings(_led2Settings);
                OnLED2SettingsChanged?.Invoke(_led2Settings);
            }
        }

        /// <summary>
        /// Dapatkan LED2 Panel2 Size
        /// </summary>
        public int GetLED2Panel2Size()
        {
            return _led2Settings?.Panel2Size ?? DEFAULT_PANEL_SIZE;
        }

        /// <summary>
        /// Set LED2 Panel2 Size
        /// </summary>
        public void SetLED2Panel2Size(int size)
        {
            if (_led2Settings != null)
            {
                _led2Settings.Panel2Size = size;
                LED2SettingsManager.SaveSettings(_led2Settings);
                OnLED2SettingsChanged?.Invoke(_led2Settings);
            }
        }

        /// <summary>
        /// Dapatkan LED2 ABCDEF Font Scale
        /// </summary>
        public int GetLED2ABCDEFFontScale()
        {
            return _led2Settings?.ABCDEFFontScale ?? DEFAULT_ABCDEF_FONT_SCALE;
        }

        /// <summary>
        /// Set LED2 ABCDEF Font Scale
        /// </summary>
        public void SetLED2ABCDEFFontScale(int scale)
        {
            if (_led2Settings != null)
            {
                _led2Settings.ABCDEFFontScale = scale;
                LED2SettingsManager.SaveSettings(_led2Settings);
                OnLED2SettingsChanged?.Invoke(_led2Settings);
            }
        }

        #endregion

        #region Image Settings

        /// <summary>
        /// Dapatkan LED1 Image Settings
        /// </summary>
        public LED1ImageSettings GetLED1ImageSettings()
        {
            return _led1ImageSettings;
        }

        /// <summary>
        /// Set LED1 Image Settings dan save ke fail
        /// </summary>
        public void SetLED1ImageSettings(LED1ImageSettings settings)
        {
            if (settings != null)
            {
                _led1ImageSettings = settings;
                LED1ImageSettingsManager.SaveSettings(_led1ImageSettings);
                OnLED1ImageSettingsChanged?.Invoke(_led1ImageSettings);
            }
        }

        /// <summary>
        /// Dapatkan LED1 Image Path
        /// </summary>
        public string GetLED1ImagePath()
        {
            return _led1ImageSettings?.ImagePath;
        }

        /// <summary>
        /// Set LED1 Image Path
        /// </summary>
        public void SetLED1ImagePath(string path)
        {
            if (_led1ImageSettings != null)
            {
                _led1ImageSettings.ImagePath = path;
                LED1ImageSettingsManager.SaveSettings(_led1ImageSettings);
                OnLED1ImageSettingsChanged?.Invoke(_led1ImageSettings);
            }
        }

        /// <summary>
        /// Dapatkan LED2 Image Settings
        /// </summary>
        public LED2ImageSettings GetLED2ImageSettings()
        {
            return _led2ImageSettings;
        }

        /// <summary>
        /// Set LED2 Image Settings dan save ke fail
        /// </summary>
        public void SetLED2ImageSettings(LED2ImageSettings settings)
        {
            if (settings != null)
            {
                _led2ImageSettings = settings;
                LED2ImageSettingsManager.SaveSettings(_led2ImageSettings);
                OnLED2ImageSettingsChanged?.Invoke(_led2ImageSettings);
            }
        }

        /// <summary>
        /// Dapatkan LED2 Image Path
        /// </summary>
        public string GetLED2ImagePath()
        {
            return _led2ImageSettings?.ImagePath;
        }

        /// <summary>
        /// Set LED2 Image Path
        /// </summary>
        public void SetLED2ImagePath(string path)
        {
            if (_led2ImageSettings != null)
            {
                _led2ImageSettings.ImagePath = path;
                LED2ImageSettingsManager.SaveSettings(_led2ImageSettings);
                OnLED2ImageSettingsChanged?.Invoke(_led2ImageSettings);
            }
        }

        /// <summary>
        /// Dapatkan Image Mode (dari LED1 settings)
        /// </summary>
        public ImageMode GetImageMode()
        {
            // The mode is read only from the LED1 image settings; SetImageMode keeps LED2 in step.
            return _led1ImageSettings?.ImageMode ?? ImageMode.Disabled;
        }

        /// <summary>
        /// Set Image Mode untuk kedua-dua LED1 dan LED2
        /// </summary>
        public void SetImageMode(ImageMode mode)
        {
            // Both objects must exist or nothing changes, so the two displays never end up with
            // different modes.
            if (_led1ImageSettings != null && _led2ImageSettings != null)
            {
                _led1ImageSettings.ImageMode = mode;
                _led2ImageSettings.ImageMode = mode;
                LED1ImageSettingsManager.SaveSettings(_led1ImageSettings);
                LED2ImageSettingsManager.SaveSettings(_led2ImageSettings);
                OnLED1ImageSettingsChanged?.Invoke(_led1ImageSettings);
                OnLED2ImageSettingsChanged?.Invoke(_led2ImageSettings);
            }
        }

        #endregion
    }
}
