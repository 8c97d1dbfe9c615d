/*
 * Runs the round timer as a state machine and returns lists of TimerEffect commands for the UI to
 * apply in order. It owns the settings, the group sequence and the countdown as its state.
 * RoundStep counts the steps: 0 is idle, odd steps are prep and even steps are shooting, so with N
 * groups a round runs steps 1 to 2N and step 2N+1 ends it. Tick handlers for the round, the idle
 * display and the countdown each take one second off their own counters. Button handlers move the
 * sequence, change phase or stop.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ArcheryTimerSystem.Timing
{
    public class TimerEngine
    {
        public TimingSettings Settings { get; } = new TimingSettings();
        public ShootingSequence Sequence { get; } = new ShootingSequence();
        public CountdownTimer Countdown { get; } = new CountdownTimer();

        /// <summary>
        /// With two groups the steps are: 1 prep, 2 shoot, 3 prep, 4 shoot, and 5 finishes the
        /// round.
        /// </summary>
        public int RoundStep { get; set; }
        public bool IsIdle => RoundStep == 0;
        public bool IsPrep => RoundStep % 2 == 1;
        public bool IsShooting => RoundStep != 0 && (RoundStep % 2 == 0);
        /// <summary>
        /// Seconds left in the current step. While idle, OnIdleDisplayTick reuses it as a tick
        /// counter.
        /// </summary>
        public int StepSecondsLeft { get; set; }
        public int StepSecondsTotal { get; set; }

        /// <summary>
        /// Writes go through ForceShootSeconds, skipping the mode and zero checks. The value holds
        /// until a preset, yellow or mode change recomputes it.
        /// </summary>
        public int ShootSeconds
        {
            get => Settings.ShootSeconds;
            set => Settings.ForceShootSeconds(value);
        }

        /// <summary>
        /// StartFromIdle sets this so the first prep step after a mid-end start doesn't advance the
        /// turn a second time. It is cleared when consumed and on stop or phase change.
        /// </summary>
        public bool SkipSequenceAdvanceOnce { get; set; }

        public void ConfigureGroups(int count, string[] names)
            => Sequence.ConfigureGroups(count, names);

        /// <summary>
        /// Pads to three digits: 5 gives "005", 42 gives "042" and 120 gives "120". A negative
        /// value returns null, which callers either skip or replace with the plain number.
        /// </summary>
        public static string FormatMasa(int value)
        {
            if (value > 99) return value.ToString();
            if (value > 9) return "0" + value;
            if (value > -1) return "00" + value;
            return null;
        }

        /// <summary>
        /// The countdown phase puts its name in the end-text slot and leaves the phase text null.
        /// Other phases show the phase name over a label such as END 2.
        /// </summary>
        public TimerEffect BuildPhaseBannerEffect()
        {
            if (!Sequence.Phase.HasValue)
                return TimerEffect.HidePhaseBanner();

            if (Sequence.Phase.Value == SessionPhase.Countdown)
                return TimerEffect.ShowPhaseBanner(
                    phaseText: null,
                    endText: SessionPhaseNames.Banner(SessionPhase.Countdown));

            return TimerEffect.ShowPhaseBanner(
                SessionPhaseNames.Banner(Sequence.Phase.Value),
                SessionPhaseNames.EndLabel(Sequence.End));
        }

        #region Sequence buttons (Atas / Bawah / Tepi)
        /// <summary>
        /// Pairs refreshed labels with the banner because the banner's end number changes whenever
        /// the end does.
        /// </summary>
        private List<TimerEffect> SequenceLabelEffects() => new List<TimerEffect>
        {
            TimerEffect.UpdateSequenceLabels(Sequence.Describe()),
            BuildPhaseBannerEffect()
        };

        /// <summary>
        /// These buttons move only the sequence and leave RoundStep alone, so a running step
        /// carries on with the new labels.
        /// </summary>
        public List<TimerEffect> AdvanceNext()
        {
            Sequence.NextTurn();
            return SequenceLabelEffects();
        }

        public List<TimerEffect> AdvancePrev()
        {
            Sequence.PrevTurn();
            return SequenceLabelEffects();
        }

        public List<TimerEffect> AdvanceUp()
        {
            Sequence.NextEnd();
            return SequenceLabelEffects();
        }

        public List<TimerEffect> AdvanceDown()
        {
            Sequence.PrevEnd();
            return SequenceLabelEffects();
        }
        #endregion

        #region Round lifecycle (Mula / Hentikan / tick)
        /// <summary>
        /// Acts only when idle and past turn 1. It sets RoundStep to the shooting step just before
        /// this turn's prep, so turn 2 gives 2 and the next AdvanceRoundStep lands on prep step 3
        /// for the second group. At turn 1, RoundStep stays 0.
        /// </summary>
        public void StartFromIdle()
        {
            if (!IsIdle || Sequence.Turn <= 1) return;
            RoundStep = (Sequence.Turn - 1) * 2;
            SkipSequenceAdvanceOnce = true;
        }

        /// <summary>
        /// Only a shooting step can be cut short. It jumps straight to the next group's prep or to
        /// the round's finish, and otherwise returns no effects.
        /// </summary>
        public List<TimerEffect> StopTurnEarly(int prepSeconds, int yellowSeconds)
        {
            if (!IsShooting) return new List<TimerEffect>();
            return AdvanceRoundStep(prepSeconds, yellowSeconds);
        }

        /// <summary>
        /// Clears the step state but leaves the end and turn where they are. The banner is sent
        /// again only when a phase is set, since shooting steps hide it.
        /// </summary>
        public List<TimerEffect> EmergencyStop()
        {
            RoundStep = 0;
            StepSecondsLeft = 0;
            SkipSequenceAdvanceOnce = false;
            var effects = new List<TimerEffect> { TimerEffect.RoundStopped() };
            if (Sequence.Phase.HasValue)
                effects.Add(BuildPhaseBannerEffect());
            return effects;
        }
        #endregion

        #region Session Phase (Countdown / Practice / Scoring)
        /// <summary>
        /// The running and countdown flags are read before SetPhase puts the sequence back to end
        /// 1, turn 1. Leaving the countdown stops its timer and shows the labels again, and any
        /// running round is stopped without a buzzer.
        /// </summary>
        public List<TimerEffect> SelectPhase(SessionPhase phase)
        {
            bool wasRunning = !IsIdle;
            bool wasCountdown = Sequence.Phase == SessionPhase.Countdown;
            RoundStep = 0;
            StepSecondsLeft = 0;
            SkipSequenceAdvanceOnce = false;
            Sequence.SetPhase(phase);

            var effects = new List<TimerEffect>();
            if (wasCountdown)
            {
                Countdown.Stop();
                effects.Add(TimerEffect.SetTimerEnabled(TimerId.Countdown, false));
                effects.Add(TimerEffect.SetSequenceLabelsVisible(true));
                effects.Add(TimerEffect.RoundStoppedSilent());
            }
            else if (wasRunning)
            {
                effects.Add(TimerEffect.RoundStoppedSilent());
            }
            effects.Add(BuildPhaseBannerEffect());
            effects.Add(TimerEffect.UpdateSequenceLabels(Sequence.Describe()));
            return effects;
        }

        /// <summary>
        /// Shows the countdown's current remaining time in white without starting it, and hides the
        /// sequence labels.
        /// </summary>
        public List<TimerEffect> SelectCountdownPhase()
        {
            bool wasRunning = !IsIdle;
            RoundStep = 0;
            StepSecondsLeft = 0;
            SkipSequenceAdvanceOnce = false;
            Sequence.SetPhase(SessionPhase.Countdown);

            var effects = new List<TimerEffect>();
            if (wasRunning)
                effects.Add(TimerEffect.RoundStoppedSilent());
            effects.Add(TimerEffect.DisableFinishButtons());
            effects.Add(BuildPhaseBannerEffect());
            effects.Add(TimerEffect.SetSequenceLabelsVisible(false));

            effects.Add(TimerEffect.SetCountdownColor(Color.White));
            effects.Add(TimerEffect.SetCountdownText(CountdownTimer.Format(Countdown.Remaining)));

            effects.Add(TimerEffect.UpdateSequenceLabels(Sequence.Describe()));
            return effects;
        }

        /// <summary>
        /// If the phase has to change, its effects come before the start effects. A zero or
        /// negative value leaves the countdown stopped and its UI timer disabled.
        /// </summary>
        public List<TimerEffect> StartCountdown(int seconds)
        {
            var effects = new List<TimerEffect>();
            if (Sequence.Phase != SessionPhase.Countdown)
                effects.AddRange(SelectCountdownPhase());
            Countdown.Start(seconds);
            effects.Add(TimerEffect.SetTimerEnabled(TimerId.Countdown, Countdown.IsRunning));
            effects.Add(TimerEffect.SetCountdownColor(Color.White));
            effects.Add(TimerEffect.SetCountdownText(CountdownTimer.Format(Countdown.Remaining)));
            return effects;
        }

        /// <summary>
        /// The UI timer is disabled on the tick that reaches 00:00. Any tick after that leaves
        /// Remaining at 0.
        /// </summary>
        public List<TimerEffect> OnCountdownTick()
        {
            Countdown.Tick();
            var effects = new List<TimerEffect>
            {
                TimerEffect.SetCountdownColor(Color.White),
                TimerEffect.SetCountdownText(CountdownTimer.Format(Countdown.Remaining))
            };
            if (!Countdown.IsRunning)
                effects.Add(TimerEffect.SetTimerEnabled(TimerId.Countdown, false));
            return effects;
        }

        /// <summary>
        /// This path can switch the UI timer on but never off.
        /// </summary>
        public List<TimerEffect> AddCountdown(int seconds)
        {
            Countdown.Add(seconds);
            var effects = new List<TimerEffect>
            {
                TimerEffect.SetCountdownColor(Color.White),
                TimerEffect.SetCountdownText(CountdownTimer.Format(Countdown.Remaining))
            };
            if (Countdown.IsRunning)
                effects.Add(TimerEffect.SetTimerEnabled(TimerId.Countdown, true));
            return effects;
        }

        /// <summary>
        /// Remaining is kept, so a later Add carries on from it.
        /// </summary>
        public List<TimerEffect> StopCountdown()
        {
            Countdown.Stop();
            return new List<TimerEffect>
            {
                TimerEffect.SetTimerEnabled(TimerId.Countdown, false),
                TimerEffect.HidePhaseBanner()
            };
        }
        #endregion

        /// <summary>
        /// Moves to the next step and returns its effects. With two groups starting at end 1, turn
        /// 1: step 3 moves to turn 2, and step 5 moves to end 2, turn 1, refreshes the labels and
        /// sets RoundStep back to 0.
        /// </summary>
        public List<TimerEffect> AdvanceRoundStep(int prepSeconds, int yellowSeconds)
        {
            RoundStep += 1;
            var effects = new List<TimerEffect>();
            int totalSteps = Sequence.GroupCount * 2 + 1;

            if (RoundStep == totalSteps)
            {
                effects.Add(TimerEffect.SetTimerEnabled(TimerId.Round, false));
                effects.Add(TimerEffect.RoundStopped());
                Sequence.NextTurn();
                effects.AddRange(SequenceLabelEffects());
                RoundStep = 0;
                StepSecondsLeft = 0;
                return effects;
            }

            if (IsPrep)
            {
                if (Sequence.Phase.HasValue)
                    effects.Add(BuildPhaseBannerEffect());
                // Each prep step after the first belongs to the next group, so the turn advances
                // unless StartFromIdle has already placed it.
                if (RoundStep > 1)
                {
                    effects.Add(TimerEffect.SetTimerEnabled(TimerId.Round, false));
                    if (!SkipSequenceAdvanceOnce)
                    {
                        Sequence.NextTurn();
                        effects.Add(TimerEffect.UpdateSequenceLabels(Sequence.Describe()));
                    }
                    SkipSequenceAdvanceOnce = false;
                }
                // Prep shows red with a double buzzer, while shooting shows lime with a single
                // buzzer.
                StepSecondsLeft = prepSeconds;
                StepSecondsTotal = prepSeconds;
                effects.Add(TimerEffect.SetTimerEnabled(TimerId.Round, true));
                effects.Add(TimerEffect.SetCountdownColor(Color.Red));
                effects.Add(TimerEffect.PlayBuzzer(BuzzerKind.Twice));
            }
            else
            {
                effects.Add(TimerEffect.HidePhaseBanner());
                // A shooting step lasts shoot plus yellow time, so 60 + 30 gives 90.
                int secs = ShootSeconds + yellowSeconds;
                StepSecondsLeft = secs;
                StepSecondsTotal = secs;
                effects.Add(TimerEffect.SetTimerEnabled(TimerId.Round, true));
                effects.Add(TimerEffect.SetCountdownColor(Color.Lime));
                effects.Add(TimerEffect.PlayBuzzer(BuzzerKind.Once));
            }

            return effects;
        }

        public List<TimerEffect> OnRoundTick(int prepSeconds, int yellowSeconds)
        {
            var effects = new List<TimerEffect>();
            int maxStep = Sequence.GroupCount * 2;

            if (IsPrep && RoundStep <= maxStep)
            {
                // Prep hands over one tick early. With 10 prep seconds the display reads 009 down
                // to 001, and the next tick starts shooting.
                if (StepSecondsLeft < 2)
                {
                    effects.Add(TimerEffect.SetTimerEnabled(TimerId.Round, false));
                    effects.AddRange(AdvanceRoundStep(prepSeconds, yellowSeconds));
                }
                else
                {
                    StepSecondsLeft -= 1;
                }
            }
            else if (RoundStep % 2 == 0 && RoundStep <= maxStep)
            {
                // Reached only when a shooting step starts at zero, such as when shoot and yellow
                // are both 0. Otherwise the countdown below reaches zero first.
                if (StepSecondsLeft < 1)
                {
                    effects.Add(TimerEffect.SetTimerEnabled(TimerId.Round, false));
                    effects.AddRange(AdvanceRoundStep(prepSeconds, yellowSeconds));
                }
                else
                {
                    StepSecondsLeft -= 1;
                    // With 90 total and 30 yellow, the colour turns yellow on the tick that shows
                    // 030.
                    if (StepSecondsLeft == yellowSeconds)
                        effects.Add(TimerEffect.SetCountdownColor(Color.Yellow));
                    // Reaching zero moves on within the same tick, so 000 isn't shown during
                    // shooting and the next step's starting value is shown instead.
                    if (StepSecondsLeft == 0)
                        effects.AddRange(AdvanceRoundStep(prepSeconds, yellowSeconds));
                }
            }

            // When this tick ended the round, RoundStep is 0 and no time text is added.
            string display = IsIdle ? null : FormatMasa(StepSecondsLeft);
            if (display != null)
                effects.Add(TimerEffect.SetCountdownText(display));

            return effects;
        }

        /// <summary>
        /// While idle, StepSecondsLeft counts ticks from zero. The first two ticks only count, and
        /// the third disables this timer and shows the full shoot time in red. In the countdown
        /// phase the timer just disables itself.
        /// </summary>
        public List<TimerEffect> OnIdleDisplayTick(int yellowSeconds)
        {
            if (Sequence.Phase == SessionPhase.Countdown)
                return new List<TimerEffect>
                {
                    TimerEffect.SetTimerEnabled(TimerId.IdleDisplay, false),
                    TimerEffect.DisableFinishButtons()
                };

            var effects = new List<TimerEffect>();
            if (StepSecondsLeft > 1)
            {
                effects.Add(TimerEffect.SetTimerEnabled(TimerId.IdleDisplay, false));
                effects.Add(TimerEffect.DisableFinishButtons());
                int secs = ShootSeconds + yellowSeconds;
                // The ?? fallback covers a negative total, for which FormatMasa returns null.
                string countdown =
                    FormatMasa(secs)
                    ?? secs.ToString();
                effects.Add(TimerEffect.SetCountdownColor(Color.Red));
                effects.Add(TimerEffect.SetCountdownText(countdown));
            }

            StepSecondsLeft += 1;
            return effects;
        }
        #region Reset (semua state + urutan papan)
        /// <summary>
        /// Returns the engine to idle at end 1, turn 1 and applies the preset again unless manual
        /// mode is on. The countdown phase is dropped while Practice or Scoring is kept, and
        /// Countdown.Remaining is left unchanged.
        /// </summary>
        public void Reset()
        {
            SkipSequenceAdvanceOnce = false;
            StepSecondsLeft = 0;
            StepSecondsTotal = 0;
            RoundStep = 0;
            Settings.OnModeReset();
            Sequence.Reset();
            Countdown.Stop();
            if (Sequence.Phase == SessionPhase.Countdown)
                Sequence.ClearPhase();
        }
        #endregion

        /// <summary>
        /// Builds the same red full-time text as the idle display, so 60 + 30 gives "090", without
        /// touching any timer.
        /// </summary>
        public List<TimerEffect> FullTimeDisplayEffects(int yellowSeconds)
        {
            int secs = ShootSeconds + yellowSeconds;
            string display =
                FormatMasa(secs)
                ?? secs.ToString();
            return new List<TimerEffect>
            {
                TimerEffect.SetCountdownColor(Color.Red),
                TimerEffect.SetCountdownText(display)
            };
        }
    }
}
