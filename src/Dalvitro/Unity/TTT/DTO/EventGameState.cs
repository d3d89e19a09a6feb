/*
 * Top-level event snapshot with one nullable slot per event kind, where each Is... property
 * reports whether its slot is filled.
 */
using ProtoBuf;

namespace Dalvitro.Unity.TTT.DTO
{
    [ProtoContract]
    public class EventGameState
    {
        [ProtoMember(1)] public QuickGameEventGameState QuickGame;
        [ProtoMember(2)] public ThrowdownEventGameState Throwdown;
        /// <summary>
        /// Typed as the base class, so any of the six timed subtypes can be stored here through
        /// ProtoInclude.
        /// </summary>
        [ProtoMember(3)] public TimedEventGameState Timed;
        [ProtoMember(4)] public KnockoutEventGameState Knockout;
        [ProtoMember(5)] public LeagueEventGameState League;
        [ProtoMember(6)] public GroupBasedKnockoutEventGameState GroupBasedKnockout;

        /// <summary>
        /// Each flag checks only its own slot.
        /// </summary>
        public bool IsGroupBasedKnockout =>
            GroupBasedKnockout != null;

        public bool IsKnockout =>
            Knockout != null;

        public bool IsLeague =>
            League != null;

        public bool IsQuickGame =>
            QuickGame != null;

        public bool IsThrowdown =>
            Throwdown != null;

        public bool IsTimedEvent =>
            Timed != null;
    }
}
