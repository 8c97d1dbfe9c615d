/*
 * Holds the LED layout and font tuning values, pushes them to the display and writes them to the
 * LED1 and LED2 settings stores. LoadAndApply copies saved LED1 values into the fields and, when
 * the external display is a LedDisplayForm, sets them on that form directly. ApplySliderValue
 * changes one field, forwards it through DisplayService and then saves everything. The simple,
 * rotate and LED2 flags are not kept in fields. Their getters read the live LedDisplayForm when
 * there is one and the saved store otherwise; their setters update the display and rewrite just
 * that flag in the store.
 */
using System;
using System.Windows.Forms;
using ArcheryTimerSystem.Display;
using ArcheryTimerSystem.Services;
using ArcheryTimerSystem.Utils;

namespace ArcheryTimerSystem
{
    /// <summary>
    /// Persistence and LED rendering of the designer font/layout tuning values
    /// (font sizes, panel scaling, text positions, rotate/simple mode, LED2).
    /// The right panel remains the UI; this class owns what those sliders and
    /// toggles do.
    /// </summary>
    internal sealed class LedSettingsController
    {
        /// <summary>
        /// Used only through a LedDisplayForm type check; with any other display, the form-specific
        /// calls are skipped.
        /// </summary>
        private readonly IExternalDisplay _external;
        /// <summary>
        /// May be null. Every call through it is null-conditional, so fields still change and get
        /// saved without it.
        /// </summary>
        private readonly DisplayService _display;

        /// <summary>
        /// Defaults used until LoadAndApply finds saved LED1 settings; the position offsets below
        /// start at 0.
        /// </summary>
        private int _masaFontSize = 80;
        private int _primaryTextFont = 50;
        private int _secondaryTextFont = 60;
        private int _abcdefFontScale = 24;
        /// <summary>
        /// Panel scale in percent: 100 is sent as 1.0f and 85 as 0.85f.
        /// </summary>
        private int _panel1Size = 100;
        private int _panelBaseWidth = 312;
        private int _panelBaseHeight = 318;
        private int _primaryTextX;
        private int _primaryTextY;
        private int _headerBottomPos;
        private int _secondaryTextX;
        private int _sequencePosX;
        private int _panelBawahOffset;

        public LedSettingsController(IExternalDisplay external, DisplayService display)
        {
            _external = external;
            _display = display;
        }

        /// <summary>Load saved LED1 and LED2 font-size/layout preferences and apply them.</summary>
        public void LoadAndApply()
        {
            // Any exception is logged and the rest of the load is skipped. For example, a failure
            // in the LED1 part means LED2 is not applied.
            try
            {
                LED1Settings led1Settings = SettingsManager.LoadSettings();
                if (led1Settings != null)
                {
                    _masaFontSize = led1Settings.MasaFontSize;
                    _primaryTextFont = led1Settings.PrimaryTextFontSize;
                    _secondaryTextFont = led1Settings.SecondaryTextFontSize;
                    _abcdefFontScale = led1Settings.ABCDEFFontScale;
                    _panel1Size = led1Settings.Panel1Size;
                    _panelBaseWidth = led1Settings.PanelBaseWidth;
                    _panelBaseHeight = led1Settings.PanelBaseHeight;
                    _primaryTextX = led1Settings.PrimaryTextX;
                    _primaryTextY = led1Settings.PrimaryTextY;
                    _headerBottomPos = led1Settings.HeaderBottomPos;
                    _secondaryTextX = led1Settings.SecondaryTextX;
                    _sequencePosX = led1Settings.SequencePosX;
                    _panelBawahOffset = led1Settings.PanelBawahOffset;

                    // The base panel size is set before the percent scale is applied.
                    if (_external is LedDisplayForm led1Form)
                    {
                        led1Form.SetMainTimeFontSize(_masaFontSize);
                        led1Form.SetPrimaryTextFontSizePt(_primaryTextFont);
                        led1Form.SetSecondaryTextFontSizePt(_secondaryTextFont);
                        led1Form.SetABCDEFFontSizePt(_abcdefFontScale);
                        led1Form.SetPanelBaseSize(_panelBaseWidth, _panelBaseHeight);
                        led1Form.ResizePanel1(_panel1Size / 100f);
                        led1Form.SetPrimaryTextX(_primaryTextX);
                        led1Form.SetPrimaryTextY(_primaryTextY);
                        led1Form.SetHeaderBottomVerticalOffset(_headerBottomPos);
                        led1Form.SetSecondaryTextX(_secondaryTextX);
                        led1Form.SetSequencePosX(_sequencePosX);
                        led1Form.SetPanelBawahOffset(_panelBawahOffset);
                    }

                    // Called after the fields are filled. Each of these setters also loads the
                    // LED1 store, changes one flag and saves it back.
                    SetSimpleModeEnabled(led1Settings.IsSimpleModeEnabled);
                    SetRotateModeEnabled(led1Settings.IsRotateModeEnabled);
                }

                // LED2 settings use LED2-specific parameter and form members.
                LED2Settings led2Settings = LED2SettingsManager.LoadSettings();
                // LED2 receives the font size, header offset and panel scale held in the fields.
                // From the LED2 store only the enabled flag is used, and only when the LED form
                // exists.
                if (led2Settings != null)
                {
                    if (_external is LedDisplayForm led2Form)
                    {
                        led2Form.SetMainTimeFontSize2(_masaFontSize);
                        led2Form.SetHeaderBottomVerticalOffset2(_headerBottomPos);
                        led2Form.ResizePanel2(_panel1Size / 100f);
                        SetLED2Enabled(led2Settings.IsLED2Enabled);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error loading saved settings", ex);
            }
        }

        /// <summary>Apply one right-panel slider change and persist it.</summary>
        public void ApplySliderValue(string name, int value)
        {
            // An unrecognised name changes no field, but the save below still runs.
            switch (name)
            {
                case "Timing":
                    _masaFontSize = value;
                    _display?.SetMainTimeFontSize(value);
                    break;
                case "PrimaryFont":
                    _primaryTextFont = value;
                    _display?.SetPrimaryTextFontSizePt(value);
                    break;
                case "SecondaryFont":
                    _secondaryTextFont = value;
                    _display?.SetSecondaryTextFontSizePt(value);
                    break;
                case "SequenceFont":
                    _abcdefFontScale = value;
                    _display?.SetABCDEFFontSizePt(value);
                    break;
                case "PanelScale":
                    _panel1Size = value;
                    _display?.ResizePanel(value / 100f);
                    break;
                case "PrimaryX":
                    _primaryTextX = value;
                    _display?.SetPrimaryTextX(value);
                    break;
                case "PrimaryY":
                    _primaryTextY = value;
                    _display?.SetPrimaryTextY(value);
                    break;
                // SecondaryY drives the header-bottom offset, which is stored as HeaderBottomPos.
                case "SecondaryY":
                    _headerBottomPos = value;
                    _display?.SetHeaderBottomOffset(value);
                    break;
                case "SecondaryX":
                    _secondaryTextX = value;
                    _display?.SetSecondaryTextX(value);
                    break;
                case "SequenceX":
                    _sequencePosX = value;
                    _display?.SetSequencePosX(value);
                    break;
                // SequenceY goes straight to the LED form. With any other display it only updates
                // the field and, through the save, the stored value.
                case "SequenceY":
                    _panelBawahOffset = value;
                    if (_external is LedDisplayForm panelBawahForm)
                    {
                        panelBawahForm.SetPanelBawahOffset(value);
                    }
                    break;
                // Width and height are floored at 100 (60 becomes 100) and always sent as a pair,
                // with the other dimension taken from its field.
                case "PanelW":
                    _panelBaseWidth = Math.Max(100, value);
                    _display?.SetPanelBaseSize(_panelBaseWidth, _panelBaseHeight);
                    break;
                case "PanelH":
                    _panelBaseHeight = Math.Max(100, value);
                    _display?.SetPanelBaseSize(_panelBaseWidth, _panelBaseHeight);
                    break;
            }

            // Persist LED1 settings whenever any slider changes.
            SaveCurrentSettings();
        }

        /// <returns>
        /// The currently-saved LED1 settings (freshly created when none exist
        /// yet); the shell feeds them back into the right panel sliders.
        /// </returns>
        public LED1Settings GetCurrentSliderSettings()
        {
            // Reads the store rather than the fields; because every slider change is saved, the
            // two normally agree. A null from the store is replaced by a new LED1Settings.
            return SettingsManager.LoadSettings() ?? new LED1Settings();
        }

        // ------------------------------ persistence ------------------------------

        private void SaveCurrentSettings()
        {
            // The mode flags are read from the live form, or kept as saved without an LED form.
            SettingsManager.SaveSettings(new LED1Settings
            {
                MasaFontSize = _masaFontSize,
                PrimaryTextFontSize = _primaryTextFont,
                SecondaryTextFontSize = _secondaryTextFont,
                ABCDEFFontScale = _abcdefFontScale,
                Panel1Size = _panel1Size,
                PanelBaseWidth = _panelBaseWidth,
                PanelBaseHeight = _panelBaseHeight,
                PrimaryTextX = _primaryTextX,
                PrimaryTextY = _primaryTextY,
                HeaderBottomPos = _headerBottomPos,
                SecondaryTextX = _secondaryTextX,
                SequencePosX = _sequencePosX,
                PanelBawahOffset = _panelBawahOffset,
                IsSimpleModeEnabled = GetSimpleModeEnabled(),
                IsRotateModeEnabled = GetRotateModeEnabled()
            });

            // LED2 is saved with the same font sizes and header offset as LED1, and Panel2Size
            // takes the LED1 panel scale.
            LED2SettingsManager.SaveSettings(new LED2Settings
            {
                MasaFontSize = _masaFontSize,
                PrimaryTextFontSize = _primaryTextFont,
                SecondaryTextFontSize = _secondaryTextFont,
                ABCDEFFontScale = _abcdefFontScale,
                Panel2Size = _panel1Size,
                HeaderBottomPos = _headerBottomPos,
                IsLED2Enabled = GetLED2Enabled()
            });
        }

        // ------------------------------ LED2 / mode toggles ------------------------------

        public void SetLED2Enabled(bool enabled)
        {
            // Updates the display first, then rewrites only the LED2 flag in the store, keeping
            // its other saved values.
            _display?.ToggleLED2(enabled);

            LED2Settings settings = LED2SettingsManager.LoadSettings();
            settings.IsLED2Enabled = enabled;
            LED2SettingsManager.SaveSettings(settings);
        }

        public bool GetLED2Enabled()
        {
            // Without the LED form the saved flag stands, so a save does not turn it off.
            return _external is LedDisplayForm led2Form ? led2Form.IsLED2Enabled : LED2SettingsManager.LoadSettings().IsLED2Enabled;
        }

        public void ToggleSimpleMode()
        {
            // Reads the current state from the form or the store and applies the inverse; for
            // example, a saved false with no LED form becomes true.
            SetSimpleModeEnabled(!GetSimpleModeEnabled());
        }

        public void SetSimpleModeEnabled(bool enabled)
        {
            // Follows the same load-change-save pattern as SetLED2Enabled against the LED1 store.
            // A later SaveCurrentSettings writes the flag again through GetSimpleModeEnabled.
            _display?.SetSimpleMode(enabled);

            LED1Settings settings = SettingsManager.LoadSettings();
            settings.IsSimpleModeEnabled = enabled;
            SettingsManager.SaveSettings(settings);
        }

        public bool GetSimpleModeEnabled()
        {
            // When the LED form exists, its own flag takes precedence over the stored value.
            return _external is LedDisplayForm simpleModeForm ? simpleModeForm.IsSimpleModeEnabled : SettingsManager.LoadSettings().IsSimpleModeEnabled;
        }

        public void ToggleRotateMode()
        {
            SetRotateModeEnabled(!GetRotateModeEnabled());
        }

        public void SetRotateModeEnabled(bool enabled)
        {
            _display?.SetRotateMode(enabled);

            LED1Settings settings = SettingsManager.LoadSettings();
            settings.IsRotateModeEnabled = enabled;
            SettingsManager.SaveSettings(settings);
        }

        public bool GetRotateModeEnabled()
        {
            return _external is LedDisplayForm rotateModeForm ? rotateModeForm.IsRotateModeEnabled : SettingsManager.LoadSettings().IsRotateModeEnabled;
        }
    }
}
