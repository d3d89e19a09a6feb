/*
 * Reads and writes several game-state DTOs with protobuf-net's low-level ProtoReader and
 * ProtoWriter. Each Write emits only non-default members under fixed field numbers. Each Read
 * walks field headers, fills the supplied instance or creates one, and skips field numbers it does
 * not know. Nested messages are framed as length-delimited sub-items, and reading passes the
 * existing child object to the nested Read, so incoming data merges into it rather than replacing
 * it. Repeated int fields accept both packed and unpacked encodings and append to any array
 * already present. GetKeyImpl maps a runtime type to its key in knownTypes and returns -1 when the
 * type is absent.
 */
using System;
using System.Collections.Generic;

using Dalvitro.Unity.TTT.DTO;

using ProtoBuf.Meta;
namespace Dalvitro.Unity.TTT.Serializer;

public sealed partial class TTTSerializer : ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Fills value from the current message, or creates one if value is null. Fields 1, 2, 3, 5 and
    /// 6 are repeated ints appended to Against, For, Lost, Points and Won. Field 4 is the single
    /// int Played.
    /// </summary>
    private static Dalvitro.Unity.TTT.DTO.TournamentStatsGameState Read(Dalvitro.Unity.TTT.DTO.TournamentStatsGameState value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns the next field number, or 0 once the input or the enclosing
        // sub-item is used up, which ends the loop. Every case ends with continue, so control goes
        // back to read the next header.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    {
                        // The instance is created only when a field actually arrives, and every
                        // case repeats this check because any field may come first.
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.TournamentStatsGameState __newValue = new Dalvitro.Unity.TTT.DTO.TournamentStatsGameState();

                            // NoteObject registers the new object with the reader as soon as it
                            // exists, before any of its fields are filled; protobuf-net uses this
                            // registration for reference tracking.
                            ProtoBuf.ProtoReader.NoteObject(__newValue, source);
                            value = __newValue;
                        }

                        // The current array is captured so the incoming values are appended to it.
                        // Reading into an object that already holds data therefore merges the two
                        // rather than replacing the existing values.
                        int[] __oldValue = value.Against;
                        List<int> __tmp = new List<int>();
                        // Any wire type other than String is taken as the unpacked form, with one
                        // varint after each field header. String means the packed form: one
                        // length-delimited block that holds all the values.
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int __fieldNumber = source.FieldNumber;

                            // TryReadFieldHeader consumes the next header only when it has the
                            // same field number, so back-to-back repeats are all gathered here. If
                            // another field sits between repeats, the later ones arrive in a new
                            // pass of the outer loop and are appended again.
                            do
                            {
                                __tmp.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(__fieldNumber));
                        }
                        else
                        {
                            // The token returned by StartSubItem must be handed back to EndSubItem
                            // so the reader closes exactly this packed block.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);

                            // HasSubValue stays true while bytes remain inside the packed block.
                            // Every element is decoded as a varint Int32.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                __tmp.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        // Example: Against already holds [3, 4] and the stream delivers 5 and 6,
                        // so the new array has length 2 + 2 = 4. The old values are copied at
                        // offset 0 and the new ones at offset 2, giving [3, 4, 5, 6]. A null old
                        // array counts as length 0.
                        int[] __newValue2 = new int[(__oldValue == null ? 0 : __oldValue.Length) + __tmp.Count];
                        int __offset = 0;

                        if (__oldValue != null) {
                            __oldValue.CopyTo(__newValue2, 0);
                            __offset += __oldValue.Length;
                        }

                        // Incoming values go after the old ones. For a null old array the offset
                        // stays 0, so the result holds only the incoming values.
                        __tmp.CopyTo(__newValue2, __offset);
                        __tmp = null;
                        __newValue2 = __newValue2;
                        if (__newValue2 != null)
                        {
                            value.Against = __newValue2;
                        }
                        continue;
                    }
                // Field 2 uses the same packed-or-unpacked read and the same append as field 1,
                // applied to For.
                case 2:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.TournamentStatsGameState __newValue3 = new Dalvitro.Unity.TTT.DTO.TournamentStatsGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue3, source);
                            value = __newValue3;
                        }

                        int[] __oldValue4 = value.For;
                        List<int> __tmp5 = new List<int>();
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            // The field number is captured before the loop because
                            // TryReadFieldHeader must compare each following header with this
                            // field.
                            int __fieldNumber6 = source.FieldNumber;

                            do
                            {
                                __tmp5.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(__fieldNumber6));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(source);

                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                __tmp5.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token7, source);
                        }
                        // The merged length is the old length (0 when null) plus the count just
                        // read.
                        int[] __newValue8 = new int[(__oldValue4 == null ? 0 : __oldValue4.Length) + __tmp5.Count];
                        int __offset9 = 0;

                        if (__oldValue4 != null) {
                            __oldValue4.CopyTo(__newValue8, 0);
                            __offset9 += __oldValue4.Length;
                        }

                        __tmp5.CopyTo(__newValue8, __offset9);
                        __tmp5 = null;
                        __newValue8 = __newValue8;
                        if (__newValue8 != null)
                        {
                            value.For = __newValue8;
                        }
                        continue;
                    }
                // Field 3 repeats the same append logic for Lost.
                case 3:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.TournamentStatsGameState __newValue10 = new Dalvitro.Unity.TTT.DTO.TournamentStatsGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue10, source);
                            value = __newValue10;
                        }

                        int[] __oldValue11 = value.Lost;
                        List<int> __tmp12 = new List<int>();
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int __fieldNumber13 = source.FieldNumber;

                            do
                            {
                                __tmp12.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(__fieldNumber13));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoReader.StartSubItem(source);

                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                __tmp12.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token14, source);
                        }
                        // Same sizing as above: old Lost length plus the new values, with the old
                        // values first.
                        int[] __newValue15 = new int[(__oldValue11 == null ? 0 : __oldValue11.Length) + __tmp12.Count];
                        int __offset16 = 0;

                        if (__oldValue11 != null) {
                            __oldValue11.CopyTo(__newValue15, 0);
                            __offset16 += __oldValue11.Length;
                        }

                        __tmp12.CopyTo(__newValue15, __offset16);
                        __tmp12 = null;
                        __newValue15 = __newValue15;
                        if (__newValue15 != null)
                        {
                            value.Lost = __newValue15;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.TournamentStatsGameState __newValue17 = new Dalvitro.Unity.TTT.DTO.TournamentStatsGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue17, source);
                            value = __newValue17;
                        }

                        // Played is a scalar, so if field 4 appears more than once the last value
                        // read wins.
                        value.Played = (int)source.ReadInt32();
                        continue;
                    }
                // Field 5 appends to Points exactly as field 1 does for Against.
                case 5:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.TournamentStatsGameState __newValue18 = new Dalvitro.Unity.TTT.DTO.TournamentStatsGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue18, source);
                            value = __newValue18;
                        }

                        int[] __oldValue19 = value.Points;
                        List<int> __tmp20 = new List<int>();
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int __fieldNumber21 = source.FieldNumber;

                            do
                            {
                                __tmp20.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(__fieldNumber21));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token22 = ProtoBuf.ProtoReader.StartSubItem(source);

                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                __tmp20.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token22, source);
                        }
                        // Example: a null Points and three incoming values produce a 0 + 3 = 3
                        // element array that holds just those values.
                        int[] __newValue23 = new int[(__oldValue19 == null ? 0 : __oldValue19.Length) + __tmp20.Count];
                        int __offset24 = 0;

                        if (__oldValue19 != null) {
                            __oldValue19.CopyTo(__newValue23, 0);
                            __offset24 += __oldValue19.Length;
                        }

                        __tmp20.CopyTo(__newValue23, __offset24);
                        __tmp20 = null;
                        __newValue23 = __newValue23;
                        if (__newValue23 != null)
                        {
                            value.Points = __newValue23;
                        }
                        continue;
                    }
                // Field 6 appends to Won in the same way.
                case 6:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.TournamentStatsGameState __newValue25 = new Dalvitro.Unity.TTT.DTO.TournamentStatsGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue25, source);
                            value = __newValue25;
                        }

                        int[] __oldValue26 = value.Won;
                        List<int> __tmp27 = new List<int>();
                        if (source.WireType != ProtoBuf.WireType.String)
                        {
                            int __fieldNumber28 = source.FieldNumber;

                            do
                            {
                                __tmp27.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(__fieldNumber28));
                        }
                        else
                        {
                            ProtoBuf.SubItemToken token29 = ProtoBuf.ProtoReader.StartSubItem(source);

                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                __tmp27.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token29, source);
                        }
                        int[] __newValue30 = new int[(__oldValue26 == null ? 0 : __oldValue26.Length) + __tmp27.Count];
                        int __offset31 = 0;

                        if (__oldValue26 != null) {
                            __oldValue26.CopyTo(__newValue30, 0);
                            __offset31 += __oldValue26.Length;
                        }

                        __tmp27.CopyTo(__newValue30, __offset31);
                        __tmp27 = null;
                        __newValue30 = __newValue30;
                        if (__newValue30 != null)
                        {
                            value.Won = __newValue30;
                        }
                        continue;
                    }
                // Unknown field numbers are consumed with SkipField, so a stream that carries
                // extra fields still reads. The instance is created here too, so a message with
                // only unknown fields still yields an object.
                default:
                    if (value == null)
                    {
                        Dalvitro.Unity.TTT.DTO.TournamentStatsGameState __newValue32 = new Dalvitro.Unity.TTT.DTO.TournamentStatsGameState();

                        ProtoBuf.ProtoReader.NoteObject(__newValue32, source);
                        value = __newValue32;
                    }

                    source.SkipField();
                    continue;
            }

        // A message with no fields at all still returns a fresh instance. The caller never gets
        // null back, even when it passed null in.
        if (value == null)
        {
            Dalvitro.Unity.TTT.DTO.TournamentStatsGameState __newValue33 = new Dalvitro.Unity.TTT.DTO.TournamentStatsGameState();

            ProtoBuf.ProtoReader.NoteObject(__newValue33, source);
            value = __newValue33;
        }

        return value;
    }
    /// <summary>
    /// Writes AlreadyChangedEndsMidGame as varint field 1, and only when it is true. A false value
    /// writes nothing, and Read then leaves the property as it was constructed.
    /// </summary>
    private static void Write(Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState value, ProtoBuf.ProtoWriter dest)
    {
        // The runtime type must match exactly: an instance of a derived type throws through
        // ThrowUnexpectedSubtype instead of being written as the base type. value must be non-null
        // because GetType is called on it; the nested calls here check for null first.
        if (value.GetType() != typeof(Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState), value.GetType());
        }

        bool __value = value.AlreadyChangedEndsMidGame;

        if (__value != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(__value, dest);
        }
    }
    /// <summary>
    /// Reads field 1 into AlreadyChangedEndsMidGame and skips everything else. If field 1 is
    /// absent, an existing object keeps its current value.
    /// </summary>
    private static Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState Read(Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState __newValue = new Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue, source);
                            value = __newValue;
                        }

                        // Field 1 is a scalar boolean, so the last occurrence wins.
                        value.AlreadyChangedEndsMidGame = (bool)source.ReadBoolean();
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState __newValue2 = new Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState();

                        ProtoBuf.ProtoReader.NoteObject(__newValue2, source);
                        value = __newValue2;
                    }

                    source.SkipField();
                    continue;
            }

        if (value == null)
        {
            Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState __newValue3 = new Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState();

            ProtoBuf.ProtoReader.NoteObject(__newValue3, source);
            value = __newValue3;
        }

        return value;
    }
    /// <summary>
    /// Writes CurrentState as field 1, the EndTracker, PlayerTracker and ScoreCard sub-messages as
    /// fields 2 to 4, and IsMatchWon as field 5. Null references and false are omitted.
    /// </summary>
    private static void Write(Dalvitro.Unity.TTT.DTO.UmpireGameState value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Dalvitro.Unity.TTT.DTO.UmpireGameState))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.UmpireGameState), value.GetType());
        }

        // Only null is omitted here; an empty string is not null and is written as a zero-length
        // field.
        string __value = value.CurrentState;

        if (__value != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(__value, dest);
        }
        Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState __value2 = value.EndTracker;

        if (__value2 != null)
        {
            // Nested messages use wire type String. StartSubItem and EndSubItem wrap the child's
            // fields, written by the overload for its type, into one length-delimited block.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__value2, dest);
            Write(__value2, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __value3 = value.PlayerTracker;

        if (__value3 != null)
        {
            // PlayerTracker is written as field 3 through its own Write overload, framed in the
            // same way.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(__value3, dest);
            Write(__value3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
        }
        Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __value5 = value.ScoreCard;

        if (__value5 != null)
        {
            // ScoreCard becomes field 4; its Write in turn nests the two player sub-messages.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoWriter.StartSubItem(__value5, dest);
            Write(__value5, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
        }

        // IsMatchWon is written only when true.
        bool __value7 = value.IsMatchWon;

        if (__value7 != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(__value7, dest);
        }
    }
    /// <summary>
    /// Reads the five fields that the matching Write emits. Each nested message is read into the
    /// object's existing child, so several occurrences of the same field merge.
    /// </summary>
    private static Dalvitro.Unity.TTT.DTO.UmpireGameState Read(Dalvitro.Unity.TTT.DTO.UmpireGameState value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // The header loop here only sees this object's own fields, because each nested child's
        // bytes are handled inside its own StartSubItem and EndSubItem pair.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireGameState __newValue = new Dalvitro.Unity.TTT.DTO.UmpireGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue, source);
                            value = __newValue;
                        }

                        // A null result from ReadString is not assigned, so the previous
                        // CurrentState is kept.
                        string __newValue2 = (string)source.ReadString();
                        if (__newValue2 != null)
                        {
                            value.CurrentState = __newValue2;
                        }
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireGameState __newValue3 = new Dalvitro.Unity.TTT.DTO.UmpireGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue3, source);
                            value = __newValue3;
                        }

                        // The current EndTracker is passed in so the nested Read updates it in
                        // place; if it is null, that Read creates a new one.
                        Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState __oldValue4 = value.EndTracker;
                        // StartSubItem limits the reader to this child's length-delimited bytes,
                        // so the nested Read's header loop stops at the child's end instead of
                        // consuming the parent's remaining fields. EndSubItem then restores the
                        // outer limit.
                        ProtoBuf.SubItemToken __token6 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState __newValue5 = Read(__oldValue4, source);

                        // EndSubItem must come after the nested Read and before the next header is
                        // read, or the reader would still be bounded by the child's length.
                        ProtoBuf.ProtoReader.EndSubItem(__token6, source);
                        Dalvitro.Unity.TTT.DTO.UmpireEndTrackerGameState __newValue7 = __newValue5;
                        if (__newValue7 != null)
                        {
                            value.EndTracker = __newValue7;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireGameState __newValue8 = new Dalvitro.Unity.TTT.DTO.UmpireGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue8, source);
                            value = __newValue8;
                        }

                        // PlayerTracker follows the same merge-into-existing pattern as
                        // EndTracker.
                        Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __oldValue9 = value.PlayerTracker;
                        ProtoBuf.SubItemToken __token11 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __newValue10 = Read(__oldValue9, source);

                        ProtoBuf.ProtoReader.EndSubItem(__token11, source);
                        Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __newValue12 = __newValue10;
                        if (__newValue12 != null)
                        {
                            value.PlayerTracker = __newValue12;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireGameState __newValue13 = new Dalvitro.Unity.TTT.DTO.UmpireGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue13, source);
                            value = __newValue13;
                        }

                        // ScoreCard follows the same pattern; its Read then handles P1 and P2
                        // inside this sub-item.
                        Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __oldValue14 = value.ScoreCard;
                        ProtoBuf.SubItemToken __token16 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __newValue15 = Read(__oldValue14, source);

                        ProtoBuf.ProtoReader.EndSubItem(__token16, source);
                        Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __newValue17 = __newValue15;
                        if (__newValue17 != null)
                        {
                            value.ScoreCard = __newValue17;
                        }
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireGameState __newValue18 = new Dalvitro.Unity.TTT.DTO.UmpireGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue18, source);
                            value = __newValue18;
                        }

                        // IsMatchWon is a scalar boolean, so the last occurrence wins.
                        value.IsMatchWon = (bool)source.ReadBoolean();
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        Dalvitro.Unity.TTT.DTO.UmpireGameState __newValue19 = new Dalvitro.Unity.TTT.DTO.UmpireGameState();

                        ProtoBuf.ProtoReader.NoteObject(__newValue19, source);
                        value = __newValue19;
                    }

                    source.SkipField();
                    continue;
            }

        if (value == null)
        {
            Dalvitro.Unity.TTT.DTO.UmpireGameState __newValue20 = new Dalvitro.Unity.TTT.DTO.UmpireGameState();

            ProtoBuf.ProtoReader.NoteObject(__newValue20, source);
            value = __newValue20;
        }

        return value;
    }
    /// <summary>
    /// Writes GameServer, PointCount and Server as int varints under fields 1 to 3 and TieBreak as
    /// a boolean under field 4. Each is omitted when it is 0 or false.
    /// </summary>
    private static void Write(Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState), value.GetType());
        }

        // Only 0 is skipped. A negative value is still written, and standard protobuf varint
        // encoding of a negative int32 takes ten bytes.
        int __value = value.GameServer;

        if (__value != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__value, dest);
        }
        int __value2 = value.PointCount;

        if (__value2 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__value2, dest);
        }
        int __value3 = value.Server;

        if (__value3 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__value3, dest);
        }

        // TieBreak is written only when true.
        bool __value4 = value.TieBreak;

        if (__value4 != default(bool))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(__value4, dest);
        }
    }
    /// <summary>
    /// Reads fields 1 to 4 into GameServer, PointCount, Server and TieBreak. A field missing from
    /// the stream leaves that property as it already was, which for a new instance is its
    /// constructed value.
    /// </summary>
    private static Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState Read(Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __newValue = new Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue, source);
                            value = __newValue;
                        }

                        // Each scalar case simply overwrites the property, so a repeated field
                        // keeps its last value.
                        value.GameServer = (int)source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __newValue2 = new Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue2, source);
                            value = __newValue2;
                        }

                        value.PointCount = (int)source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __newValue3 = new Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue3, source);
                            value = __newValue3;
                        }

                        value.Server = (int)source.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __newValue4 = new Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue4, source);
                            value = __newValue4;
                        }

                        value.TieBreak = (bool)source.ReadBoolean();
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __newValue5 = new Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState();

                        ProtoBuf.ProtoReader.NoteObject(__newValue5, source);
                        value = __newValue5;
                    }

                    source.SkipField();
                    continue;
            }

        if (value == null)
        {
            Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState __newValue6 = new Dalvitro.Unity.TTT.DTO.UmpirePlayerTrackerGameState();

            ProtoBuf.ProtoReader.NoteObject(__newValue6, source);
            value = __newValue6;
        }

        return value;
    }
    /// <summary>
    /// BestOf and FirstTo are varints under fields 1 and 2 and are skipped when 0. P1 and P2 are
    /// sub-messages under fields 3 and 4, written by the MatchScoreCardPlayerGameState overload and
    /// skipped when null.
    /// </summary>
    private static void Write(Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState), value.GetType());
        }

        int __value = value.BestOf;

        if (__value != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__value, dest);
        }
        int __value2 = value.FirstTo;

        if (__value2 != default(int))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__value2, dest);
        }
        Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState __value3 = value.P1;

        if (__value3 != null)
        {
            // P1 and P2 share a type but stay distinguishable on the wire only through their field
            // numbers, 3 and 4.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(__value3, dest);
            Write(__value3, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState __value4 = value.P2;

        if (__value4 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(__value4, dest);
            Write(__value4, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
        }
    }
    /// <summary>
    /// Reads the fields written by the Write above. P1 and P2 are merged into the existing player
    /// objects through the MatchScoreCardPlayerGameState Read overload.
    /// </summary>
    private static Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState Read(Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __newValue = new Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue, source);
                            value = __newValue;
                        }

                        // BestOf and FirstTo are plain scalars, so the last occurrence of each
                        // wins.
                        value.BestOf = (int)source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __newValue2 = new Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue2, source);
                            value = __newValue2;
                        }

                        value.FirstTo = (int)source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __newValue3 = new Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue3, source);
                            value = __newValue3;
                        }

                        Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState __oldValue4 = value.P1;
                        ProtoBuf.SubItemToken __token6 = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The existing P1 is passed in, so a second field 3 in the stream updates
                        // the same player object rather than replacing it.
                        Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState __newValue5 = Read(__oldValue4, source);

                        ProtoBuf.ProtoReader.EndSubItem(__token6, source);
                        Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState __newValue7 = __newValue5;
                        if (__newValue7 != null)
                        {
                            value.P1 = __newValue7;
                        }
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __newValue8 = new Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState();

                            ProtoBuf.ProtoReader.NoteObject(__newValue8, source);
                            value = __newValue8;
                        }

                        Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState __oldValue9 = value.P2;
                        ProtoBuf.SubItemToken __token11 = ProtoBuf.ProtoReader.StartSubItem(source);
                        Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState __newValue10 = Read(__oldValue9, source);

                        ProtoBuf.ProtoReader.EndSubItem(__token11, source);
                        Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState __newValue12 = __newValue10;
                        if (__newValue12 != null)
                        {
                            value.P2 = __newValue12;
                        }
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __newValue13 = new Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState();

                        ProtoBuf.ProtoReader.NoteObject(__newValue13, source);
                        value = __newValue13;
                    }

                    source.SkipField();
                    continue;
            }

        if (value == null)
        {
            Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState __newValue14 = new Dalvitro.Unity.TTT.DTO.UmpireScoreCardGameState();

            ProtoBuf.ProtoReader.NoteObject(__newValue14, source);
            value = __newValue14;
        }

        return value;
    }
    /// <summary>
    /// Writes X, Y and Z as 4-byte fixed floats (Fixed32) under fields 1 to 3, omitting any
    /// component that compares equal to 0.
    /// </summary>
    private static void Write(Dalvitro.Unity.TTT.DTO.Vector3Dto value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(Dalvitro.Unity.TTT.DTO.Vector3Dto))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.Vector3Dto), value.GetType());
        }

        float __value = value.X;

        // In C#, -0f compares equal to 0f, so a negative zero is omitted as well. NaN never
        // compares equal to 0, so it is always written.
        if (__value != default(float))
        {
            // Fixed32 always uses four bytes for the value, whatever its magnitude.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(__value, dest);
        }
        float __value2 = value.Y;

        if (__value2 != default(float))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(__value2, dest);
        }
        float __value3 = value.Z;

        if (__value3 != default(float))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
            ProtoBuf.ProtoWriter.WriteSingle(__value3, dest);
        }
    }
    /// <summary>
    /// Reads X, Y and Z with ReadSingle from their Fixed32 payloads. Components absent from the
    /// stream keep their prior value, so an all-zero vector travels as an empty message and comes
    /// back as a newly constructed instance.
    /// </summary>
    private static Dalvitro.Unity.TTT.DTO.Vector3Dto Read(Dalvitro.Unity.TTT.DTO.Vector3Dto value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.Vector3Dto __newValue = new Dalvitro.Unity.TTT.DTO.Vector3Dto();

                            ProtoBuf.ProtoReader.NoteObject(__newValue, source);
                            value = __newValue;
                        }

                        // Each component is a scalar, so the last occurrence wins if it repeats.
                        value.X = (float)source.ReadSingle();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.Vector3Dto __newValue2 = new Dalvitro.Unity.TTT.DTO.Vector3Dto();

                            ProtoBuf.ProtoReader.NoteObject(__newValue2, source);
                            value = __newValue2;
                        }

                        value.Y = (float)source.ReadSingle();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            Dalvitro.Unity.TTT.DTO.Vector3Dto __newValue3 = new Dalvitro.Unity.TTT.DTO.Vector3Dto();

                            ProtoBuf.ProtoReader.NoteObject(__newValue3, source);
                            value = __newValue3;
                        }

                        value.Z = (float)source.ReadSingle();
                        continue;
                    }
                default:
                    if (value == null)
                    {
                        Dalvitro.Unity.TTT.DTO.Vector3Dto __newValue4 = new Dalvitro.Unity.TTT.DTO.Vector3Dto();

                        ProtoBuf.ProtoReader.NoteObject(__newValue4, source);
                        value = __newValue4;
                    }

                    source.SkipField();
                    continue;
            }

        if (value == null)
        {
            Dalvitro.Unity.TTT.DTO.Vector3Dto __newValue5 = new Dalvitro.Unity.TTT.DTO.Vector3Dto();

            ProtoBuf.ProtoReader.NoteObject(__newValue5, source);
            value = __newValue5;
        }

        return value;
    }

    /// <summary>
    /// Looks the given type up in knownTypes and returns its integer key. A result of -1 tells the
    /// TypeModel machinery that this model has no serializer for the type.
    /// </summary>
    protected override int GetKeyImpl(System.Type type)
    {
        int key;

        // TryGetValue avoids a second lookup and leaves key at 0 on a miss, so the explicit -1
        // below is what marks an unknown type.
        if (knownTypes.TryGetValue(type, out key))
        {
            return key;
        }
        return -1;
    }
}
