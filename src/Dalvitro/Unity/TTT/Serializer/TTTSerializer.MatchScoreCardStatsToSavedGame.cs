/*
 * Encodes six save-game state types to protobuf and decodes them back, with one Write and one Read
 * per type. Each Write emits its members as numbered fields in ascending order and leaves out
 * values equal to zero, false or null. Each Read loops over field headers in any order and fills
 * in an instance it creates only when needed, so it can also merge into one passed by the caller.
 * Nested states are wrapped in StartSubItem/EndSubItem pairs and handed to the matching overload,
 * so writing a SavedGameState walks down through its menu and event children. Repeated fields are
 * appended to any array the target already holds.
 */
#pragma warning disable 1591

using ProtoBuf.Meta;
using System;
using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Serializer;

public sealed partial class TTTSerializer : TypeModel {
    /// <summary>
    /// Emits AcePossible as field 1 and the six counters as fields 2 to 7. A state whose counters
    /// are all zero and whose AcePossible is false produces an empty message.
    /// </summary>
    private static void Write(MatchScoreCardStatsGameState state, global::ProtoBuf.ProtoWriter writer) {
        // Only the exact MatchScoreCardStatsGameState type is accepted. A derived runtime type is
        // sent to ThrowUnexpectedSubtype rather than being written with only the members listed
        // here.
        if ((object)state.GetType() != (object)typeof(MatchScoreCardStatsGameState)) ThrowUnexpectedSubtype(typeof(MatchScoreCardStatsGameState), state.GetType());
        {
            bool value = state.AcePossible;
            // False is the default and is not written. On read, a missing field 1 leaves
            // AcePossible as the target instance already holds it.
            if (value) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            int value = state.Aces;
            // Example: with Aces = 3, a field-2 header with the Variant wire type is written,
            // followed by the varint 3. With Aces = 0, nothing is written for this member.
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = state.PointsAgainst;
            // Only exactly zero is skipped, so a negative value is still written. As an int32
            // varint, a negative number takes ten bytes on the wire.
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = state.PointsFor;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = state.ServiceFaults;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = state.UnforcedErrors;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = state.Winners;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    /// <summary>
    /// Returns the passed state with the fields found in the stream overwritten, or a new instance
    /// if state is null. The result is never null, even for an empty message.
    /// </summary>
    private static MatchScoreCardStatsGameState Read(MatchScoreCardStatsGameState state, global::ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop. The headers can come in any order.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The checks form a chain. A matching number runs its branch and continues with the
            // next header, while a mismatch falls through to the next check. Only a number that
            // matches none of them reaches the skip after the chain.
            if (field != (int)1) {

            } else {
                // The instance is created only when the first field arrives, so a caller-supplied
                // state is merged into rather than replaced. NoteObject registers the new object
                // with the reader before any of its members are set.
                if (state == null) {
                    System.Object created = new MatchScoreCardStatsGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchScoreCardStatsGameState)created;
                }
                bool value = default(bool);
                value = reader.ReadBoolean();
                // If field 1 appears more than once, each occurrence overwrites the previous one,
                // so the last value in the stream wins.
                state.AcePossible = value;
                continue;
            }
            if (field != (int)2) {

            } else {
                if (state == null) {
                    System.Object created = new MatchScoreCardStatsGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchScoreCardStatsGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                // Because zero counters are never written, a zero in the source state never
                // reaches this line. A merged target therefore keeps its own Aces value instead of
                // being reset to zero.
                state.Aces = value;
                continue;
            }
            if (field != (int)3) {

            } else {
                if (state == null) {
                    System.Object created = new MatchScoreCardStatsGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchScoreCardStatsGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.PointsAgainst = value;
                continue;
            }
            if (field != (int)4) {

            } else {
                if (state == null) {
                    System.Object created = new MatchScoreCardStatsGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchScoreCardStatsGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.PointsFor = value;
                continue;
            }
            if (field != (int)5) {

            } else {
                if (state == null) {
                    System.Object created = new MatchScoreCardStatsGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchScoreCardStatsGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.ServiceFaults = value;
                continue;
            }
            if (field != (int)6) {

            } else {
                if (state == null) {
                    System.Object created = new MatchScoreCardStatsGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchScoreCardStatsGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.UnforcedErrors = value;
                continue;
            }
            if (field != (int)7) {

            } else {
                if (state == null) {
                    System.Object created = new MatchScoreCardStatsGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchScoreCardStatsGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.Winners = value;
                continue;
            }
            // For an unknown field number, an instance is still created so the result is not null.
            // SkipField then consumes the field's payload according to its wire type, so the next
            // header lines up.
            if (state == null) {
                System.Object created = new MatchScoreCardStatsGameState();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                state = (MatchScoreCardStatsGameState)created;
            }
            reader.SkipField();
        }
        // Reached when the stream held no fields at all and no state was passed in. A fresh
        // default instance is returned instead of null.
        if (state == null) {
            System.Object created = new MatchScoreCardStatsGameState();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            state = (MatchScoreCardStatsGameState)created;
        }
        return (MatchScoreCardStatsGameState)state;
    }
    /// <summary>
    /// Writes the two Vector3Dto positions as length-delimited sub-messages 1 and 2, FieldOfView as
    /// a fixed 32-bit float in field 3, and the rotation flag as field 4.
    /// </summary>
    private static void Write(MatchViewGameState state, global::ProtoBuf.ProtoWriter writer) {
        if ((object)state.GetType() != (object)typeof(MatchViewGameState)) ThrowUnexpectedSubtype(typeof(MatchViewGameState), state.GetType());
        {
            Vector3Dto value = state.CameraPosition;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed scope, and the nested Write must run before
                // EndSubItem closes it with the same token. If the calls are unbalanced, the
                // length of the sub-message will not match its contents.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            Vector3Dto value = state.WatchMePosition;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            float value = state.FieldOfView;
            // Both 0f and -0f compare equal to zero, so either one is omitted. NaN compares
            // unequal, so it is written.
            if (value != (float)0) {
                // Fixed32 writes exactly four bytes, which is what ReadSingle expects on field 3.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            bool value = state.IsEnvironmentRotated;
            if (value) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
    }
    private static MatchViewGameState Read(MatchViewGameState state, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != (int)1) {

            } else {
                if (state == null) {
                    System.Object created = new MatchViewGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchViewGameState)created;
                }
                global::ProtoBuf.SubItemToken token = default(global::ProtoBuf.SubItemToken);
                Vector3Dto position = default(Vector3Dto);
                // The existing CameraPosition is passed as the target of the nested Read, and only
                // a non-null result is assigned back. If the Vector3Dto Read returns the same
                // instance, the assignment simply stores it again.
                Vector3Dto existing = state.CameraPosition;
                // The token from StartSubItem has to be handed back to EndSubItem after the nested
                // Read. This closes the length-limited scope before the outer loop reads its next
                // header.
                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                Vector3Dto read = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                position = read;
                if (position != null) {
                    state.CameraPosition = position;
                }
                continue;
            }
            if (field != (int)2) {

            } else {
                if (state == null) {
                    System.Object created = new MatchViewGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchViewGameState)created;
                }
                global::ProtoBuf.SubItemToken token = default(global::ProtoBuf.SubItemToken);
                Vector3Dto position = default(Vector3Dto);
                // Handled the same way as field 1, but for WatchMePosition. Each position is
                // merged independently, so a stream carrying only field 2 leaves CameraPosition
                // untouched.
                Vector3Dto existing = state.WatchMePosition;
                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                Vector3Dto read = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                position = read;
                if (position != null) {
                    state.WatchMePosition = position;
                }
                continue;
            }
            if (field != (int)3) {

            } else {
                if (state == null) {
                    System.Object created = new MatchViewGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchViewGameState)created;
                }
                float value = default(float);
                value = reader.ReadSingle();
                state.FieldOfView = value;
                continue;
            }
            if (field != (int)4) {

            } else {
                if (state == null) {
                    System.Object created = new MatchViewGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MatchViewGameState)created;
                }
                bool value = default(bool);
                value = reader.ReadBoolean();
                state.IsEnvironmentRotated = value;
                continue;
            }
            if (state == null) {
                System.Object created = new MatchViewGameState();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                state = (MatchViewGameState)created;
            }
            reader.SkipField();
        }
        if (state == null) {
            System.Object created = new MatchViewGameState();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            state = (MatchViewGameState)created;
        }
        return (MatchViewGameState)state;
    }
    /// <summary>
    /// Writes the result fields of this scorer: integer counters as varints, FinishText as a string
    /// in field 2, and NormalisedFinish as a fixed 32-bit float in field 5. Each is written only
    /// when non-default.
    /// </summary>
    private static void Write(MostReturnsScorerGameState state, global::ProtoBuf.ProtoWriter writer) {
        if ((object)state.GetType() != (object)typeof(MostReturnsScorerGameState)) ThrowUnexpectedSubtype(typeof(MostReturnsScorerGameState), state.GetType());
        {
            int value = state.Finish;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            System.String value = state.FinishText;
            // A null string is skipped, but an empty string is not null. It is written as field 2
            // with a zero length and reads back as an empty string.
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            int value = state.LongestRally;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = state.MedalAwarded;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            float value = state.NormalisedFinish;
            // A NormalisedFinish of exactly zero is omitted, so on read the target keeps its prior
            // value for field 5.
            if (value != (float)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            int value = state.Returns;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    private static MostReturnsScorerGameState Read(MostReturnsScorerGameState state, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != (int)1) {

            } else {
                if (state == null) {
                    System.Object created = new MostReturnsScorerGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MostReturnsScorerGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.Finish = value;
                continue;
            }
            if (field != (int)2) {

            } else {
                if (state == null) {
                    System.Object created = new MostReturnsScorerGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MostReturnsScorerGameState)created;
                }
                System.String value = default(System.String);
                // ReadString takes the length-prefixed UTF-8 bytes. The result is assigned only
                // when it is not null, so FinishText is never cleared by this branch.
                value = reader.ReadString();
                if (value != null) {
                    state.FinishText = value;
                }
                continue;
            }
            if (field != (int)3) {

            } else {
                if (state == null) {
                    System.Object created = new MostReturnsScorerGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MostReturnsScorerGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.LongestRally = value;
                continue;
            }
            if (field != (int)4) {

            } else {
                if (state == null) {
                    System.Object created = new MostReturnsScorerGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MostReturnsScorerGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.MedalAwarded = value;
                continue;
            }
            if (field != (int)5) {

            } else {
                if (state == null) {
                    System.Object created = new MostReturnsScorerGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MostReturnsScorerGameState)created;
                }
                float value = default(float);
                value = reader.ReadSingle();
                state.NormalisedFinish = value;
                continue;
            }
            if (field != (int)6) {

            } else {
                if (state == null) {
                    System.Object created = new MostReturnsScorerGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (MostReturnsScorerGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.Returns = value;
                continue;
            }
            if (state == null) {
                System.Object created = new MostReturnsScorerGameState();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                state = (MostReturnsScorerGameState)created;
            }
            reader.SkipField();
        }
        if (state == null) {
            System.Object created = new MostReturnsScorerGameState();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            state = (MostReturnsScorerGameState)created;
        }
        return (MostReturnsScorerGameState)state;
    }
    /// <summary>
    /// Writes CurrentMatches as repeated sub-messages under field 1 and Players as repeated
    /// unpacked ints under field 4. The counters CurrentPlayerMatch, CurrentRound and RoundCount go
    /// in fields 2, 3 and 5.
    /// </summary>
    private static void Write(NPlayerLeagueScheduleGameState state, global::ProtoBuf.ProtoWriter writer) {
        if ((object)state.GetType() != (object)typeof(NPlayerLeagueScheduleGameState)) ThrowUnexpectedSubtype(typeof(NPlayerLeagueScheduleGameState), state.GetType());
        {
            TournamentLeagueMatchGameState[] value = state.CurrentMatches;
            if (value != null) {
                // Each element gets its own field-1 header and sub-message. Null entries are
                // dropped, so an array [m0, null, m2] writes two items and reads back with length
                // 2, with m2 moved to index 1.
                for (int i = 0, count = value.Length; i < count; i++) {
                    TournamentLeagueMatchGameState item = default(TournamentLeagueMatchGameState);
                    item = value[i];
                    if (item != null) {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        Write(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        {
            // This field comes between the two repeated fields in the output. Readers do not
            // depend on that position, because Read accepts the fields in any order.
            int value = state.CurrentPlayerMatch;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = state.CurrentRound;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int[] value = state.Players;
            if (value != null) {
                for (int i = 0, count = value.Length; i < count; i++) {
                    int item = default(int);
                    item = value[i];
                    // Players is written unpacked with no default check, so every entry, zeros
                    // included, gets its own field-4 header. Example: [0, 5] writes two headers
                    // and two varints.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
        {
            int value = state.RoundCount;
            if (value != (int)0) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    /// <summary>
    /// Scalar fields overwrite the target's values. Both repeated fields instead grow the target's
    /// existing arrays, so reading into a non-empty state appends the decoded items rather than
    /// replacing them.
    /// </summary>
    private static NPlayerLeagueScheduleGameState Read(NPlayerLeagueScheduleGameState state, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != (int)1) {

            } else {
                if (state == null) {
                    System.Object created = new NPlayerLeagueScheduleGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (NPlayerLeagueScheduleGameState)created;
                }
                TournamentLeagueMatchGameState[] existing = state.CurrentMatches;
                // Items for field 1 are gathered into a list first and then joined with any array
                // the state already holds.
                System.Collections.Generic.List<TournamentLeagueMatchGameState> matches = new System.Collections.Generic.List<TournamentLeagueMatchGameState>();
                // The current field number is saved so that TryReadFieldHeader can keep consuming
                // consecutive headers with that same number in this one pass.
                field = reader.FieldNumber;
                do {
                    global::ProtoBuf.SubItemToken token = default(global::ProtoBuf.SubItemToken);
                    TournamentLeagueMatchGameState match = default(TournamentLeagueMatchGameState);
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element is read into a null target, so every entry becomes a fresh
                    // TournamentLeagueMatchGameState rather than a merge into an existing element.
                    TournamentLeagueMatchGameState read = Read((TournamentLeagueMatchGameState)null, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    match = read;
                    matches.Add(match);
                } while (reader.TryReadFieldHeader(field));
                TournamentLeagueMatchGameState[] existingCopy = existing;
                int existingLength = default(int);
                if (existing == null) existingLength = 0;
                else existingLength = existingCopy.Length;
                // The field variable is reused to hold the existing length. This is harmless
                // because the branch ends with continue, and the loop condition then reassigns
                // field from the next header.
                field = existingLength;
                // Example: with 2 existing matches and 3 read, combined has length 5. The old
                // matches fill indexes 0 to 1 and the new ones 2 to 4. A later, separate run of
                // field 1 appends again.
                var combined = new TournamentLeagueMatchGameState[existingLength + matches.Count];
                if (field != 0) existing.CopyTo(combined, 0);
                matches.CopyTo(combined, field);
                existing = combined;
                if (existing != null) {
                    state.CurrentMatches = existing;
                }
                continue;
            }
            if (field != (int)2) {

            } else {
                if (state == null) {
                    System.Object created = new NPlayerLeagueScheduleGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (NPlayerLeagueScheduleGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.CurrentPlayerMatch = value;
                continue;
            }
            if (field != (int)3) {

            } else {
                if (state == null) {
                    System.Object created = new NPlayerLeagueScheduleGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (NPlayerLeagueScheduleGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.CurrentRound = value;
                continue;
            }
            if (field != (int)4) {

            } else {
                if (state == null) {
                    System.Object created = new NPlayerLeagueScheduleGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (NPlayerLeagueScheduleGameState)created;
                }
                // Like field 1, values are collected first and then appended after any Players
                // array already held by the state.
                int[] existing = state.Players;
                System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();
                // Both encodings are accepted. A String wire type marks a packed block of varints,
                // and any other wire type means unpacked entries that each have their own header.
                if (reader.WireType != global::ProtoBuf.WireType.String) {
                    field = reader.FieldNumber;
                    // Consumes the run of consecutive unpacked field-4 entries. A field-4 entry
                    // that appears later, after some other field, starts a new run and appends
                    // again.
                    do {
                        int value = default(int);
                        value = reader.ReadInt32();
                        values.Add(value);
                    } while (reader.TryReadFieldHeader(field));
                } else {
                    global::ProtoBuf.SubItemToken token = default(global::ProtoBuf.SubItemToken);
                    // Inside the packed block, HasSubValue reports whether another Variant value
                    // remains before the block's end. Each value is read and appended until the
                    // block is exhausted.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) values.Add(reader.ReadInt32());
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                int[] existingCopy = existing;
                int existingLength = default(int);
                if (existing == null) existingLength = 0;
                else existingLength = existingCopy.Length;
                field = existingLength;
                // Example: an existing [1, 2] with values 3 and 4 read from the stream gives
                // combined = [1, 2, 3, 4]. When there is no existing array, the existing length is
                // 0 and the copy starts at index 0.
                var combined = new int[existingLength + values.Count];
                if (field != 0) existing.CopyTo(combined, 0);
                values.CopyTo(combined, field);
                existing = combined;
                if (existing != null) {
                    state.Players = existing;
                }
                continue;
            }
            if (field != (int)5) {

            } else {
                if (state == null) {
                    System.Object created = new NPlayerLeagueScheduleGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (NPlayerLeagueScheduleGameState)created;
                }
                int value = default(int);
                value = reader.ReadInt32();
                state.RoundCount = value;
                continue;
            }
            if (state == null) {
                System.Object created = new NPlayerLeagueScheduleGameState();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                state = (NPlayerLeagueScheduleGameState)created;
            }
            reader.SkipField();
        }
        if (state == null) {
            System.Object created = new NPlayerLeagueScheduleGameState();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            state = (NPlayerLeagueScheduleGameState)created;
        }
        return (NPlayerLeagueScheduleGameState)state;
    }
    /// <summary>
    /// Wraps a single Match as a sub-message in field 1. A null Match produces an empty message.
    /// </summary>
    private static void Write(QuickGameEventGameState state, global::ProtoBuf.ProtoWriter writer) {
        if ((object)state.GetType() != (object)typeof(QuickGameEventGameState)) ThrowUnexpectedSubtype(typeof(QuickGameEventGameState), state.GetType());
        {
            MatchEventGameState value = state.Match;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// Has only one known field. Every other number is skipped, and an empty message still yields a
    /// new instance.
    /// </summary>
    private static QuickGameEventGameState Read(QuickGameEventGameState state, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != (int)1) {

            } else {
                if (state == null) {
                    System.Object created = new QuickGameEventGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (QuickGameEventGameState)created;
                }
                global::ProtoBuf.SubItemToken token = default(global::ProtoBuf.SubItemToken);
                MatchEventGameState match = default(MatchEventGameState);
                MatchEventGameState existing = state.Match;
                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing Match is passed as the merge target, and only a non-null result
                // replaces the property.
                MatchEventGameState read = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                match = read;
                if (match != null) {
                    state.Match = match;
                }
                continue;
            }
            if (state == null) {
                System.Object created = new QuickGameEventGameState();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                state = (QuickGameEventGameState)created;
            }
            reader.SkipField();
        }
        if (state == null) {
            System.Object created = new QuickGameEventGameState();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            state = (QuickGameEventGameState)created;
        }
        return (QuickGameEventGameState)state;
    }
    /// <summary>
    /// Writes the top-level save: DeviceId as a string in field 1, and the MainMenu and Event
    /// states as nested sub-messages 2 and 3. Each of these is omitted when null.
    /// </summary>
    private static void Write(SavedGameState state, global::ProtoBuf.ProtoWriter writer) {
        if ((object)state.GetType() != (object)typeof(SavedGameState)) ThrowUnexpectedSubtype(typeof(SavedGameState), state.GetType());
        {
            System.String value = state.DeviceId;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            MainMenuGameState value = state.MainMenu;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // The nested MainMenu write runs between StartSubItem and EndSubItem, so its whole
                // message becomes a single length-delimited field 2.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            EventGameState value = state.Event;
            if (value != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                Write(value, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
    /// <summary>
    /// This is the top-level decode for a save. It merges into the given state if there is one and
    /// returns a non-null SavedGameState even for empty input.
    /// </summary>
    private static SavedGameState Read(SavedGameState state, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != (int)1) {

            } else {
                if (state == null) {
                    System.Object created = new SavedGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (SavedGameState)created;
                }
                System.String value = default(System.String);
                value = reader.ReadString();
                if (value != null) {
                    // DeviceId is replaced only by a non-null string. A repeated field 1 keeps the
                    // last value read.
                    state.DeviceId = value;
                }
                continue;
            }
            if (field != (int)2) {

            } else {
                if (state == null) {
                    System.Object created = new SavedGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (SavedGameState)created;
                }
                global::ProtoBuf.SubItemToken token = default(global::ProtoBuf.SubItemToken);
                MainMenuGameState mainMenu = default(MainMenuGameState);
                // The existing MainMenu is given to its Read as the merge target, so it can be
                // updated in place rather than rebuilt.
                MainMenuGameState existing = state.MainMenu;
                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                MainMenuGameState read = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                mainMenu = read;
                if (mainMenu != null) {
                    state.MainMenu = mainMenu;
                }
                continue;
            }
            if (field != (int)3) {

            } else {
                if (state == null) {
                    System.Object created = new SavedGameState();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    state = (SavedGameState)created;
                }
                global::ProtoBuf.SubItemToken token = default(global::ProtoBuf.SubItemToken);
                EventGameState gameEvent = default(EventGameState);
                EventGameState existing = state.Event;
                token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // The Event state is decoded inside its own sub-item scope through the
                // EventGameState Read. The result is assigned only when it is not null.
                EventGameState read = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                gameEvent = read;
                if (gameEvent != null) {
                    state.Event = gameEvent;
                }
                continue;
            }
            if (state == null) {
                System.Object created = new SavedGameState();
                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                state = (SavedGameState)created;
            }
            // An unknown top-level field is skipped, so a stream with extra field numbers still
            // loads fields 1 to 3.
            reader.SkipField();
        }
        // Used when the save data held no fields and no target was given. An empty SavedGameState
        // is returned, with DeviceId, MainMenu and Event left at their defaults.
        if (state == null) {
            System.Object created = new SavedGameState();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            state = (SavedGameState)created;
        }
        return (SavedGameState)state;
    }
}
