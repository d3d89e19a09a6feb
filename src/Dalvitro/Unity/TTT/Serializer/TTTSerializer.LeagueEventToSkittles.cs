/*
 * Converts event and scoring game-state objects to protobuf wire data and back. It does this
 * through static Write and Read overloads on the TypeModel-derived serializer, and each nested
 * field calls the overload matching its own static type. Each Write checks the exact runtime type,
 * then emits only the fields that hold a non-default value, wrapping nested objects in
 * length-prefixed sub-items. Each Read loops over field headers and creates its target on first
 * need. It merges nested fields into any existing child, appends repeated player entries to the
 * current array and skips unknown fields. Each Read here ends by creating an instance if none
 * exists, so an empty message yields a fresh object rather than null, and warnings CS1591, CS0612
 * and CS3021 stay disabled up to the matching restore.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace Dalvitro.Unity.TTT.Serializer
{

    public sealed partial class TTTSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Merges a LeagueEventGameState message into a, or into a new instance if a is null. Field
        /// 1 fills Match, field 2 fills Controller, and any other field is skipped.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.LeagueEventGameState Read(Dalvitro.Unity.TTT.DTO.LeagueEventGameState a, ProtoBuf.ProtoReader b)
        {
            int num;
            // ReadFieldHeader yields the next field number and returns 0 or less at the end of the
            // current message or sub-item, which ends the loop.
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // The test value works out as 1 | 1 = 1, because Fixed64 is 1 in protobuf-net's
                // WireType, so this branch matches field number 1.
                if (num == ((int)ProtoBuf.WireType.Fixed64 | 1))
                {
                    // The instance is created lazily on the first field and registered with the
                    // reader through NoteObject before any child is read. Every branch repeats
                    // this before it touches a.
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.LeagueEventGameState res = new Dalvitro.Unity.TTT.DTO.LeagueEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res, b);
                        a = res;
                    }
                    // The current Match is handed down, so when a already has one, the nested Read
                    // can merge into it instead of starting over.
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState value = a.Match;
                    // StartSubItem reads the length prefix and bounds the reader to the nested
                    // message. EndSubItem with the same token closes that bound and returns to the
                    // outer message, so these three calls must stay in this order.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState value28 = Read(value, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState reference = value28;
                    // Match is overwritten only when the nested Read gave a non-null value, so a
                    // null result leaves any current Match untouched.
                    if (reference != null)
                    {
                        a.Match = reference;
                    }
                    continue;
                }
                // Field 2 is compared as a plain number. It holds the Controller sub-message and
                // follows the same merge steps as field 1.
                if (num == 2)
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.LeagueEventGameState res2 = new Dalvitro.Unity.TTT.DTO.LeagueEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res2, b);
                        a = res2;
                    }
                    Dalvitro.Unity.TTT.DTO.LeagueControllerGameState value2 = a.Controller;
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.LeagueControllerGameState value29 = Read(value2, b);
                    ProtoBuf.ProtoReader.EndSubItem(token2, b);
                    Dalvitro.Unity.TTT.DTO.LeagueControllerGameState reference2 = value29;
                    if (reference2 != null)
                    {
                        a.Controller = reference2;
                    }
                    continue;
                }
                // Any other field number reaches this point. The object is still created, so a
                // message made only of unknown fields yields an instance.
                if (a == null)
                {
                    Dalvitro.Unity.TTT.DTO.LeagueEventGameState res3 = new Dalvitro.Unity.TTT.DTO.LeagueEventGameState();
                    ProtoBuf.ProtoReader.NoteObject(res3, b);
                    a = res3;
                }
                // SkipField moves past the unknown field's payload according to its wire type,
                // keeping the reader aligned on the next header.
                b.SkipField();
            }
            // An empty message never enters the loop, so this final check ensures a non-null
            // result.
            if (a == null)
            {
                Dalvitro.Unity.TTT.DTO.LeagueEventGameState res4 = new Dalvitro.Unity.TTT.DTO.LeagueEventGameState();
                ProtoBuf.ProtoReader.NoteObject(res4, b);
                a = res4;
            }
            return a;
        }

        /// <summary>
        /// Writes a GroupBasedKnockoutEventGameState as field 1 Match, field 2 Players (one entry
        /// per element), field 3 GroupStage, field 4 Knockout and field 5 IsGroupStage. These are
        /// the same numbers its Read overload tests for.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState a, ProtoBuf.ProtoWriter b)
        {
            // Only the exact type passes. An instance of a subclass is rejected by
            // ThrowUnexpectedSubtype rather than written as this type. A null a throws at GetType
            // before the comparison.
            if (((object)(a)).GetType() != typeof(Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState), ((object)(a)).GetType());
            }
            Dalvitro.Unity.TTT.DTO.MatchEventGameState match = a.Match;
            // A null Match writes nothing, and Read then treats the field as absent and leaves
            // Match as it was.
            if (match != null)
            {
                // WireType.String marks a length-delimited payload, the form used for nested
                // messages. StartSubItem opens the block and EndSubItem closes it once the child's
                // fields are written.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(match, b);
                Write(match, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] players = a.Players;
            if (players != null)
            {
                // Each element gets its own field-2 header, so Players is written as repeated
                // unpacked entries. Null elements are skipped: an array such as [p0, null, p1]
                // reads back as two entries.
                for (int num = 0; num < players.Length; num++)
                {
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState value = players[num];
                    if (value != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(value, b);
                        Write(value, b);
                        ProtoBuf.ProtoWriter.EndSubItem(token2, b);
                    }
                }
            }
            Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState groupStage = a.GroupStage;
            if (groupStage != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(groupStage, b);
                Write(groupStage, b);
                ProtoBuf.ProtoWriter.EndSubItem(token3, b);
            }
            Dalvitro.Unity.TTT.DTO.KnockoutVerticalControllerGameState knockout = a.Knockout;
            if (knockout != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(knockout, b);
                Write(knockout, b);
                ProtoBuf.ProtoWriter.EndSubItem(token4, b);
            }
            bool isGroupStage = a.IsGroupStage;
            // IsGroupStage is written only when true. When it is false nothing is emitted, and
            // Read leaves the property at whatever value the target instance already had.
            if (isGroupStage)
            {
                // The boolean travels as a varint, 1 for true.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteBoolean(isGroupStage, b);
            }
        }

        /// <summary>
        /// Reads fields 1 to 5 of a GroupBasedKnockoutEventGameState into a, creating the instance
        /// on demand.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState Read(Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Fixed64 | 1 evaluates to 1, selecting Match.
                if (num == ((int)ProtoBuf.WireType.Fixed64 | 1))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState res = new Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res, b);
                        a = res;
                    }
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState value = a.Match;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState value30 = Read(value, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState reference = value30;
                    if (reference != null)
                    {
                        a.Match = reference;
                    }
                    continue;
                }
                if (num == 2)
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState res2 = new Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res2, b);
                        a = res2;
                    }
                    // Players is a repeated field, so existing entries are kept and the newly read
                    // ones are appended after them. If field 2 appears again after other fields, a
                    // later pass appends once more.
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] value2 = a.Players;
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] value31;
                    // Entries are gathered into a list first, because their count is unknown until
                    // the run of field-2 headers ends.
                    System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState> list = new System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState>();
                    // num2 first holds the current field number, so TryReadFieldHeader can keep
                    // consuming consecutive headers with that number. It is reused further down to
                    // hold the old array length.
                    int num2 = (int)b.FieldNumber;
                    // The do-while always reads one entry, since that entry's header was already
                    // consumed by the outer loop. It continues while the very next header is again
                    // this field; a different header is left for the outer loop.
                    do
                    {
                        System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState> list2 = list;
                        ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                        // Each element is read with null as its existing value, so every entry
                        // becomes a new object rather than a merge into an old one.
                        Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState value32 = Read((Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState)null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token2, b);
                        list2.Add(value32);
                    }
                    while (b.TryReadFieldHeader(num2));
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] array = value2;
                    int num3;
                    // A null current array counts as length 0.
                    if (value2 == null)
                    {
                        num3 = 0;
                    }
                    else
                    {
                        num3 = array.Length;
                    }
                    num2 = num3;
                    // The new array holds the old entries plus the new ones. For example, 2
                    // existing players and 3 entries read give length 5, with the old ones at
                    // indexes 0 and 1 and the new ones at 2 to 4.
                    value31 = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[num3 + list.Count];
                    // CopyTo is skipped when there are no old entries, which also avoids calling
                    // it on a null array.
                    if (num2 != 0)
                    {
                        value2.CopyTo(value31, 0);
                    }
                    // The list goes in right after the old entries, starting at index num2.
                    list.CopyTo(value31, num2);
                    value31 = value31;
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] reference2 = value31;
                    // The freshly built array is never null here, so Players is always reassigned
                    // in this branch.
                    if (reference2 != null)
                    {
                        a.Players = reference2;
                    }
                    continue;
                }
                // String | 3 is 2 | 3 = 3, so this branch handles field 3, GroupStage.
                if (num == ((int)ProtoBuf.WireType.String | 3))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState res3 = new Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res3, b);
                        a = res3;
                    }
                    Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState value3 = a.GroupStage;
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState value33 = Read(value3, b);
                    ProtoBuf.ProtoReader.EndSubItem(token3, b);
                    Dalvitro.Unity.TTT.DTO.GroupStageControllerGameState reference3 = value33;
                    if (reference3 != null)
                    {
                        a.GroupStage = reference3;
                    }
                    continue;
                }
                // Field 4 carries Knockout and merges into the existing value the same way field 1
                // does.
                if (num == 4)
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState res4 = new Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res4, b);
                        a = res4;
                    }
                    Dalvitro.Unity.TTT.DTO.KnockoutVerticalControllerGameState value4 = a.Knockout;
                    ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.KnockoutVerticalControllerGameState value34 = Read(value4, b);
                    ProtoBuf.ProtoReader.EndSubItem(token4, b);
                    Dalvitro.Unity.TTT.DTO.KnockoutVerticalControllerGameState reference4 = value34;
                    if (reference4 != null)
                    {
                        a.Knockout = reference4;
                    }
                    continue;
                }
                // Variant | 5 is 0 | 5 = 5, so this is field 5.
                if (num == ((int)ProtoBuf.WireType.Variant | 5))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState res5 = new Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res5, b);
                        a = res5;
                    }
                    // The decoded value replaces IsGroupStage directly. No null check applies to a
                    // value type, and a repeated field 5 leaves the last value read.
                    bool value5 = b.ReadBoolean();
                    a.IsGroupStage = value5;
                    continue;
                }
                if (a == null)
                {
                    Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState res6 = new Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState();
                    ProtoBuf.ProtoReader.NoteObject(res6, b);
                    a = res6;
                }
                b.SkipField();
            }
            // Reached for an empty message, as in the other Read overloads.
            if (a == null)
            {
                Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState res7 = new Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState();
                ProtoBuf.ProtoReader.NoteObject(res7, b);
                a = res7;
            }
            return a;
        }

        /// <summary>
        /// Writes a KnockoutEventGameState as field 1 Match, field 2 Controller and field 3
        /// Players. The numbering differs from the group-based event, where Players is field 2.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.KnockoutEventGameState a, ProtoBuf.ProtoWriter b)
        {
            // Same exact-type check as the other Write overloads, and a null a throws at GetType.
            if (((object)(a)).GetType() != typeof(Dalvitro.Unity.TTT.DTO.KnockoutEventGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.KnockoutEventGameState), ((object)(a)).GetType());
            }
            Dalvitro.Unity.TTT.DTO.MatchEventGameState match = a.Match;
            if (match != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(match, b);
                Write(match, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            Dalvitro.Unity.TTT.DTO.KnockoutHorizontalControllerGameState controller = a.Controller;
            // Controller has the horizontal knockout controller type, so the Write call below
            // resolves to that type's overload.
            if (controller != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(controller, b);
                Write(controller, b);
                ProtoBuf.ProtoWriter.EndSubItem(token2, b);
            }
            Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] players = a.Players;
            if (players != null)
            {
                // Players entries are written under field 3, each as its own sub-item, and null
                // elements are dropped.
                for (int num = 0; num < players.Length; num++)
                {
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState value = players[num];
                    if (value != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(value, b);
                        Write(value, b);
                        ProtoBuf.ProtoWriter.EndSubItem(token3, b);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the three fields of KnockoutEventGameState. Players arrives under field 3 here and
        /// is appended to the current array by the same list-then-copy steps as in the group-based
        /// reader.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.KnockoutEventGameState Read(Dalvitro.Unity.TTT.DTO.KnockoutEventGameState a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Fixed64 | 1 evaluates to 1, the Match field.
                if (num == ((int)ProtoBuf.WireType.Fixed64 | 1))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.KnockoutEventGameState res = new Dalvitro.Unity.TTT.DTO.KnockoutEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res, b);
                        a = res;
                    }
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState value = a.Match;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState value35 = Read(value, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState reference = value35;
                    if (reference != null)
                    {
                        a.Match = reference;
                    }
                    continue;
                }
                // Field 2 merges into the existing Controller when there is one.
                if (num == 2)
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.KnockoutEventGameState res2 = new Dalvitro.Unity.TTT.DTO.KnockoutEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res2, b);
                        a = res2;
                    }
                    Dalvitro.Unity.TTT.DTO.KnockoutHorizontalControllerGameState value2 = a.Controller;
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.KnockoutHorizontalControllerGameState value36 = Read(value2, b);
                    ProtoBuf.ProtoReader.EndSubItem(token2, b);
                    Dalvitro.Unity.TTT.DTO.KnockoutHorizontalControllerGameState reference2 = value36;
                    if (reference2 != null)
                    {
                        a.Controller = reference2;
                    }
                    continue;
                }
                // String | 3 evaluates to 3, the Players field.
                if (num == ((int)ProtoBuf.WireType.String | 3))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.KnockoutEventGameState res3 = new Dalvitro.Unity.TTT.DTO.KnockoutEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res3, b);
                        a = res3;
                    }
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] value3 = a.Players;
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] value37;
                    System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState> list = new System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState>();
                    // The field number is captured so that only an unbroken run of field-3 headers
                    // is folded into this one append.
                    int num2 = (int)b.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState> list2 = list;
                        ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(b);
                        Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState value38 = Read((Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState)null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token3, b);
                        list2.Add(value38);
                    }
                    while (b.TryReadFieldHeader(num2));
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] array = value3;
                    int num3;
                    if (value3 == null)
                    {
                        num3 = 0;
                    }
                    else
                    {
                        num3 = array.Length;
                    }
                    num2 = num3;
                    // For example, no current array and 4 entries read give a new array of length
                    // 4, filled from index 0.
                    value37 = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[num3 + list.Count];
                    if (num2 != 0)
                    {
                        value3.CopyTo(value37, 0);
                    }
                    list.CopyTo(value37, num2);
                    value37 = value37;
                    Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState[] reference3 = value37;
                    if (reference3 != null)
                    {
                        a.Players = reference3;
                    }
                    continue;
                }
                // Unknown fields are skipped only after a exists.
                if (a == null)
                {
                    Dalvitro.Unity.TTT.DTO.KnockoutEventGameState res4 = new Dalvitro.Unity.TTT.DTO.KnockoutEventGameState();
                    ProtoBuf.ProtoReader.NoteObject(res4, b);
                    a = res4;
                }
                b.SkipField();
            }
            if (a == null)
            {
                Dalvitro.Unity.TTT.DTO.KnockoutEventGameState res5 = new Dalvitro.Unity.TTT.DTO.KnockoutEventGameState();
                ProtoBuf.ProtoReader.NoteObject(res5, b);
                a = res5;
            }
            return a;
        }

        /// <summary>
        /// Writes a ThrowdownEventGameState as field 1 Match and field 2 EntryStake.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState a, ProtoBuf.ProtoWriter b)
        {
            if (((object)(a)).GetType() != typeof(Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState), ((object)(a)).GetType());
            }
            Dalvitro.Unity.TTT.DTO.MatchEventGameState match = a.Match;
            if (match != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(match, b);
                Write(match, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            int entryStake = a.EntryStake;
            // An EntryStake of 0 is not written, so reading it back leaves EntryStake as the
            // target instance already holds it.
            if (entryStake != 0)
            {
                // WriteInt32 with the Variant wire type writes a varint. A small non-negative
                // stake takes one or two bytes, while a negative stake is sign-extended to ten
                // bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(entryStake, b);
            }
        }

        /// <summary>
        /// Reads field 1 into Match and field 2 into EntryStake, skipping every other field.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState Read(Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Fixed64 | 1 is 1, the Match field.
                if (num == ((int)ProtoBuf.WireType.Fixed64 | 1))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState res = new Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res, b);
                        a = res;
                    }
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState value = a.Match;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState value39 = Read(value, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    Dalvitro.Unity.TTT.DTO.MatchEventGameState reference = value39;
                    if (reference != null)
                    {
                        a.Match = reference;
                    }
                    continue;
                }
                if (num == 2)
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState res2 = new Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState();
                        ProtoBuf.ProtoReader.NoteObject(res2, b);
                        a = res2;
                    }
                    // ReadInt32 decodes the varint written by WriteInt32, and the value replaces
                    // EntryStake. If field 2 repeats, the last value is kept.
                    int value2 = b.ReadInt32();
                    a.EntryStake = value2;
                    continue;
                }
                if (a == null)
                {
                    Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState res3 = new Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState();
                    ProtoBuf.ProtoReader.NoteObject(res3, b);
                    a = res3;
                }
                b.SkipField();
            }
            if (a == null)
            {
                Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState res4 = new Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState();
                ProtoBuf.ProtoReader.NoteObject(res4, b);
                a = res4;
            }
            return a;
        }

        /// <summary>
        /// Writes a SquaresGameState, whose only field is Scorer under number 1.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.SquaresGameState a, ProtoBuf.ProtoWriter b)
        {
            if (((object)(a)).GetType() != typeof(Dalvitro.Unity.TTT.DTO.SquaresGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.SquaresGameState), ((object)(a)).GetType());
            }
            Dalvitro.Unity.TTT.DTO.SquaresScorerGameState scorer = a.Scorer;
            // A null Scorer produces an empty message, and Read then returns the target without
            // touching Scorer.
            if (scorer != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(scorer, b);
                Write(scorer, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }

        /// <summary>
        /// Reads field 1 into Scorer, merging into any existing scorer, and skips every other
        /// field.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.SquaresGameState Read(Dalvitro.Unity.TTT.DTO.SquaresGameState a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Fixed64 | 1 is again 1.
                if (num == ((int)ProtoBuf.WireType.Fixed64 | 1))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.SquaresGameState res = new Dalvitro.Unity.TTT.DTO.SquaresGameState();
                        ProtoBuf.ProtoReader.NoteObject(res, b);
                        a = res;
                    }
                    Dalvitro.Unity.TTT.DTO.SquaresScorerGameState value = a.Scorer;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.SquaresScorerGameState value40 = Read(value, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    Dalvitro.Unity.TTT.DTO.SquaresScorerGameState reference = value40;
                    if (reference != null)
                    {
                        a.Scorer = reference;
                    }
                    continue;
                }
                if (a == null)
                {
                    Dalvitro.Unity.TTT.DTO.SquaresGameState res2 = new Dalvitro.Unity.TTT.DTO.SquaresGameState();
                    ProtoBuf.ProtoReader.NoteObject(res2, b);
                    a = res2;
                }
                b.SkipField();
            }
            if (a == null)
            {
                Dalvitro.Unity.TTT.DTO.SquaresGameState res3 = new Dalvitro.Unity.TTT.DTO.SquaresGameState();
                ProtoBuf.ProtoReader.NoteObject(res3, b);
                a = res3;
            }
            return a;
        }

        /// <summary>
        /// Writes HalfTableGameState's Scorer as field 1, in the same shape as the other
        /// scorer-only states.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.HalfTableGameState a, ProtoBuf.ProtoWriter b)
        {
            if (((object)(a)).GetType() != typeof(Dalvitro.Unity.TTT.DTO.HalfTableGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.HalfTableGameState), ((object)(a)).GetType());
            }
            Dalvitro.Unity.TTT.DTO.HalfTableScorerGameState scorer = a.Scorer;
            if (scorer != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(scorer, b);
                // The nested Write resolves to the HalfTableScorerGameState overload through the
                // static type of scorer.
                Write(scorer, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }

        /// <summary>
        /// Reads HalfTableGameState, where only field 1, the scorer, is recognised.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.HalfTableGameState Read(Dalvitro.Unity.TTT.DTO.HalfTableGameState a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == ((int)ProtoBuf.WireType.Fixed64 | 1))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.HalfTableGameState res = new Dalvitro.Unity.TTT.DTO.HalfTableGameState();
                        ProtoBuf.ProtoReader.NoteObject(res, b);
                        a = res;
                    }
                    // Passing the current scorer lets the nested Read update it in place when one
                    // exists.
                    Dalvitro.Unity.TTT.DTO.HalfTableScorerGameState value = a.Scorer;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.HalfTableScorerGameState value41 = Read(value, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    Dalvitro.Unity.TTT.DTO.HalfTableScorerGameState reference = value41;
                    if (reference != null)
                    {
                        a.Scorer = reference;
                    }
                    continue;
                }
                if (a == null)
                {
                    Dalvitro.Unity.TTT.DTO.HalfTableGameState res2 = new Dalvitro.Unity.TTT.DTO.HalfTableGameState();
                    ProtoBuf.ProtoReader.NoteObject(res2, b);
                    a = res2;
                }
                // Reaching this point means the header was not field 1, so its payload is skipped
                // once a exists.
                b.SkipField();
            }
            if (a == null)
            {
                Dalvitro.Unity.TTT.DTO.HalfTableGameState res3 = new Dalvitro.Unity.TTT.DTO.HalfTableGameState();
                ProtoBuf.ProtoReader.NoteObject(res3, b);
                a = res3;
            }
            return a;
        }

        /// <summary>
        /// Writes LittleHouseGameState's scorer as field 1.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.LittleHouseGameState a, ProtoBuf.ProtoWriter b)
        {
            if (((object)(a)).GetType() != typeof(Dalvitro.Unity.TTT.DTO.LittleHouseGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.LittleHouseGameState), ((object)(a)).GetType());
            }
            Dalvitro.Unity.TTT.DTO.LittleHouseScorerGameState scorer = a.Scorer;
            if (scorer != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(scorer, b);
                Write(scorer, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }

        /// <summary>
        /// Reads LittleHouseGameState, merging field 1 into Scorer.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.LittleHouseGameState Read(Dalvitro.Unity.TTT.DTO.LittleHouseGameState a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == ((int)ProtoBuf.WireType.Fixed64 | 1))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.LittleHouseGameState res = new Dalvitro.Unity.TTT.DTO.LittleHouseGameState();
                        ProtoBuf.ProtoReader.NoteObject(res, b);
                        a = res;
                    }
                    Dalvitro.Unity.TTT.DTO.LittleHouseScorerGameState value = a.Scorer;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.LittleHouseScorerGameState value42 = Read(value, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    Dalvitro.Unity.TTT.DTO.LittleHouseScorerGameState reference = value42;
                    // A null result from the nested Read keeps the scorer already on a.
                    if (reference != null)
                    {
                        a.Scorer = reference;
                    }
                    continue;
                }
                if (a == null)
                {
                    Dalvitro.Unity.TTT.DTO.LittleHouseGameState res2 = new Dalvitro.Unity.TTT.DTO.LittleHouseGameState();
                    ProtoBuf.ProtoReader.NoteObject(res2, b);
                    a = res2;
                }
                b.SkipField();
            }
            if (a == null)
            {
                Dalvitro.Unity.TTT.DTO.LittleHouseGameState res3 = new Dalvitro.Unity.TTT.DTO.LittleHouseGameState();
                ProtoBuf.ProtoReader.NoteObject(res3, b);
                a = res3;
            }
            return a;
        }

        /// <summary>
        /// Writes MostReturnsGameState as a single optional field 1 holding its scorer.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.MostReturnsGameState a, ProtoBuf.ProtoWriter b)
        {
            if (((object)(a)).GetType() != typeof(Dalvitro.Unity.TTT.DTO.MostReturnsGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.MostReturnsGameState), ((object)(a)).GetType());
            }
            Dalvitro.Unity.TTT.DTO.MostReturnsScorerGameState scorer = a.Scorer;
            if (scorer != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(scorer, b);
                Write(scorer, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }

        /// <summary>
        /// Reads MostReturnsGameState. A message without field 1 still returns an instance whose
        /// Scorer is left as it was.
        /// </summary>
        private static Dalvitro.Unity.TTT.DTO.MostReturnsGameState Read(Dalvitro.Unity.TTT.DTO.MostReturnsGameState a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == ((int)ProtoBuf.WireType.Fixed64 | 1))
                {
                    if (a == null)
                    {
                        Dalvitro.Unity.TTT.DTO.MostReturnsGameState res = new Dalvitro.Unity.TTT.DTO.MostReturnsGameState();
                        ProtoBuf.ProtoReader.NoteObject(res, b);
                        a = res;
                    }
                    Dalvitro.Unity.TTT.DTO.MostReturnsScorerGameState value = a.Scorer;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    Dalvitro.Unity.TTT.DTO.MostReturnsScorerGameState value43 = Read(value, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    Dalvitro.Unity.TTT.DTO.MostReturnsScorerGameState reference = value43;
                    if (reference != null)
                    {
                        a.Scorer = reference;
                    }
                    continue;
                }
                if (a == null)
                {
                    Dalvitro.Unity.TTT.DTO.MostReturnsGameState res2 = new Dalvitro.Unity.TTT.DTO.MostReturnsGameState();
                    ProtoBuf.ProtoReader.NoteObject(res2, b);
                    a = res2;
                }
                b.SkipField();
            }
            // An empty message ends here, with a new instance registered through NoteObject.
            if (a == null)
            {
                Dalvitro.Unity.TTT.DTO.MostReturnsGameState res3 = new Dalvitro.Unity.TTT.DTO.MostReturnsGameState();
                ProtoBuf.ProtoReader.NoteObject(res3, b);
                a = res3;
            }
            return a;
        }

        /// <summary>
        /// Writes SkittlesGameState with its scorer as field 1, in the same sub-item form as the
        /// other scorer states.
        /// </summary>
        private static void Write(Dalvitro.Unity.TTT.DTO.SkittlesGameState a, ProtoBuf.ProtoWriter b)
        {
            // A subclass of SkittlesGameState is rejected here rather than written as the base
            // type.
            if (((object)(a)).GetType() != typeof(Dalvitro.Unity.TTT.DTO.SkittlesGameState))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.SkittlesGameState), ((object)(a)).GetType());
            }
            Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState scorer = a.Scorer;
            if (scorer != null)
            {
                // The header, StartSubItem, nested Write and EndSubItem must run in this order, so
                // that the length prefix covers exactly the scorer's bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(scorer, b);
                Write(scorer, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
    }
}

#pragma warning restore CS1591, CS0612, CS3021
