/*
 * Holds the round timing values. In preset mode the shoot time is the preset minus the yellow
 * time, so 90 with yellow 30 gives 60, and changing the yellow time recomputes it. In manual mode
 * the shoot time is set directly and presets are refused.
 */
using System;

namespace ArcheryTimerSystem.Timing
{
    public class TimingSettings
    {
        public const int DefaultPreset = 90;
        public const int DefaultYellowSeconds = 30;
        public const int DefaultPrepSeconds = 10;

        /// <summary>
        /// The default of 60 matches the default preset of 90 minus the default yellow time of 30.
        /// </summary>
        public int ShootSeconds { get; private set; } = 60;
        public int YellowSeconds { get; private set; } = DefaultYellowSeconds;
        public int PrepSeconds { get; private set; } = DefaultPrepSeconds;
        public bool ManualMode { get; private set; }
        public int LastPreset { get; private set; } = DefaultPreset;

        public int TotalShootSeconds => ShootSeconds + YellowSeconds;

        public bool ApplyPreset(int preset)
        {
            if (ManualMode) return false;
            LastPreset = preset;
            // A yellow time larger than the preset floors the shoot time at 0, so preset 20 with
            // yellow 30 gives 0.
            ShootSeconds = Math.Max(0, preset - YellowSeconds);
            return true;
        }

        public bool SetShootManual(int seconds)
        {
            if (!ManualMode) return false;
            ShootSeconds = Math.Max(0, seconds);
            return true;
        }

        public void SetYellow(int seconds)
        {
            YellowSeconds = Math.Max(0, seconds);
            if (!ManualMode)
                ApplyPreset(LastPreset);
        }

        public void SetPrep(int seconds) => PrepSeconds = Math.Max(0, seconds);

        /// <summary>
        /// Turning manual mode off recomputes the shoot time from the last preset.
        /// </summary>
        public void SetManualMode(bool on, int shootFromCombo)
        {
            ManualMode = on;
            if (on)
                ShootSeconds = Math.Max(0, shootFromCombo);
            else
                ApplyPreset(LastPreset);
        }

        public void OnModeReset()
        {
            if (!ManualMode)
                ApplyPreset(LastPreset);
        }

        /// <summary>
        /// Skips both the mode check and the zero floor.
        /// </summary>
        public void ForceShootSeconds(int seconds) => ShootSeconds = seconds;
    }
}
