/*
 * Carries out lists of TimerEffect values from TimerEngine on the window's controls, its timers,
 * the display service and the sound service. Apply walks the list in order and switches on each
 * effect's Kind, so a later effect in the same list overrides an earlier one on the same control.
 * RenderSequence turns a SequenceState into the end and turn numbers, the two-group or
 * single-group labels and the stop button's caption. Apply calls it both for explicit sequence
 * updates and when the sequence labels become visible.
 */
using ArcheryTimerSystem.Display;
using ArcheryTimerSystem.Services;
using ArcheryTimerSystem.Sound;
using ArcheryTimerSystem.Timing;
using ArcheryTimerSystem.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ArcheryTimerSystem
{
    /// <summary>Controls and timers that receive engine effects.</summary>
    internal sealed class EffectTargets
    {
        /// <summary>
        /// A plain holder filled by the caller. Apply and RenderSequence use these members without
        /// null checks, so each must be set for any effect that reaches it.
        /// </summary>
        public Label TimeLabel;
        public Label LeftGroup;
        public Label RightGroup;
        public Label ActiveGroup;
        public Label EndValue;
        public Label TurnValue;
        public Button Pause;
        public Button EmergencyStop;
        public Button EF;
        public Button StopEarly;
        public Timer RoundTimer;
        public Timer IdleTimer;
        public Timer CountdownTimer;
    }

    /// <summary>
    /// Executes declarative <see cref="TimerEffect"/> values produced by the timing engine.
    /// </summary>
    internal sealed class TimerEffectApplier
    {
        private readonly EffectTargets _targets;
        /// <summary>
        /// May be null; all display calls are null-conditional, unlike calls to the sound service.
        /// </summary>
        private readonly DisplayService _display;
        private readonly ISoundService _sound;
        private readonly TimerEngine _engine;
        /// <summary>
        /// Called with true for RoundStopped and false for RoundStoppedSilent.
        /// </summary>
        private readonly Action<bool> _stopRound;

        public TimerEffectApplier(
            EffectTargets targets,
            DisplayService display,
            ISoundService sound,
            TimerEngine engine,
            Action<bool> stopRound)
        {
            _targets = targets;
            _display = display;
            _sound = sound;
            _engine = engine;
            _stopRound = stopRound;
        }

        public void Apply(List<TimerEffect> effects)
        {
            foreach (var effect in effects)
            {
                switch (effect.Kind)
                {
                    case TimerEffectKind.SetCountdownText:
                        // The text goes on the local label first, then the label itself is handed
                        // to the display to mirror.
                        _targets.TimeLabel.Text = effect.Text;
                        _display?.UpdateMainTime(_targets.TimeLabel);
                        break;

                    case TimerEffectKind.SetCountdownColor:
                        _targets.TimeLabel.ForeColor = effect.Color;
                        break;

                    case TimerEffectKind.SetTimerEnabled:
                        // A TimerId other than these three changes nothing.
                        switch (effect.TimerId)
                        {
                            case TimerId.Round:
                                _targets.RoundTimer.Enabled = effect.Enabled;
                                break;
                            case TimerId.IdleDisplay:
                                _targets.IdleTimer.Enabled = effect.Enabled;
                                break;
                            case TimerId.Countdown:
                                _targets.CountdownTimer.Enabled = effect.Enabled;
                                break;
                        }
                        break;

                    case TimerEffectKind.PlayBuzzer:
                        // BuzzerKind.Once plays one buzz; any other value plays two.
                        if (effect.Buzzer == BuzzerKind.Once) _sound.PlayOnceAsync();
                        else _sound.PlayTwiceAsync();
                        break;

                    case TimerEffectKind.RoundStopped:
                        _stopRound(true);
                        break;

                    case TimerEffectKind.RoundStoppedSilent:
                        _stopRound(false);
                        break;

                    case TimerEffectKind.UpdateSequenceLabels:
                        RenderSequence(effect.Sequence);
                        break;

                    case TimerEffectKind.ShowPhaseBanner:
                        _display?.ShowPhaseBanner(effect.Text, effect.SubText);
                        break;

                    case TimerEffectKind.HidePhaseBanner:
                        _display?.HidePhaseBanner();
                        break;

                    case TimerEffectKind.DisableFinishButtons:
                        _targets.Pause.Enabled = false;
                        _targets.EmergencyStop.Enabled = false;
                        _targets.EF.Enabled = false;
                        _targets.StopEarly.Enabled = false;
                        break;

                    case TimerEffectKind.SetSequenceLabelsVisible:
                        // Here the effect's Enabled value serves as the visibility flag.
                        if (!effect.Enabled)
                        {
                            _targets.LeftGroup.Visible = false;
                            _targets.RightGroup.Visible = false;
                            _targets.ActiveGroup.Visible = false;
                            _display?.SetSequenceLabelsVisible(false);
                        }
                        else
                        {
                            // Exactly two groups shows the left/right pair; any other count, such
                            // as 1 or 3, shows the single active-group label instead. The labels
                            // are then filled from the engine's current sequence.
                            bool twoGroup = _engine.Sequence.GroupCount == 2;
                            _targets.LeftGroup.Visible = twoGroup;
                            _targets.RightGroup.Visible = twoGroup;
                            _targets.ActiveGroup.Visible = !twoGroup;
                            _display?.SetSequenceLabelsVisible(true);
                            RenderSequence(_engine.Sequence.Describe());
                        }
                        break;
                }
            }
        }

        public void RenderSequence(SequenceState state)
        {
            _targets.EndValue.Text = state.End.ToString();
            _targets.TurnValue.Text = state.Turn.ToString();

            // A non-null LeftGroup selects two-group mode, and RightGroup is used as given.
            if (state.LeftGroup != null)
            {
                _targets.LeftGroup.Text = state.LeftGroup;
                _targets.RightGroup.Text = state.RightGroup;
                // The active side is shown in lime and the other in gray; a side that is neither
                // Left nor Right leaves both gray.
                _targets.LeftGroup.ForeColor = state.Side == ActiveSide.Left ? Color.Lime : Color.Gray;
                _targets.RightGroup.ForeColor = state.Side == ActiveSide.Right ? Color.Lime : Color.Gray;
                _display?.UpdateGroupLabels(_targets.LeftGroup, _targets.RightGroup);
                _display?.SetSingleGroupLabelVisible(false);
            }
            else
            {
                _targets.ActiveGroup.Text = state.ActiveGroup;
                _display?.SetSingleGroupLabelText(state.ActiveGroup);
                _display?.SetSingleGroupLabelVisible(true);
            }

            // The caption is recomputed on every render, so it follows IsLastTurn as turns advance
            // without needing a separate effect.
            _targets.StopEarly.Text = state.IsLastTurn ? "STOP END" : "STOP TURN";
        }
    }
}
