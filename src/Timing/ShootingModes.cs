/*
 * Maps each shooting mode to the group names it rotates through. The group count is the length of
 * that same list, so the two public helpers always agree, for example three for ABC_DEF_GHI.
 */
using System;

namespace ArcheryTimerSystem.Timing
{
    public enum ShootingMode
    {
        AB_CD,
        ABC_DEF,
        AB,
        ABC,
        OR_ER,
        AB_CD_EF,
        ABC_DEF_GHI,
        AB_CD_EF_GH
    }

    public static class ShootingModes
    {
        /// <summary>
        /// Each call builds a new array, so a caller that changes the result of GroupNames doesn't
        /// affect later calls.
        /// </summary>
        private static string[] Names(ShootingMode mode)
        {
            switch (mode)
            {
                case ShootingMode.AB_CD: return new[] { "AB", "CD" };
                case ShootingMode.ABC_DEF: return new[] { "ABC", "DEF" };
                case ShootingMode.AB: return new[] { "AB" };
                case ShootingMode.ABC: return new[] { "ABC" };
                // OR_ER yields a single group with an empty name, so its count is 1.
                case ShootingMode.OR_ER: return new[] { "" };
                case ShootingMode.AB_CD_EF: return new[] { "AB", "CD", "EF" };
                case ShootingMode.ABC_DEF_GHI: return new[] { "ABC", "DEF", "GHI" };
                case ShootingMode.AB_CD_EF_GH: return new[] { "AB", "CD", "EF", "GH" };
                default: throw new ArgumentOutOfRangeException(nameof(mode), mode, "ShootingMode tidak dikenali");
            }
        }

        public static int GroupCount(ShootingMode mode) => Names(mode).Length;
        public static string[] GroupNames(ShootingMode mode) => Names(mode);
    }
}
