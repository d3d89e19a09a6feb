/*
 * Tournament statistics made of a played count and five integer arrays: against, for, lost, points
 * and won.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class TournamentStatsGameState
    {
        private int[] against;
        /// <summary>
        /// The @ prefix lets the C# keyword for serve as a field name.
        /// </summary>
        private int[] @for;
        private int[] lost;
        private int[] points;
        private int[] won;

        [ProtoMember(4)] public int Played;

        [ProtoMember(1)]
        public int[] Against
        {
            // Every array getter returns a new empty array while unset, so writes into that
            // returned array are not kept.
            get => against ?? new int[0];
            set => against = value;
        }

        [ProtoMember(2)]
        public int[] For
        {
            get => @for ?? new int[0];
            set => @for = value;
        }

        [ProtoMember(3)]
        public int[] Lost
        {
            get => lost ?? new int[0];
            set => lost = value;
        }

        [ProtoMember(5)]
        public int[] Points
        {
            get => points ?? new int[0];
            set => points = value;
        }

        [ProtoMember(6)]
        public int[] Won
        {
            get => won ?? new int[0];
            set => won = value;
        }
    }
}
