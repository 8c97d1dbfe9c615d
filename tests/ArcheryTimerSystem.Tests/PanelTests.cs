/*
 * Drives a TimerControlPanel hosted by PanelTestBase. The tests check end and turn counting, arrow
 * and Enter keys, group layouts, license gating, reset, panel toggles, buzzer choice and the LED
 * title lines. Input comes from button clicks, control values, public panel methods, or the
 * private ProcessCmdKey called through reflection. Results are read from the panel's labels and
 * from the LED window's labels. Nothing is licensed here, so the panel starts in AB_CD with no
 * phase selected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArcheryTimerSystem.Timing;
using Xunit;

namespace ArcheryTimerSystem.Tests
{
    public class PanelTests : PanelTestBase
    {
        /// <summary>
        /// Reads a panel label's text by control name.
        /// </summary>
        private string Value(string name) => Find<Label>(Panel, name).Text;

        /// <summary>
        /// Calls the panel's command-key handler directly with an empty Message, as a form does for
        /// shortcut keys, so no real keyboard focus is needed.
        /// </summary>
        private void PressKey(Keys key) => Call(Panel, "ProcessCmdKey", new Message(), key);

        [Fact]
        public void Next_and_prev_move_the_turn_and_even_ends_swap_the_two_groups()
        {
            // AB_CD has two turns per end. The first Next goes to turn 2; the second wraps to turn
            // 1 of end 2.
            Click(Panel, "buttonNext");
            Assert.Equal("2", Value("labelTurnValue"));
            Click(Panel, "buttonNext");
            Assert.Equal("2", Value("labelEndValue"));
            Assert.Equal("1", Value("labelTurnValue"));
            // In even ends CD shoots first, so the left group and the two LED group labels swap.
            Assert.Equal("CD", Value("labelLeftGroup"));
            Assert.Equal("CD", LedText("labelABC1"));
            Assert.Equal("AB", LedText("labelDEF1"));

            // Prev from end 2, turn 1 wraps back to end 1, turn 2.
            Click(Panel, "buttonPrev");
            Assert.Equal("1", Value("labelEndValue"));
            Assert.Equal("2", Value("labelTurnValue"));
        }

        [Fact]
        public void Arrow_keys_move_the_end_and_the_turn()
        {
            // Up and Down move the end by one, starting from end 1. Right and Left move the turn
            // and wrap across ends: two Lefts from end 2, turn 2 land on end 1, turn 2.
            PressKey(Keys.Up);
            PressKey(Keys.Up);
            Assert.Equal("3", Value("labelEndValue"));
            PressKey(Keys.Down);
            Assert.Equal("2", Value("labelEndValue"));
            PressKey(Keys.Right);
            Assert.Equal("2", Value("labelTurnValue"));
            PressKey(Keys.Left);
            PressKey(Keys.Left);
            Assert.Equal("1", Value("labelEndValue"));
            Assert.Equal("2", Value("labelTurnValue"));

            // In the title box the arrows move the caret, not the sequence.
            Panel.ActiveControl = Find<TextBox>(Panel, "textBoxPrimaryText");
            PressKey(Keys.Right);
            Assert.Equal("2", Value("labelTurnValue"));
        }

        [Fact]
        public void Enter_starts_a_round_only_in_a_session_phase()
        {
            // With no phase chosen, Enter must not start the round timer.
            PressKey(Keys.Return);
            Assert.False(Field<Timer>(Panel, "timerRound").Enabled);
            Panel.SelectPhase(SessionPhase.Practice);
            PressKey(Keys.Return);
            Assert.True(Field<Timer>(Panel, "timerRound").Enabled);
        }

        [Fact]
        public void A_mode_with_three_groups_shows_one_active_group_in_turn()
        {
            // Three-group modes show one active-group label instead of the left and right group
            // labels. On the LED, labelABCsahaja carries the group.
            Panel.SelectMode(ShootingMode.ABC_DEF_GHI);
            Assert.True(Find<Label>(Panel, "labelActiveGroup").Visible);
            Assert.False(Find<Label>(Panel, "labelLeftGroup").Visible);
            Assert.Equal("ABC", LedText("labelABCsahaja"));
            // Two Next presses move ABC to DEF to GHI. On the last turn of an end, the stop button
            // reads STOP END.
            Click(Panel, "buttonNext");
            Click(Panel, "buttonNext");
            Assert.Equal("GHI", Value("labelActiveGroup"));
            Assert.Equal("GHI", LedText("labelABCsahaja"));
            Assert.Equal("STOP END", Find<Button>(Panel, "buttonStopEarly").Text);
        }

        [Fact]
        public void Unlicensed_only_the_90_second_preset_applies_and_manual_timing_is_locked()
        {
            CheckBox manual = Panel.Controls.Find("panelTimermanual", true).Single().Controls.OfType<CheckBox>().Single();
            // Unlicensed, the manual-timing check box is disabled.
            Assert.False(manual.Enabled);

            Click(Panel, "button90");
            // The chosen preset is marked LimeGreen, and the LED shows the time as three digits
            // with a leading zero.
            Assert.Equal(Color.LimeGreen, Find<Button>(Panel, "button90").BackColor);
            Assert.Equal("090", LedText("labelMasaUtama1"));
        }

        [Fact]
        public void Reset_restores_the_default_timings_and_the_first_turn_but_keeps_the_phase()
        {
            // A phase, a later turn and changed timings give the reset something to undo.
            Panel.SelectPhase(SessionPhase.Practice);
            Click(Panel, "buttonNext");
            Click(Panel, "buttonNext");
            Find<NumericUpDown>(Panel, "numRed").Value = 5;
            Find<NumericUpDown>(Panel, "numYellow").Value = 20;

            Panel.ResetInitialValues();
            // The defaults are 10 seconds red and 30 seconds yellow.
            Assert.Equal(10, Find<NumericUpDown>(Panel, "numRed").Value);
            Assert.Equal(30, Find<NumericUpDown>(Panel, "numYellow").Value);
            Assert.Equal("1", Value("labelEndValue"));
            // The phase survives the reset, so its banner stays and Start stays enabled.
            Assert.Equal("PRACTICE", LedText("labelHeaderAtas1"));
            Assert.Equal("END 1", LedText("labelHeaderBawah1"));
            Assert.True(Find<Button>(Panel, "buttonStartTimer").Enabled);
        }

        [Fact]
        public void Timing_and_about_toggle_their_panels()
        {
            Panel.togglePanelTimermanual();
            Assert.True(Panel.IsPanelTimermanualVisible());
            // Opening About hides the timing panel; toggling About again closes it.
            Panel.togglePanelAbout();
            Assert.True(Panel.IsPanelAboutVisible());
            Assert.False(Panel.IsPanelTimermanualVisible());
            Panel.togglePanelAbout();
            Assert.False(Panel.IsPanelAboutVisible());
        }

        [Fact]
        public void The_sound_list_holds_the_buzzer_resources_and_the_manual_buzzer_plays_the_selection()
        {
            ComboBox sounds = Find<ComboBox>(Panel, "comboBoxSound");
            // The list holds only the buzzer resources, here beep2. The test button loads the
            // selection and then plays it once, so these are the last two recorded calls.
            Assert.Equal(new[] { "beep2" }, sounds.Items.Cast<string>());
            Click(Panel, "buttonSoundTest");
            Assert.Equal(new[] { "init beep2", "once" }, Sound.Calls.Skip(Sound.Calls.Count - 2));
        }

        [Fact]
        public void Title_boxes_set_the_LED_title_lines_and_come_back_after_the_phase_banner()
        {
            Find<TextBox>(Panel, "textBoxPrimaryText").Text = "KEJOHANAN";
            Find<TextBox>(Panel, "textBoxSubText").Text = "2026";
            Assert.Equal("KEJOHANAN", LedText("labelHeaderAtas1"));
            Assert.Equal("2026", LedText("labelHeaderBawah2"));

            // A phase banner replaces the primary title while the phase is set.
            Panel.SelectPhase(SessionPhase.Practice);
            Assert.Equal("PRACTICE", LedText("labelHeaderAtas1"));
            Click(Panel, "buttonStartTimer");
            // Ten ticks run out the 10-second prep. The title then returns in white.
            for (int i = 0; i < 10; i++) TickRound();
            Assert.Equal("KEJOHANAN", LedText("labelHeaderAtas1"));
            Assert.Equal(Color.White, Find<Label>(Led, "labelHeaderAtas1").ForeColor);
        }
    }
}
