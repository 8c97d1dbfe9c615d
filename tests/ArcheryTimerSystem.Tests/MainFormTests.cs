/*
 * Drives a real MainForm. Start builds and shows it, and the tests reach its TimerControlPanel by
 * name and the LED window through that panel's ExternalDisplay. Settings, LED settings and
 * appSettings are written before Start, because that is when the form reads them. The tests check
 * the phase buttons, license and trial gating, the About labels and the error log. Dispose closes
 * the form before the base class restores the config and deletes the temporary settings folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcheryTimerSystem.Display;
using ArcheryTimerSystem.License;
using ArcheryTimerSystem.Timing;
using ArcheryTimerSystem.Utils;
using Xunit;

namespace ArcheryTimerSystem.Tests
{
    public class MainFormTests : TestBase
    {
        private MainForm _form;
        /// <summary>
        /// Looked up by name on each use, so it only works after Start has created the form.
        /// </summary>
        private TimerControlPanel Panel => Find<TimerControlPanel>(_form, "timerControlPanel");
        /// <summary>
        /// The main form must hand the panel an LedDisplayForm as its external display, or this
        /// cast throws.
        /// </summary>
        private LedDisplayForm Led => (LedDisplayForm)Panel.ExternalDisplay;

        private void Start()
        {
            _form = new MainForm();
            _form.Show();
        }

        /// <summary>
        /// The form goes first, so its windows are released before TestBase deletes the folder
        /// their settings came from.
        /// </summary>
        public override void Dispose()
        {
            _form?.Dispose();
            base.Dispose();
        }

        [Fact]
        public void Start_shows_the_LED_window_with_the_saved_settings_and_closing_closes_it()
        {
            // Saved into the temporary settings folder, where MainForm loads them while it starts.
            SettingsManager.SaveSettings(new LED1Settings { IsSimpleModeEnabled = true, IsRotateModeEnabled = true });
            LED2SettingsManager.SaveSettings(new LED2Settings { IsLED2Enabled = true });
            Start();
            Assert.True(Led.Visible);
            Assert.True(Led.IsSimpleModeEnabled);
            Assert.True(Led.IsRotateModeEnabled);
            Assert.True(Led.IsLED2Enabled);

            // The reference is kept because the Led property goes through the panel, and that path
            // is not used after the form closes.
            LedDisplayForm led = Led;
            _form.Close();
            // Closing the main form must dispose the LED window as well.
            Assert.True(led.IsDisposed);
        }

        [Fact]
        public void Practice_and_scoring_buttons_set_the_banner_and_enable_start()
        {
            Start();
            // Start stays disabled until a session phase has been chosen.
            Assert.False(Find<Button>(Panel, "buttonStartTimer").Enabled);
            Click(_form, "buttonPractice");
            Assert.True(Find<Button>(Panel, "buttonStartTimer").Enabled);
            // Practice writes its banner to the label ending in 1, and Scoring writes to the label
            // ending in 2 with END 1 beneath it.
            Assert.Equal("PRACTICE", Find<Label>(Led, "labelHeaderAtas1").Text);
            Click(_form, "buttonScoring");
            Assert.Equal("SCORING", Find<Label>(Led, "labelHeaderAtas2").Text);
            Assert.Equal("END 1", Find<Label>(Led, "labelHeaderBawah1").Text);
        }

        [Fact]
        public void Unlicensed_the_sequence_selector_stays_on_AB_CD()
        {
            Start();
            ComboBox sequence = Find<ComboBox>(_form, "comboBoxSequence");
            // Without a license the selector is locked on AB_CD but still holds every ShootingMode
            // value.
            Assert.False(sequence.Enabled);
            Assert.Equal(ShootingMode.AB_CD, sequence.SelectedItem);
            Assert.Equal(Enum.GetValues(typeof(ShootingMode)).Length, sequence.Items.Count);
        }

        [Fact]
        public void Trial_unlocks_the_sequence_selector_other_presets_and_manual_timing()
        {
            // Trial is switched on before Start, because the form applies gating when it is built.
            SetAppSetting("EnableTrial", "true");
            Start();
            ComboBox sequence = Find<ComboBox>(_form, "comboBoxSequence");
            Assert.True(sequence.Enabled);
            // Picking a mode in the combo box updates both the panel's group label and the LED
            // group label.
            sequence.SelectedItem = ShootingMode.ABC_DEF;
            Assert.Equal("ABC", Find<Label>(Panel, "labelLeftGroup").Text);
            Assert.Equal("DEF", Find<Label>(Led, "labelDEF1").Text);

            Click(Panel, "button120");
            Assert.Equal("120", Find<Label>(Led, "labelMasaUtama1").Text);

            // The manual-timing check box has no name here, so it is found as the only CheckBox
            // inside panelTimermanual.
            CheckBox manual = Panel.Controls.Find("panelTimermanual", true).Single().Controls.OfType<CheckBox>().Single();
            Assert.True(manual.Enabled);
            manual.Checked = true;
            // Manual timing disables the preset buttons.
            Assert.False(Find<Button>(Panel, "button120").Enabled);
            Find<NumericUpDown>(Panel, "numGreen").Value = 100;
            // 130 is the 100 green seconds plus the default 30-second yellow step shown in the
            // other tests.
            Assert.Equal("130", Find<Label>(Led, "labelMasaUtama1").Text);
        }

        [Fact]
        public void About_shows_version_serial_and_trial_and_a_licence_save_refreshes_labels_and_gating()
        {
            Start();
            string serial = LicenseService.GetCurrentSerial();
            // The expected text uses "N/A" in place of a null serial, the same fallback the label
            // gives.
            Assert.Equal($"Version 20.0.0 | Serial: {serial ?? "N/A"}", Find<Label>(Panel, "lblVersionSerial").Text);
            Assert.Equal("License: TRIAL", Find<Label>(Panel, "lblLicenseStatus").Text);

            SetAppSetting("LicensedSerials", serial.ToLower());
            ((AboutPanelController)Field<object>(Panel, "_about")).OnLicenseSaved();
            Assert.Equal("License: VALID", Find<Label>(Panel, "lblLicenseStatus").Text);
            Assert.True(Find<ComboBox>(_form, "comboBoxSequence").Enabled);
        }

        [Fact]
        public void Errors_are_logged_under_the_application_data_folder()
        {
            // File output is turned on only for this call and turned off again in finally, so that
            // other tests write no log files.
            Logger.FileOutputDisabled = false;
            try
            {
                Logger.Error("Unhandled exception pada UI thread", new InvalidOperationException("ujian"));
            }
            finally
            {
                Logger.FileOutputDisabled = true;
            }
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The log file sits under ApplicationData in ArcheryTimerSystem\Logs.
            Assert.StartsWith(Path.Combine(appData, "ArcheryTimerSystem", "Logs"), Logger.CurrentLogFilePath);
            // The logged line joins the exception type and its message with " - ".
            Assert.Contains("InvalidOperationException - ujian", File.ReadAllText(Logger.CurrentLogFilePath));
        }
    }
}
