/*
 * Runs the round clock without waiting. TickRound calls the private tick handler once per
 * simulated second, and the tests check the LED countdown text, its colour and the recorded buzzer
 * calls. StartPractice selects the Practice phase and presses start. Each turn then runs a
 * 10-second red prep and a 90-second shooting step, which turns yellow with 30 seconds left. The
 * tests also check pause, stop, emergency stop, EF and start gating.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ArcheryTimerSystem.Timing;
using Xunit;

namespace ArcheryTimerSystem.Tests
{
    public class RoundTests : PanelTestBase
    {
        /// <summary>
        /// The colour of the main LED time shows which step is running.
        /// </summary>
        private Color LedColor => Find<Label>(Led, "labelMasaUtama1").ForeColor;
        /// <summary>
        /// The most recent buzzer request.
        /// </summary>
        private string LastBuzz => Sound.Calls.Last();

        private void StartPractice()
        {
            Panel.SelectPhase(SessionPhase.Practice);
            Click(Panel, "buttonStartTimer");
        }

        private void Tick(int seconds)
        {
            for (int i = 0; i < seconds; i++) TickRound();
        }

        [Fact]
        public void A_full_end_runs_prep_and_shooting_for_each_group_then_moves_on()
        {
            StartPractice();
            // Start opens the 10-second prep in red with two buzzes.
            Assert.Equal("010", LedText("labelMasaUtama1"));
            Assert.Equal(Color.Red, LedColor);
            Assert.Equal("twice", LastBuzz);

            // After the prep, 90 seconds of shooting begin in lime with one buzz.
            Tick(10);
            Assert.Equal("090", LedText("labelMasaUtama1"));
            Assert.Equal(Color.Lime, LedColor);
            Assert.Equal("once", LastBuzz);

            // 60 seconds in, 30 remain and the display turns yellow.
            Tick(60);
            Assert.Equal("030", LedText("labelMasaUtama1"));
            Assert.Equal(Color.Yellow, LedColor);

            // When turn 1 runs out, turn 2 begins its own prep with two buzzes.
            Tick(30);
            Assert.Equal("010", LedText("labelMasaUtama1"));
            Assert.Equal("2", Find<Label>(Panel, "labelTurnValue").Text);
            Assert.Equal("twice", LastBuzz);

            // Turn 2 takes 100 ticks, 10 of prep and 90 of shooting. The end closes with three
            // buzzes, the sequence moves to end 2, turn 1, and the timer stops with 090 shown in
            // red.
            Tick(100);
            Assert.Equal("thrice", LastBuzz);
            Assert.Equal("2", Find<Label>(Panel, "labelEndValue").Text);
            Assert.Equal("1", Find<Label>(Panel, "labelTurnValue").Text);
            Assert.Equal("090", LedText("labelMasaUtama1"));
            Assert.Equal(Color.Red, LedColor);
            Assert.False(Field<Timer>(Panel, "timerRound").Enabled);
        }

        [Fact]
        public void Pause_stops_the_clock_and_start_resumes_at_the_same_second()
        {
            StartPractice();
            // 15 ticks are 10 of prep plus 5 of shooting, leaving 85 seconds.
            Tick(15);
            Click(Panel, "buttonPause");
            Assert.False(Field<Timer>(Panel, "timerRound").Enabled);
            Assert.False(Find<Button>(Panel, "buttonPause").Enabled);

            // Start after a pause resumes the countdown instead of restarting it.
            Click(Panel, "buttonStartTimer");
            Assert.True(Field<Timer>(Panel, "timerRound").Enabled);
            Assert.Equal("085", LedText("labelMasaUtama1"));
            TickRound();
            Assert.Equal("084", LedText("labelMasaUtama1"));
        }

        [Fact]
        public void Stop_turn_ends_only_a_shooting_step()
        {
            StartPractice();
            // During the prep, the stop button changes nothing.
            Click(Panel, "buttonStopEarly");
            Assert.Equal("1", Find<Label>(Panel, "labelTurnValue").Text);
            Assert.Equal("010", LedText("labelMasaUtama1"));

            // 12 ticks put the clock 2 seconds into shooting, so stop ends turn 1 and turn 2's
            // prep starts.
            Tick(12);
            Click(Panel, "buttonStopEarly");
            Assert.Equal("2", Find<Label>(Panel, "labelTurnValue").Text);
            Assert.Equal("010", LedText("labelMasaUtama1"));
            Assert.Equal("STOP END", Find<Button>(Panel, "buttonStopEarly").Text);
        }

        [Fact]
        public void Emergency_stop_ends_the_round_without_moving_the_sequence()
        {
            StartPractice();
            Tick(20);
            // 20 ticks in, the emergency stop halts the timer. The display goes back to 090 while
            // end, turn and banner stay as they were.
            Click(Panel, "buttonEmergencyStop");
            Assert.False(Field<Timer>(Panel, "timerRound").Enabled);
            Assert.Equal("1", Find<Label>(Panel, "labelEndValue").Text);
            Assert.Equal("1", Find<Label>(Panel, "labelTurnValue").Text);
            Assert.Equal("090", LedText("labelMasaUtama1"));
            Assert.Equal("PRACTICE", LedText("labelHeaderAtas1"));
        }

        [Fact]
        public void EF_shows_EF_in_red_and_the_next_start_begins_a_fresh_prep()
        {
            StartPractice();
            Tick(20);
            // EF shows "EF" in red and disables its own button.
            Click(Panel, "buttonEF");
            Assert.Equal("EF", LedText("labelMasaUtama1"));
            Assert.Equal(Color.Red, LedColor);
            Assert.False(Find<Button>(Panel, "buttonEF").Enabled);

            // The following start runs a new 10-second prep instead of resuming.
            Click(Panel, "buttonStartTimer");
            Assert.Equal("010", LedText("labelMasaUtama1"));
        }

        [Fact]
        public void Start_needs_a_practice_or_scoring_phase()
        {
            Assert.False(Find<Button>(Panel, "buttonStartTimer").Enabled);
            Panel.SelectPhase(SessionPhase.Scoring);
            Assert.True(Find<Button>(Panel, "buttonStartTimer").Enabled);
            Assert.Equal("SCORING", LedText("labelHeaderAtas1"));
            Assert.Equal("END 1", LedText("labelHeaderBawah1"));
            // A countdown phase disables Start again.
            Panel.SelectCountdownPhase();
            Assert.False(Find<Button>(Panel, "buttonStartTimer").Enabled);
        }
    }
}
