/*
 * Holds the state of the Countdown phase, which moves down one second per Tick call and stops by
 * itself at zero. Every value it stores or formats is clamped to 0..5999 seconds, so the formatted
 * text never goes past 99:59.
 */
using System;

namespace ArcheryTimerSystem.Timing
{
    public class CountdownTimer
    {
        public const int DefaultSeconds = 600;
        public const int MaxSeconds = 5999;

        public int Remaining { get; private set; } = DefaultSeconds;
        public bool IsRunning { get; private set; }

        public void Start(int seconds)
        {
            Remaining = Clamp(seconds);
            IsRunning = Remaining > 0;
        }

        public void Tick()
        {
            if (!IsRunning) return;
            Remaining -= 1;
            if (Remaining <= 0)
            {
                Remaining = 0;
                IsRunning = false;
            }
        }

        public void Add(int seconds)
        {
            Remaining = Clamp(Remaining + seconds);
            // Adding time restarts a countdown that had stopped, including one that ran out,
            // whenever the result is above zero.
            if (!IsRunning && Remaining > 0)
                IsRunning = true;
        }

        public void Stop() => IsRunning = false;

        /// <summary>
        /// Format(125) gives 02:05, and a negative input shows 00:00 because of the clamp.
        /// </summary>
        public static string Format(int seconds)
        {
            int total = Clamp(seconds);
            int m = total / 60;
            int s = total % 60;
            return m.ToString("00") + ":" + s.ToString("00");
        }

        private static int Clamp(int seconds) => Math.Max(0, Math.Min(MaxSeconds, seconds));
    }
}
