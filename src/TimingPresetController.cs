/*
 * Drives the timing inputs: a manual-timing checkbox, three NumericUpDown fields shown in place of
 * the Green, Yellow and Red combo boxes, and the preset buttons. CreateControls must run first,
 * because the other methods use the controls it makes. Edits in the fields go to the engine's
 * TimingSettings, while preset clicks and the manual toggle update the engine, the button colours
 * and the Green field. RefreshTimingDisplay copies the engine's shoot time back into Green. When
 * the idle display is allowed, it also applies the engine's full-time effects through the
 * callback.
 */
using ArcheryTimerSystem.Timing;
using ArcheryTimerSystem.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ArcheryTimerSystem
{
    /// <summary>
    /// Manual timing toggle, replacement Green/Yellow/Red inputs and the preset buttons.
    /// </summary>
    internal sealed class TimingPresetController
    {
        private static readonly Color PresetActiveColor = Color.LimeGreen;
        private static readonly Color PresetDefaultColor = Color.FromArgb(0, 120, 255);

        private const int DefaultPreset = TimingSettings.DefaultPreset;

        private readonly TimerEngine _engine;
        private readonly TableLayoutPanel _panelTimermanual;
        private readonly ComboBox _comboGreen;
        private readonly ComboBox _comboYellow;
        private readonly ComboBox _comboRed;
        /// <summary>
        /// Pairs of a preset number and its button; ApplyPreset and HighlightPreset compare against
        /// the number.
        /// </summary>
        private readonly (int Preset, Button Button)[] _presets;
        private readonly Func<bool> _isLicensed;
        private readonly Func<bool> _canShowIdleTime;
        private readonly Action<List<TimerEffect>> _applyEffects;

        /// <summary>
        /// True only while RefreshTimingDisplay writes Green, so that write is not sent back to the
        /// engine as a manual shoot time.
        /// </summary>
        private bool _suppressGreenHandler;

        public TimingPresetController(
            TimerEngine engine,
            TableLayoutPanel panelTimermanual,
            ComboBox comboGreen,
            ComboBox comboYellow,
            ComboBox comboRed,
            (int, Button)[] presets,
            Func<bool> isLicensed,
            Func<bool> canShowIdleTime,
            Action<List<TimerEffect>> applyEffects)
        {
            _engine = engine;
            _panelTimermanual = panelTimermanual;
            _comboGreen = comboGreen;
            _comboYellow = comboYellow;
            _comboRed = comboRed;
            _presets = presets;
            _isLicensed = isLicensed;
            _canShowIdleTime = canShowIdleTime;
            _applyEffects = applyEffects;
        }

        public CheckBox ManualCheckBox { get; private set; }
        public NumericUpDown Green { get; private set; }
        public NumericUpDown Yellow { get; private set; }
        public NumericUpDown Red { get; private set; }

        /// <summary>
        /// False until CreateControls has made the checkbox.
        /// </summary>
        public bool IsManualOn => ManualCheckBox != null && ManualCheckBox.Checked;

        public void CreateControls()
        {
            // Enabled reflects the license only at creation time; nothing in this class changes it
            // later.
            ManualCheckBox = new CheckBox
            {
                Text = "Guna Manual Timing",
                AutoSize = true,
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 10f, FontStyle.Bold),
                Margin = new Padding(12, 20, 4, 4),
                Enabled = _isLicensed()
            };
            ManualCheckBox.CheckedChanged += (s, e) => SetManualMode(ManualCheckBox.Checked);

            // Three 28 percent columns and one 16 percent column add up to 100; the checkbox takes
            // the last column of row 0.
            _panelTimermanual.ColumnCount = 4;
            _panelTimermanual.ColumnStyles.Clear();
            _panelTimermanual.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28f));
            _panelTimermanual.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28f));
            _panelTimermanual.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28f));
            _panelTimermanual.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            _panelTimermanual.Controls.Add(ManualCheckBox, 3, 0);

            Green = ReplaceComboWithNumeric(_comboGreen, "numGreen");
            Yellow = ReplaceComboWithNumeric(_comboYellow, "numYellow");
            Red = ReplaceComboWithNumeric(_comboRed, "numRed");

            // Yellow and Red changes always reach the engine and refresh the display. Green
            // refreshes only when SetShootManual reports that it accepted the value.
            Yellow.ValueChanged += (s, e) =>
            {
                _engine.Settings.SetYellow((int)Yellow.Value);
                RefreshTimingDisplay();
            };

            Red.ValueChanged += (s, e) =>
            {
                _engine.Settings.SetPrep((int)Red.Value);
                RefreshTimingDisplay();
            };

            Green.ValueChanged += (s, e) =>
            {
                if (_suppressGreenHandler) return;
                if (_engine.Settings.SetShootManual((int)Green.Value))
                    RefreshTimingDisplay();
            };
        }

        /// <summary>
        /// Keeps the original hidden ComboBox (and its Designer event wiring)
        /// but replaces the on-screen control with a NumericUpDown.
        /// </summary>
        private static NumericUpDown ReplaceComboWithNumeric(ComboBox combo, string name)
        {
            // Range 0 to 300 with step 1. Location, size, font and enabled state are copied, so
            // the field sits exactly where the combo was.
            var numeric = new NumericUpDown
            {
                Name = name,
                Minimum = 0,
                Maximum = 300,
                Increment = 1,
                Location = combo.Location,
                Size = new Size(combo.Width, combo.Height),
                Font = combo.Font,
                TextAlign = HorizontalAlignment.Center,
                Enabled = combo.Enabled
            };
            // The numeric is added to the combo's parent, so the combo must already have one.
            combo.Parent.Controls.Add(numeric);
            combo.Visible = false;
            return numeric;
        }

        public void SetManualMode(bool on)
        {
            // The current Green value is passed to the engine together with the on/off flag.
            _engine.Settings.SetManualMode(on, (int)Green.Value);

            foreach (var (_, button) in _presets)
                button.Enabled = !on;

            bool licensed = _isLicensed();
            Green.Enabled = on && licensed;
            // While manual mode is on, -1 leaves every preset button at the default colour, as
            // long as no preset uses -1. Turning manual mode off re-highlights the engine's last
            // preset.
            HighlightPreset(on ? -1 : _engine.Settings.LastPreset);
            RefreshTimingDisplay();
        }

        public void ApplyPreset(int preset)
        {
            // The default preset is free; the others require a license.
            if (preset != DefaultPreset && !_isLicensed())
            {
                // When an unlicensed user chooses a non-default preset, the method stops here
                // without touching the engine.
                MessageBox.Show("Unregistered Device. For Full Version Please Contact Vendor", "Trial Version");
                return;
            }
            // If the engine rejects the preset, the highlight and the display stay as they were.
            if (!_engine.Settings.ApplyPreset(preset)) return;

            HighlightPreset(preset);
            RefreshTimingDisplay();
        }

        public void HighlightPreset(int preset)
        {
            foreach (var (p, button) in _presets)
                button.BackColor = p == preset ? PresetActiveColor : PresetDefaultColor;
        }

        public void RefreshTimingDisplay()
        {
            TimingSettings ts = _engine.Settings;
            _suppressGreenHandler = true;
            try
            {
                // The value is clamped into Green's 0 to 300 range, so 400 becomes 300. The
                // finally block clears the flag even if the assignment throws.
                Green.Value = Math.Max(Green.Minimum,
                    Math.Min(Green.Maximum, ts.ShootSeconds));
            }
            finally
            {
                _suppressGreenHandler = false;
            }

            // The effects are built from the yellow time and applied only when the idle display
            // may be shown.
            if (_canShowIdleTime())
            {
                _applyEffects(_engine.FullTimeDisplayEffects(ts.YellowSeconds));
            }
        }

        public void ResetInputsToDefaults()
        {
            // Each assignment that changes a value fires its ValueChanged handler, so Red, Green
            // and Yellow reach the engine in that order. Green is not suppressed here.
            Red.Value = TimingSettings.DefaultPrepSeconds;
            Green.Value = 210;
            Yellow.Value = TimingSettings.DefaultYellowSeconds;
        }
    }
}
