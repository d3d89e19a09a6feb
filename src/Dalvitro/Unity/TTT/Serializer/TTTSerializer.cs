    /*
     * Lets protobuf-net encode and decode the game's state DTOs through a hand-written type model
     * instead of one built at runtime. A static table pairs each DTO type with an integer. Two
     * switches on an integer key send each value to the Write or Read overload for one concrete
     * type. Serialize and Deserialize override TypeModel hooks, so protobuf-net calls them with
     * that key and a ProtoWriter or ProtoReader. Both switches list keys 0 through 51 in the same
     * type order, so a value written under a key is read back as the same type under that key.
     */
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using Dalvitro.Unity.TTT.DTO;
    namespace Dalvitro.Unity.TTT.Serializer;

    /// <summary>
    /// Protobuf serialization/deserialization code for Unity.
    /// 
    /// Note that we're trying to initialize this by hand instead of reflection
    /// to maximize performance and support IL2CPP cross-compilation
    /// </summary>
    public sealed partial class TTTSerializer : TypeModel {
        /// <summary>
        /// The static constructor runs once, before the first use of TTTSerializer, so knownTypes
        /// is filled before any Serialize or Deserialize call can run on an instance.
        /// </summary>
        static TTTSerializer() {
            // The capacity of 52 matches the 52 entries below, so the dictionary never has to grow
            // while it is filled. The Type keys must be distinct, since a duplicate would make Add
            // throw and break the type initializer. The values need not be distinct: the first
            // twelve types all map to 11, and the rest run from 12 to 51. The value alone
            // therefore does not identify one type.
            knownTypes = new Dictionary<Type, int>(52) {
                {typeof(AccuracyZonesGameState), 11},
                {typeof(TimedEventGameState), 11},
                {typeof(LeagueEventGameState), 11},
                {typeof(GroupBasedKnockoutEventGameState), 11},
                {typeof(KnockoutEventGameState), 11},
                {typeof(ThrowdownEventGameState), 11},
                {typeof(SquaresGameState), 11},
                {typeof(HalfTableGameState), 11},
                {typeof(LittleHouseGameState), 11},
                {typeof(MostReturnsGameState), 11},
                {typeof(SkittlesGameState), 11},
                {typeof(CareerEventGameState), 11},
                {typeof(AccuracyZonesScorerGameState), 12},
                {typeof(CareerDetailsGameState), 13},
                {typeof(CareerProgressGameState), 14},
                {typeof(CareerProgressViewModelGameState), 15},
                {typeof(EventGameState), 16},
                {typeof(GroupStageControllerGameState), 17},
                {typeof(HalfTableScorerGameState), 18},
                {typeof(KnockoutEventTreeGameState), 19},
                {typeof(KnockoutHorizontalControllerGameState), 20},
                {typeof(KnockoutVerticalControllerGameState), 21},
                {typeof(LeagueControllerGameState), 22},
                {typeof(LittleHouseScorerGameState), 23},
                {typeof(MainMenuGameState), 24},
                {typeof(MatchDetailsGameState), 25},
                {typeof(MatchEventGameState), 26},
                {typeof(MatchScoreCardMatchGameState), 27},
                {typeof(MatchScoreCardPlayerGameState), 28},
                {typeof(MatchScoreCardStatsGameState), 29},
                {typeof(MatchViewGameState), 30},
                {typeof(MostReturnsScorerGameState), 31},
                {typeof(NPlayerLeagueScheduleGameState), 32},
                {typeof(QuickGameEventGameState), 33},
                {typeof(SavedGameState), 34},
                {typeof(SkittlesScorerGameState), 35},
                {typeof(SpriteDto), 36},
                {typeof(SquaresScorerGameState), 37},
                {typeof(TimedEventViewGameState), 38},
                {typeof(TimesUpViewModelGameState), 39},
                {typeof(TimesUpViewModelRowDataGameState), 40},
                {typeof(TournamentGroupGameState), 41},
                {typeof(TournamentLeagueMatchGameState), 42},
                {typeof(TournamentPairGameState), 43},
                {typeof(TournamentPlayerGameState), 44},
                {typeof(TournamentRoundGameState), 45},
                {typeof(TournamentStatsGameState), 46},
                {typeof(UmpireEndTrackerGameState), 47},
                {typeof(UmpireGameState), 48},
                {typeof(UmpirePlayerTrackerGameState), 49},
                {typeof(UmpireScoreCardGameState), 50},
                {typeof(Vector3Dto), 51}
            };
        }
        
        /// <summary>
        /// Turns the integer key into a cast to one concrete DTO type, then calls the Write
        /// overload for that type, which streams its fields into dest. A value whose runtime type
        /// does not match the key's type fails at the cast with InvalidCastException. Nothing is
        /// written in that case.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoWriter dest) {
            // There is no default branch, so a key outside 0 to 51 falls through and writes
            // nothing, without any error.
            switch (key) {
                case 0:
                    // Each case is a fixed pairing of key and type. Reordering the cases, or
                    // inserting a type in the middle, changes which type a given key means. That
                    // must be mirrored in Deserialize, or data written under one key will be cast
                    // to a different type when read.
                    Write((AccuracyZonesGameState) value, dest);
                    break;
                case 1:
                    Write((TimedEventGameState) value, dest);
                    break;
                case 2:
                    Write((LeagueEventGameState) value, dest);
                    break;
                case 3:
                    Write((GroupBasedKnockoutEventGameState) value, dest);
                    break;
                case 4:
                    Write((KnockoutEventGameState) value, dest);
                    break;
                case 5:
                    Write((ThrowdownEventGameState) value, dest);
                    break;
                case 6:
                    Write((SquaresGameState) value, dest);
                    break;
                case 7:
                    Write((HalfTableGameState) value, dest);
                    break;
                case 8:
                    Write((LittleHouseGameState) value, dest);
                    break;
                case 9:
                    Write((MostReturnsGameState) value, dest);
                    break;
                case 10:
                    Write((SkittlesGameState) value, dest);
                    break;
                case 11:
                    // Key 11 selects CareerEventGameState here. The same type is at key 11 in
                    // Deserialize, so the two directions agree for this key.
                    Write((CareerEventGameState) value, dest);
                    break;
                case 12:
                    Write((AccuracyZonesScorerGameState) value, dest);
                    break;
                case 13:
                    Write((CareerDetailsGameState) value, dest);
                    break;
                case 14:
                    Write((CareerProgressGameState) value, dest);
                    break;
                case 15:
                    Write((CareerProgressViewModelGameState) value, dest);
                    break;
                case 16:
                    Write((EventGameState) value, dest);
                    break;
                case 17:
                    Write((GroupStageControllerGameState) value, dest);
                    break;
                case 18:
                    Write((HalfTableScorerGameState) value, dest);
                    break;
                case 19:
                    Write((KnockoutEventTreeGameState) value, dest);
                    break;
                case 20:
                    Write((KnockoutHorizontalControllerGameState) value, dest);
                    break;
                case 21:
                    Write((KnockoutVerticalControllerGameState) value, dest);
                    break;
                case 22:
                    Write((LeagueControllerGameState) value, dest);
                    break;
                case 23:
                    Write((LittleHouseScorerGameState) value, dest);
                    break;
                case 24:
                    Write((MainMenuGameState) value, dest);
                    break;
                case 25:
                    Write((MatchDetailsGameState) value, dest);
                    break;
                case 26:
                    Write((MatchEventGameState) value, dest);
                    break;
                case 27:
                    Write((MatchScoreCardMatchGameState) value, dest);
                    break;
                case 28:
                    Write((MatchScoreCardPlayerGameState) value, dest);
                    break;
                case 29:
                    Write((MatchScoreCardStatsGameState) value, dest);
                    break;
                case 30:
                    Write((MatchViewGameState) value, dest);
                    break;
                case 31:
                    Write((MostReturnsScorerGameState) value, dest);
                    break;
                case 32:
                    Write((NPlayerLeagueScheduleGameState) value, dest);
                    break;
                case 33:
                    Write((QuickGameEventGameState) value, dest);
                    break;
                case 34:
                    // Worked example: a call with key 34 casts value to SavedGameState and hands
                    // it to Write(SavedGameState, ProtoWriter), with dest passed through
                    // unchanged.
                    Write((SavedGameState) value, dest);
                    break;
                case 35:
                    Write((SkittlesScorerGameState) value, dest);
                    break;
                case 36:
                    Write((SpriteDto) value, dest);
                    break;
                case 37:
                    Write((SquaresScorerGameState) value, dest);
                    break;
                case 38:
                    Write((TimedEventViewGameState) value, dest);
                    break;
                case 39:
                    Write((TimesUpViewModelGameState) value, dest);
                    break;
                case 40:
                    Write((TimesUpViewModelRowDataGameState) value, dest);
                    break;
                case 41:
                    Write((TournamentGroupGameState) value, dest);
                    break;
                case 42:
                    Write((TournamentLeagueMatchGameState) value, dest);
                    break;
                case 43:
                    Write((TournamentPairGameState) value, dest);
                    break;
                case 44:
                    Write((TournamentPlayerGameState) value, dest);
                    break;
                case 45:
                    Write((TournamentRoundGameState) value, dest);
                    break;
                case 46:
                    Write((TournamentStatsGameState) value, dest);
                    break;
                case 47:
                    Write((UmpireEndTrackerGameState) value, dest);
                    break;
                case 48:
                    Write((UmpireGameState) value, dest);
                    break;
                case 49:
                    Write((UmpirePlayerTrackerGameState) value, dest);
                    break;
                case 50:
                    Write((UmpireScoreCardGameState) value, dest);
                    break;
                case 51:
                    // Key 51 is the highest key either switch handles, so the valid key range is 0
                    // to 51 inclusive, which is 52 types.
                    Write((Vector3Dto) value, dest);
                    break;
            }
        }

        /// <summary>
        /// Mirrors Serialize. The key picks a concrete type, value is cast to it, and the matching
        /// Read overload consumes fields from source. Whatever that overload returns is handed back
        /// as object. The value argument is passed through rather than ignored, so the Read
        /// overloads receive any existing instance protobuf-net supplies for that key.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoReader source) {
            // Every case returns directly, so no break is needed and control never falls from one
            // case into the next.
            switch (key) {
                case 0:
                    // Key 0 maps to AccuracyZonesGameState, matching case 0 in Serialize. The cast
                    // fails with InvalidCastException if value holds an object of another type.
                    return Read((AccuracyZonesGameState) value, source);
                case 1:
                    return Read((TimedEventGameState) value, source);
                case 2:
                    return Read((LeagueEventGameState) value, source);
                case 3:
                    return Read((GroupBasedKnockoutEventGameState) value, source);
                case 4:
                    return Read((KnockoutEventGameState) value, source);
                case 5:
                    return Read((ThrowdownEventGameState) value, source);
                case 6:
                    return Read((SquaresGameState) value, source);
                case 7:
                    return Read((HalfTableGameState) value, source);
                case 8:
                    return Read((LittleHouseGameState) value, source);
                case 9:
                    return Read((MostReturnsGameState) value, source);
                case 10:
                    return Read((SkittlesGameState) value, source);
                case 11:
                    return Read((CareerEventGameState) value, source);
                case 12:
                    return Read((AccuracyZonesScorerGameState) value, source);
                case 13:
                    return Read((CareerDetailsGameState) value, source);
                case 14:
                    return Read((CareerProgressGameState) value, source);
                case 15:
                    return Read((CareerProgressViewModelGameState) value, source);
                case 16:
                    return Read((EventGameState) value, source);
                case 17:
                    return Read((GroupStageControllerGameState) value, source);
                case 18:
                    return Read((HalfTableScorerGameState) value, source);
                case 19:
                    return Read((KnockoutEventTreeGameState) value, source);
                case 20:
                    return Read((KnockoutHorizontalControllerGameState) value, source);
                case 21:
                    return Read((KnockoutVerticalControllerGameState) value, source);
                case 22:
                    return Read((LeagueControllerGameState) value, source);
                case 23:
                    return Read((LittleHouseScorerGameState) value, source);
                case 24:
                    return Read((MainMenuGameState) value, source);
                case 25:
                    return Read((MatchDetailsGameState) value, source);
                case 26:
                    return Read((MatchEventGameState) value, source);
                case 27:
                    return Read((MatchScoreCardMatchGameState) value, source);
                case 28:
                    return Read((MatchScoreCardPlayerGameState) value, source);
                case 29:
                    return Read((MatchScoreCardStatsGameState) value, source);
                case 30:
                    return Read((MatchViewGameState) value, source);
                case 31:
                    return Read((MostReturnsScorerGameState) value, source);
                case 32:
                    return Read((NPlayerLeagueScheduleGameState) value, source);
                case 33:
                    return Read((QuickGameEventGameState) value, source);
                case 34:
                    // Worked example: a call with key 34 casts value to SavedGameState and returns
                    // the result of Read(SavedGameState, ProtoReader), which is the same type
                    // Serialize writes for key 34.
                    return Read((SavedGameState) value, source);
                case 35:
                    return Read((SkittlesScorerGameState) value, source);
                case 36:
                    return Read((SpriteDto) value, source);
                case 37:
                    return Read((SquaresScorerGameState) value, source);
                case 38:
                    return Read((TimedEventViewGameState) value, source);
                case 39:
                    return Read((TimesUpViewModelGameState) value, source);
                case 40:
                    return Read((TimesUpViewModelRowDataGameState) value, source);
                case 41:
                    return Read((TournamentGroupGameState) value, source);
                case 42:
                    return Read((TournamentLeagueMatchGameState) value, source);
                case 43:
                    return Read((TournamentPairGameState) value, source);
                case 44:
                    return Read((TournamentPlayerGameState) value, source);
                case 45:
                    return Read((TournamentRoundGameState) value, source);
                case 46:
                    return Read((TournamentStatsGameState) value, source);
                case 47:
                    return Read((UmpireEndTrackerGameState) value, source);
                case 48:
                    return Read((UmpireGameState) value, source);
                case 49:
                    return Read((UmpirePlayerTrackerGameState) value, source);
                case 50:
                    return Read((UmpireScoreCardGameState) value, source);
                case 51:
                    // Vector3Dto, under key 51, is the last type in both switches and the last
                    // entry in knownTypes.
                    return Read((Vector3Dto) value, source);
                // An unrecognised key reads nothing from source and yields null. Callers get no
                // exception here and must handle the null themselves.
                default:
                    return null;
            }
        }
    }
