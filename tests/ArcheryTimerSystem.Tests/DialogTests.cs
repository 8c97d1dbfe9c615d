/*
 * Drives the countdown, LED setting and media dialogs against the panel and LED form supplied by
 * PanelTestBase. Buttons are clicked as an operator would click them, then the LED labels, panel
 * state and saved settings are read back. The countdown test invokes the panel's tick handler by
 * name, so it does not wait on real time. One test starts a second panel to show that settings
 * saved by the LED dialog are applied at the next start.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcheryTimerSystem.Controls;
using ArcheryTimerSystem.Display;
using ArcheryTimerSystem.FormControl;
using ArcheryTimerSystem.Utils;
using Xunit;

namespace ArcheryTimerSystem.Tests
{
    public class DialogTests : PanelTestBase
    {
        /// <summary>
        /// Looks only one level below root's direct children, which finds buttons placed inside a
        /// container on the form. Single throws if the caption is missing or appears twice, and
        /// that fails the test.
        /// </summary>
        private static Button ButtonWithText(Control root, string text)
            => root.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == text);

        [Fact]
        public void Countdown_starts_from_the_entry_adds_a_minute_ticks_and_stops()
        {
            Panel.SelectCountdownPhase();
            using (var form = new FormCountdown(Panel))
            {
                form.Show();
                // The entry box is looked for inside the form's first control, so this relies on
                // the dialog keeping its controls in one container at index 0.
                MaskedTextBox entry = form.Controls[0].Controls.OfType<MaskedTextBox>().Single();
                entry.Text = "01:30";
                ButtonWithText(form, "▶").PerformClick();
                Assert.True(Panel.IsCountdownRunning);
                Assert.Equal("01:30", LedText("labelMasaUtama1"));

                // Worked case: 01:30 is 90 seconds, and +1 MIN makes 150, shown as 02:30. One tick
                // drops it to 149, shown as 02:29. Stop then keeps 149 as the remaining seconds.
                ButtonWithText(form, "+1 MIN").PerformClick();
                Assert.Equal("02:30", LedText("labelMasaUtama1"));
                Call(Panel, "timerCountdown_Tick", this, EventArgs.Empty);
                Assert.Equal("02:29", LedText("labelMasaUtama1"));

                ButtonWithText(form, "■").PerformClick();
                Assert.False(Panel.IsCountdownRunning);
                Assert.Equal(149, Panel.CountdownRemainingSeconds);

                ButtonWithText(form, "5 min").PerformClick();
                // The preset writes into the entry box, so the expected value is read from
                // entry.Text rather than from the LED.
                Assert.Equal("05:00", entry.Text);
            }
        }

        [Fact]
        public void A_zero_countdown_entry_turns_the_box_red_and_starts_nothing()
        {
            Panel.SelectCountdownPhase();
            using (var form = new FormCountdown(Panel))
            {
                form.Show();
                MaskedTextBox entry = form.Controls[0].Controls.OfType<MaskedTextBox>().Single();
                entry.Text = "00:00";
                ButtonWithText(form, "▶").PerformClick();
                // A rejected entry shows up here only as the box turning MistyRose and no
                // countdown starting.
                Assert.Equal(Color.MistyRose, entry.BackColor);
                Assert.False(Panel.IsCountdownRunning);
            }
        }

        /// <summary>
        /// Cases: 99:59 is the largest two-digit entry, which is 5999 seconds. 00:60 fails because
        /// the seconds must stay below 60, "0130" fails without its colon, and letters fail. Every
        /// failed parse is expected to leave parsed at 0.
        /// </summary>
        [Theory]
        [InlineData("99:59", true, 5999)]
        [InlineData("00:60", false, 0)]
        [InlineData("0130", false, 0)]
        [InlineData("ab:cd", false, 0)]
        public void Countdown_entries_are_read_as_minutes_and_seconds(string text, bool valid, int seconds)
        {
            Assert.Equal(valid, FormCountdown.TryParseMmSs(text, out int parsed));
            Assert.Equal(seconds, parsed);
        }

        [Fact]
        public void LED_setting_modes_and_sizes_are_saved_and_applied_at_the_next_start()
        {
            using (var form = new FormLEDSetting(Panel))
            {
                form.Show();
                // The clicks run in this order because rotate mode starts disabled and is enabled
                // once simple mode is switched on.
                Assert.False(Find<Button>(form, "btnRotateMode").Enabled);
                Click(form, "btnSimpleMode");
                Click(form, "btnRotateMode");
                Click(form, "btnLED2");
                Find<NumericUpDown>(form, "numPrimaryFont").Value = 20;
                Assert.Equal("Rotate Mode: ON", Find<Button>(form, "btnRotateMode").Text);
            }
            // These are checked after the dialog has been disposed, so the rotate setting has
            // already reached the LED labels by the time the dialog is gone.
            Assert.True(Find<LedTimeLabel>(Led, "labelMasaUtama1").RotateText90);
            Assert.True(Find<RotatedLabel>(Led, "labelABC1").RotateText90);
            Assert.Equal(20, SettingsManager.LoadSettings().PrimaryTextFontSize);
            Assert.True(LED2SettingsManager.LoadSettings().IsLED2Enabled);

            // A fresh LedDisplayForm and TimerControlPanel are built to confirm that the saved
            // modes and the 20-point header font are read back at start. The host is shown before
            // the assertions, so whatever the panel does on load has run.
            var nextLed = new LedDisplayForm();
            using (var host = new Form())
            {
                var nextPanel = new TimerControlPanel(nextLed, new RecordingSound());
                host.Controls.Add(nextPanel);
                host.Show();
                Assert.True(nextLed.IsSimpleModeEnabled);
                Assert.True(nextLed.IsRotateModeEnabled);
                Assert.True(nextLed.IsLED2Enabled);
                Assert.Equal(20f, Find<Label>(nextLed, "labelHeaderAtas1").Font.Size);
                // The second LED window is closed through its own panel so it does not outlive the
                // test.
                nextPanel.closeLEDpanel();
            }
        }

        [Fact]
        public void Media_offers_the_last_file_and_shows_and_hides_it_on_the_LED()
        {
            string image = Path.Combine(TempDir, "logo.png");
            // A real 40 by 20 PNG is written to the temporary folder, so the media dialog has an
            // existing image to offer. Only its file name is expected in the path box.
            using (var bitmap = new Bitmap(40, 20)) bitmap.Save(image, ImageFormat.Png);
            Panel.LastMediaFilePath = image;

            using (var form = new FormMedia(Panel))
            {
                form.Show();
                Assert.Equal("logo.png", Find<TextBox>(form, "txtFilePath").Text);
                Click(form, "btnShowOnLED");
                Assert.True(Panel.IsMediaVisible);
                // Pausing and then playing a still image leaves it on the LED, as the next
                // assertion checks.
                Click(form, "btnPause");
                Click(form, "btnPlay");
                Assert.True(Panel.IsMediaVisible);
                Click(form, "btnHideFromLED");
                Assert.False(Panel.IsMediaVisible);
            }
        }

        [Fact]
        public void Files_that_are_neither_image_nor_video_are_not_shown()
        {
            string text = Path.Combine(TempDir, "nota.txt");
            File.WriteAllText(text, "x");
            // ShowMedia is called directly on the panel with a .txt file, and the overlay is
            // expected to stay hidden.
            Panel.ShowMedia(text);
            Assert.False(Panel.IsMediaVisible);
        }
    }
}
