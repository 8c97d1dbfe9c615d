/*
 * Defines the commands the timing engine returns instead of driving the UI itself. Each
 * TimerEffect carries a kind plus only the fields its factory sets, so a consumer switches on Kind
 * and reads the matching properties. TimerId names the three UI timers the engine switches on and
 * off, and BuzzerKind chooses a single or double sound.
 */
using System.Drawing;

namespace ArcheryTimerSystem.Timing
{
    public enum TimerEffectKind
    {
        SetCountdownText,
        SetCountdownColor,
        SetTimerEnabled,
        PlayBuzzer,
        RoundStopped,
        RoundStoppedSilent,
        UpdateSequenceLabels,
        ShowPhaseBanner,
        HidePhaseBanner,
        SetSequenceLabelsVisible,
        DisableFinishButtons
    }

    public enum TimerId
    {
        Round,
        IdleDisplay,
        Countdown
    }

    public enum BuzzerKind
    {
        Once,
        Twice
    }

    public class TimerEffect
    {
        /// <summary>
        /// Because the constructor and all setters are private, an effect can only come from the
        /// factories and stays fixed once built.
        /// </summary>
        private TimerEffect(TimerEffectKind kind) { Kind = kind; }

        public TimerEffectKind Kind { get; }
        /// <summary>
        /// Text holds either countdown text or banner phase text, while SubText is set only by
        /// ShowPhaseBanner, for the end label.
        /// </summary>
        public string Text { get; private set; }
        public string SubText { get; private set; }
        public Color Color { get; private set; }
        public TimerId TimerId { get; private set; }
        /// <summary>
        /// Enabled is used by both SetTimerEnabled and SetSequenceLabelsVisible, so its meaning
        /// depends on Kind.
        /// </summary>
        public bool Enabled { get; private set; }
        public BuzzerKind Buzzer { get; private set; }
        public SequenceState Sequence { get; private set; }

        public static TimerEffect SetCountdownText(string text)
            => new TimerEffect(TimerEffectKind.SetCountdownText) { Text = text };
        public static TimerEffect SetCountdownColor(Color color)
            => new TimerEffect(TimerEffectKind.SetCountdownColor) { Color = color };
        public static TimerEffect SetTimerEnabled(TimerId timerId, bool enabled)
            => new TimerEffect(TimerEffectKind.SetTimerEnabled) { TimerId = timerId, Enabled = enabled };
        public static TimerEffect PlayBuzzer(BuzzerKind kind)
            => new TimerEffect(TimerEffectKind.PlayBuzzer) { Buzzer = kind };
        public static TimerEffect RoundStopped()
            => new TimerEffect(TimerEffectKind.RoundStopped);
        public static TimerEffect RoundStoppedSilent()
            => new TimerEffect(TimerEffectKind.RoundStoppedSilent);
        public static TimerEffect UpdateSequenceLabels(SequenceState state)
            => new TimerEffect(TimerEffectKind.UpdateSequenceLabels) { Sequence = state };
        /// <summary>
        /// Either text may be null, and the engine passes a null phase text for the countdown
        /// banner.
        /// </summary>
        public static TimerEffect ShowPhaseBanner(string phaseText, string endText)
            => new TimerEffect(TimerEffectKind.ShowPhaseBanner) { Text = phaseText, SubText = endText };
        public static TimerEffect HidePhaseBanner()
            => new TimerEffect(TimerEffectKind.HidePhaseBanner);
        public static TimerEffect SetSequenceLabelsVisible(bool visible)
            => new TimerEffect(TimerEffectKind.SetSequenceLabelsVisible) { Enabled = visible };
        public static TimerEffect DisableFinishButtons()
            => new TimerEffect(TimerEffectKind.DisableFinishButtons);
    }
}
