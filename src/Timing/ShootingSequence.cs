/*
 * Tracks where a session stands: the optional phase, the end number and whose turn it is, for 1 to
 * 4 groups. Turn runs from 1 to GroupCount within an end. Stepping past the last turn moves to
 * turn 1 of the next end, and stepping back from turn 1 moves to the previous end's last turn.
 * Describe turns the position into a snapshot for the display, swapping the left and right names
 * on even ends when there are two groups.
 */
using System;

namespace ArcheryTimerSystem.Timing
{
    public enum GroupOrder { Normal, Swapped }
    public enum ActiveSide { Left, Right }

    public struct SequenceState
    {
        public int End;
        public int Turn;
        public GroupOrder Order;
        public string LeftGroup;
        public string RightGroup;
        public string ActiveGroup;
        public ActiveSide Side;
        public bool IsLastTurn;
    }

    public class ShootingSequence
    {
        public SessionPhase? Phase { get; private set; }

        public int GroupCount { get; private set; } = 2;
        public string[] GroupNames { get; private set; } = new[] { "AB", "CD" };

        public int End { get; private set; } = 1;
        public int Turn { get; private set; } = 1;

        public bool IsLastTurn => Turn >= GroupCount;

        public const int MinGroupCount = 1;
        public const int MaxGroupCount = 4;

        public bool CanStartRound => Phase == SessionPhase.Practice || Phase == SessionPhase.Scoring;

        public void NextTurn()
        {
            if (Turn < GroupCount)
                Turn += 1;
            else
            {
                End += 1;
                Turn = 1;
            }
        }

        /// <summary>
        /// At end 1, turn 1 nothing changes, so the position never drops below the start.
        /// </summary>
        public void PrevTurn()
        {
            if (Turn > 1)
                Turn -= 1;
            else if (End > 1)
            {
                End -= 1;
                Turn = GroupCount;
            }
        }

        public void NextEnd()
        {
            End += 1;
            Turn = 1;
        }

        /// <summary>
        /// Always lands on turn 1, even when the end is already 1 and cannot decrease.
        /// </summary>
        public void PrevEnd()
        {
            if (End > 1)
                End -= 1;
            Turn = 1;
        }

        public void ConfigureGroups(int count, string[] names)
        {
            if (count < MinGroupCount || count > MaxGroupCount)
                throw new ArgumentOutOfRangeException(nameof(count), count, "GroupCount mesti 1..4");
            if (names == null || names.Length != count)
                throw new ArgumentException("names.Length mesti sama dengan count", nameof(names));

            GroupCount = count;
            // Clone keeps later changes to the caller's array out of the stored names. Reset
            // follows because the old Turn could exceed the new count.
            GroupNames = (string[])names.Clone();
            Reset();
        }

        public void Reset()
        {
            End = 1;
            Turn = 1;
        }

        public void SetPhase(SessionPhase phase)
        {
            Phase = phase;
            Reset();
        }

        public void ClearPhase()
        {
            Phase = null;
            Reset();
        }

        public SequenceState Describe()
        {
            // With two groups, even ends swap the order, so the names read AB/CD on end 1 and
            // CD/AB on end 2.
            bool isAlternating = GroupCount == 2 && (End % 2 == 0);
            // Side is Left only on turn 1 and Right for every later turn, whatever the group
            // count.
            var state = new SequenceState
            {
                End = End,
                Turn = Turn,
                Order = isAlternating ? GroupOrder.Swapped : GroupOrder.Normal,
                Side = (Turn == 1 ? ActiveSide.Left : ActiveSide.Right),
                IsLastTurn = IsLastTurn
            };

            if (GroupCount == 2)
            {
                state.LeftGroup = isAlternating ? GroupNames[1] : GroupNames[0];
                state.RightGroup = isAlternating ? GroupNames[0] : GroupNames[1];
                state.ActiveGroup = (Turn == 1) ? state.LeftGroup : state.RightGroup;
            }
            else
            {
                // With 1, 3 or 4 groups, LeftGroup and RightGroup stay null and the active name
                // comes from the turn index, so turn 3 of ABC/DEF/GHI gives GHI.
                state.ActiveGroup = GroupNames[Turn - 1];
            }
            return state;
        }
    }
}
