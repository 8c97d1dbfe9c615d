/*
 * Names the three session phases and turns each one into its upper-case banner text. It also
 * builds the end label, where EndLabel(3) gives END 3.
 */
using System;

namespace ArcheryTimerSystem.Timing
{
    public enum SessionPhase
    {
        Countdown,
        Practice,
        Scoring
    }

    public static class SessionPhaseNames
    {
        public static string EndLabel(int end) => $"END {end}";

        public static string Banner(SessionPhase phase)
        {
            switch (phase)
            {
                case SessionPhase.Countdown: return "COUNTDOWN";
                case SessionPhase.Practice:  return "PRACTICE";
                case SessionPhase.Scoring:   return "SCORING";
                // Only a value cast from outside the enum reaches this branch.
                default: throw new ArgumentOutOfRangeException(nameof(phase), phase, "SessionPhase tidak dikenali");
            }
        }
    }
}
