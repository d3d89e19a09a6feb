/*
 * Reads and writes protobuf wire data for several game-state records using the ProtoReader and
 * ProtoWriter primitives, with Read and Write overloads chosen by record type. Each writer walks
 * the properties in field-number order, leaves out zero, null or unset values, and wraps nested
 * records in length-prefixed sub-items by calling the matching Write overload. Each reader loops
 * over field headers, dispatches on the field number, and recurses into the matching Read overload
 * between StartSubItem and EndSubItem. Readers merge into the instance passed in, create one only
 * when it is null, and append repeated fields to any array already present. Unknown field numbers
 * are skipped, so data with extra fields still loads.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using g = global::Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Serializer;

public sealed partial class TTTSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a HalfTableScorerGameState from the current message. Field numbers 1 to 9 map to
    /// ContiguousHits, Faults, Finish, FinishText, MaxMultiplier, MedalAwarded, Multiplier,
    /// NormalisedFinish and Score. A value read from the data overwrites what the instance already
    /// holds. A field absent from the data leaves the existing or constructor value untouched,
    /// which is how zeros the writer left out come back.
    /// </summary>
    private static g::HalfTableScorerGameState Read(g::HalfTableScorerGameState instance, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive result is the field number of the next value, and the switch uses it to
        // pick the property.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Every case creates the instance on first need and registers it with
                        // NoteObject so the reader can track the new object. A caller that passes
                        // an existing object has that object updated instead, so a Read call can
                        // fill in part of an object that was already loaded.
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.ContiguousHits = num2;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        // A later header with the same field number simply overwrites this one.
                        // For example, two field-2 entries of 1 and then 4 leave Faults at 4.
                        int num2 = reader.ReadInt32();
                        instance.Faults = num2;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.Finish = num2;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        string text = reader.ReadString();
                        // Only a non-null result replaces FinishText, so the previous value
                        // survives when the reader yields null.
                        if (text != null)
                        {
                            instance.FinishText = text;
                        }
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.MaxMultiplier = num2;
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.MedalAwarded = num2;
                        break;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.Multiplier = num2;
                        break;
                    }
                case 8:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        // NormalisedFinish is the only non-integer numeric field in this record.
                        // ReadSingle decodes the float that the writer side sends as a 4-byte
                        // fixed value.
                        float num3 = reader.ReadSingle();
                        instance.NormalisedFinish = num3;
                        break;
                    }
                case 9:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.Score = num2;
                        break;
                    }
                // Unknown field numbers are skipped rather than rejected. The instance is still
                // created here, so even a message made only of unknown fields returns an object.
                default:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }
        // An empty message runs no case at all. This final check makes sure a fresh,
        // default-valued object is returned instead of null.
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new g::HalfTableScorerGameState(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Encodes a KnockoutEventTreeGameState as fields 1 to 4: the current round, the round count,
    /// each round as a nested message, and each player id as a varint. The matching Read overload
    /// below decodes the same layout.
    /// </summary>
    private static void Write(g::KnockoutEventTreeGameState instance, ProtoWriter writer)
    {
        // Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype throw
        // before any field of this object is written.
        if ((object)instance.GetType() != typeof(g::KnockoutEventTreeGameState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(g::KnockoutEventTreeGameState), instance.GetType());
        }
        int currentRoundNumber = instance.CurrentRoundNumber;
        // Zero is left out. For example, a CurrentRoundNumber of 0 produces no bytes for field 1,
        // and the reader leaves the property at whatever a new object starts with.
        if (currentRoundNumber != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentRoundNumber, writer);
        }
        int numberOfRounds = instance.NumberOfRounds;
        if (numberOfRounds != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(numberOfRounds, writer);
        }
        g::TournamentRoundGameState[] rounds = instance.Rounds;
        if (rounds != null)
        {
            g::TournamentRoundGameState[] array = rounds;
            // Each round becomes its own field-3 entry. Null entries are dropped, so an array [a,
            // null, b] reads back as [a, b], and indices after a null shift down by one.
            foreach (g::TournamentRoundGameState tournamentRoundGameState in array)
            {
                if (tournamentRoundGameState == null)
                {
                    continue;
                }
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // StartSubItem reserves the length prefix, the nested Write fills in the body, and
                // EndSubItem sets the length. The three calls must stay paired and in this order,
                // or the nested message's bounds are wrong for the reader.
                SubItemToken token = ProtoWriter.StartSubItem(tournamentRoundGameState, writer);
                Write(tournamentRoundGameState, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int[] players = instance.Players;
        // A null Players array writes nothing for field 4. An empty array also writes nothing, so
        // after a round trip the two cannot be told apart.
        if (players == null)
        {
            return;
        }
        int[] array2 = players;
        // Players are written unpacked, with one field-4 header per element. The reader accepts
        // this form as well as a single packed block.
        foreach (int arg in array2)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(arg, writer);
        }
    }
    /// <summary>
    /// Decodes a KnockoutEventTreeGameState, merging into the given instance. Scalars overwrite
    /// existing values, while the Rounds and Players arrays grow by appending. num is also reused
    /// as scratch in the repeated-field cases, first as a field number and then as an array length.
    /// The loop condition reassigns it before each dispatch.
    /// </summary>
    private static g::KnockoutEventTreeGameState Read(g::KnockoutEventTreeGameState instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutEventTreeGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.CurrentRoundNumber = num2;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutEventTreeGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.NumberOfRounds = num2;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutEventTreeGameState(), reader);
                        }
                        // Repeated field 3 is gathered into a list and then placed after any
                        // rounds the instance already holds, rather than replacing them.
                        g::TournamentRoundGameState[] rounds = instance.Rounds;
                        g::TournamentRoundGameState[] array;
                        global::System.Collections.Generic.List<g::TournamentRoundGameState> list = new global::System.Collections.Generic.List<g::TournamentRoundGameState>();
                        // The field number is stored so that TryReadFieldHeader consumes the next
                        // header only when it repeats field 3. A different header is left for the
                        // outer loop to dispatch.
                        num = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null makes each round decode into a new object. EndSubItem
                            // then moves the reader to just after that round's bytes, even if the
                            // nested Read stopped early.
                            g::TournamentRoundGameState item = Read((g::TournamentRoundGameState)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(num));
                        g::TournamentRoundGameState[] array2 = rounds;
                        int num3;
                        if (rounds != null)
                        {
                            num3 = array2.Length;
                        }
                        else
                        {
                            num3 = 0;
                        }
                        num = num3;
                        // Worked example: existing Rounds of length 2 plus 3 newly read rounds
                        // gives a 5-element array with the old two first. If runs of field 3
                        // appear twice with other fields between them, the second run is appended
                        // to the result of the first.
                        array = new g::TournamentRoundGameState[num + list.Count];
                        if (num != 0)
                        {
                            rounds.CopyTo(array, 0);
                        }
                        list.CopyTo(array, num);
                        if (array != null)
                        {
                            instance.Rounds = array;
                        }
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutEventTreeGameState(), reader);
                        }
                        int[] players = instance.Players;
                        int[] array;
                        global::System.Collections.Generic.List<int> list = new global::System.Collections.Generic.List<int>();
                        // Field 4 accepts two encodings. One is a series of varint entries, each
                        // with its own header. The other is a single length-delimited packed
                        // block, which the header marks as WireType.String.
                        if (reader.WireType != WireType.String)
                        {
                            // In the unpacked form, consecutive field-4 headers are consumed here.
                            // A different header stops the run and goes back to the switch.
                            num = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(num));
                        }
                        else
                        {
                            // In the packed form, all integers sit inside one sub-item with no
                            // headers between them. HasSubValue returns false once that sub-item's
                            // length is used up.
                            SubItemToken token2 = ProtoReader.StartSubItem(reader);
                            while (true)
                            {
                                if (!ProtoReader.HasSubValue(WireType.Variant, reader))
                                {
                                    break;
                                }
                                list.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token2, reader);
                        }
                        int[] array3 = players;
                        int num3;
                        if (players != null)
                        {
                            num3 = array3.Length;
                        }
                        else
                        {
                            num3 = 0;
                        }
                        num = num3;
                        // Players follow the same append rule as rounds, with existing players
                        // first. For example, [7] plus a read of [3, 4] gives [7, 3, 4].
                        array = new int[num + list.Count];
                        if (num != 0)
                        {
                            players.CopyTo(array, 0);
                        }
                        list.CopyTo(array, num);
                        if (array != null)
                        {
                            instance.Players = array;
                        }
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutEventTreeGameState(), reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new g::KnockoutEventTreeGameState(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Encodes a KnockoutHorizontalControllerGameState as the tree, nested under field 1, and the
    /// optional Visualisation under field 2. The tree is written with the
    /// KnockoutEventTreeGameState overload above.
    /// </summary>
    private static void Write(g::KnockoutHorizontalControllerGameState instance, ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(g::KnockoutHorizontalControllerGameState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(g::KnockoutHorizontalControllerGameState), instance.GetType());
        }
        g::KnockoutEventTreeGameState tree = instance.Tree;
        if (tree != null)
        {
            // A null Tree writes no header, so the reader keeps whatever Tree the target instance
            // already has.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tree, writer);
            Write(tree, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // A nullable int is written only when it has a value, which keeps null and 0 apart. A
        // value of 0 is written as field 2, while null writes nothing.
        int? visualisation = instance.Visualisation;
        if (visualisation.HasValue)
        {
            int value = visualisation.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
    }
    /// <summary>
    /// Decodes a KnockoutHorizontalControllerGameState, merging the nested tree into any Tree the
    /// instance already has.
    /// </summary>
    private static g::KnockoutHorizontalControllerGameState Read(g::KnockoutHorizontalControllerGameState instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutHorizontalControllerGameState(), reader);
                        }
                        // The current Tree is passed to the nested Read so incoming fields merge
                        // into it, including appends to its arrays. Only when Tree is null does
                        // the nested Read create a new tree.
                        g::KnockoutEventTreeGameState obj2 = instance.Tree;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        g::KnockoutEventTreeGameState knockoutEventTreeGameState = Read(obj2, reader);
                        ProtoReader.EndSubItem(token, reader);
                        g::KnockoutEventTreeGameState knockoutEventTreeGameState2 = knockoutEventTreeGameState;
                        if (knockoutEventTreeGameState2 != null)
                        {
                            instance.Tree = knockoutEventTreeGameState2;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutHorizontalControllerGameState(), reader);
                        }
                        // Any field-2 value, 0 included, sets Visualisation to a non-null value.
                        // If field 2 is absent, the property is left as it was.
                        int? visualisation = new int?(reader.ReadInt32());
                        instance.Visualisation = visualisation;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutHorizontalControllerGameState(), reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new g::KnockoutHorizontalControllerGameState(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Encodes a KnockoutVerticalControllerGameState with the same first two fields as the
    /// horizontal controller. HasGroups is added as field 3.
    /// </summary>
    private static void Write(g::KnockoutVerticalControllerGameState instance, ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(g::KnockoutVerticalControllerGameState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(g::KnockoutVerticalControllerGameState), instance.GetType());
        }
        g::KnockoutEventTreeGameState tree = instance.Tree;
        if (tree != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tree, writer);
            Write(tree, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Visualisation follows the nullable rule: it is written only when it has a value, so a
        // stored 0 still goes into field 2.
        int? visualisation = instance.Visualisation;
        if (visualisation.HasValue)
        {
            int value = visualisation.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        // HasGroups is written only when it is true. False writes nothing and reads back as the
        // property's default.
        bool hasGroups = instance.HasGroups;
        if (hasGroups)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(hasGroups, writer);
        }
    }
    /// <summary>
    /// Decodes a KnockoutVerticalControllerGameState. It merges the nested tree into the existing
    /// Tree and overwrites Visualisation and HasGroups when those fields appear.
    /// </summary>
    private static g::KnockoutVerticalControllerGameState Read(g::KnockoutVerticalControllerGameState instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutVerticalControllerGameState(), reader);
                        }
                        // As in the horizontal reader, the existing Tree is reused as the merge
                        // target rather than replaced by a new object.
                        g::KnockoutEventTreeGameState obj2 = instance.Tree;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        g::KnockoutEventTreeGameState knockoutEventTreeGameState = Read(obj2, reader);
                        ProtoReader.EndSubItem(token, reader);
                        g::KnockoutEventTreeGameState knockoutEventTreeGameState2 = knockoutEventTreeGameState;
                        if (knockoutEventTreeGameState2 != null)
                        {
                            instance.Tree = knockoutEventTreeGameState2;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutVerticalControllerGameState(), reader);
                        }
                        int? visualisation = new int?(reader.ReadInt32());
                        instance.Visualisation = visualisation;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutVerticalControllerGameState(), reader);
                        }
                        // The writer above emits field 3 only when HasGroups is true. A false
                        // value therefore comes from the property default rather than from this
                        // read.
                        bool hasGroups = reader.ReadBoolean();
                        instance.HasGroups = hasGroups;
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::KnockoutVerticalControllerGameState(), reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new g::KnockoutVerticalControllerGameState(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Encodes a LeagueControllerGameState: the group and schedule as nested messages in fields 1
    /// and 2, the optional Table in field 3, and each player as a nested field-4 message.
    /// </summary>
    private static void Write(g::LeagueControllerGameState instance, ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(g::LeagueControllerGameState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(g::LeagueControllerGameState), instance.GetType());
        }
        g::TournamentGroupGameState group = instance.Group;
        if (group != null)
        {
            // Group uses the same StartSubItem, Write, EndSubItem pairing as the other nested
            // records, which keeps its bytes bounded by a length prefix.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(group, writer);
            Write(group, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        g::NPlayerLeagueScheduleGameState schedule = instance.Schedule;
        if (schedule != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(schedule, writer);
            Write(schedule, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        // Table is written whenever it has a value, 0 included. Null writes nothing.
        int? table = instance.Table;
        if (table.HasValue)
        {
            int value = table.GetValueOrDefault();
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        // A null Players array ends the method here. An empty array also writes nothing, so the
        // two look the same after reading back.
        g::TournamentPlayerGameState[] players = instance.Players;
        if (players == null)
        {
            return;
        }
        g::TournamentPlayerGameState[] array = players;
        foreach (g::TournamentPlayerGameState tournamentPlayerGameState in array)
        {
            // Null players are skipped, so the read-back array is shorter by the number of nulls,
            // with later entries shifted down.
            if (tournamentPlayerGameState == null)
            {
                continue;
            }
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            SubItemToken token3 = ProtoWriter.StartSubItem(tournamentPlayerGameState, writer);
            Write(tournamentPlayerGameState, writer);
            ProtoWriter.EndSubItem(token3, writer);
        }
    }
    /// <summary>
    /// Decodes a LeagueControllerGameState. Group and Schedule merge into the existing nested
    /// objects, Table is overwritten, and Players grows by appending.
    /// </summary>
    private static g::LeagueControllerGameState Read(g::LeagueControllerGameState instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LeagueControllerGameState(), reader);
                        }
                        g::TournamentGroupGameState obj2 = instance.Group;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // The existing Group is the merge target. A new group is created by the
                        // nested Read only when Group was null.
                        g::TournamentGroupGameState tournamentGroupGameState = Read(obj2, reader);
                        ProtoReader.EndSubItem(token, reader);
                        g::TournamentGroupGameState tournamentGroupGameState2 = tournamentGroupGameState;
                        if (tournamentGroupGameState2 != null)
                        {
                            instance.Group = tournamentGroupGameState2;
                        }
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LeagueControllerGameState(), reader);
                        }
                        // Schedule follows the same merge rule as Group, with the existing object
                        // passed in and updated in place.
                        g::NPlayerLeagueScheduleGameState obj = instance.Schedule;
                        SubItemToken token2 = ProtoReader.StartSubItem(reader);
                        g::NPlayerLeagueScheduleGameState nPlayerLeagueScheduleGameState = Read(obj, reader);
                        ProtoReader.EndSubItem(token2, reader);
                        g::NPlayerLeagueScheduleGameState nPlayerLeagueScheduleGameState2 = nPlayerLeagueScheduleGameState;
                        if (nPlayerLeagueScheduleGameState2 != null)
                        {
                            instance.Schedule = nPlayerLeagueScheduleGameState2;
                        }
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LeagueControllerGameState(), reader);
                        }
                        // Reading field 3 always produces a non-null Table, even for a value of 0.
                        int? table = new int?(reader.ReadInt32());
                        instance.Table = table;
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LeagueControllerGameState(), reader);
                        }
                        g::TournamentPlayerGameState[] players = instance.Players;
                        g::TournamentPlayerGameState[] array;
                        global::System.Collections.Generic.List<g::TournamentPlayerGameState> list = new global::System.Collections.Generic.List<g::TournamentPlayerGameState>();
                        // The stored field number lets TryReadFieldHeader gather a consecutive run
                        // of field-4 players in one pass and stop at the first different header.
                        num = reader.FieldNumber;
                        do
                        {
                            SubItemToken token3 = ProtoReader.StartSubItem(reader);
                            // Each player is decoded into a new object. The same player is not
                            // merged with an existing entry at the same index.
                            g::TournamentPlayerGameState item = Read((g::TournamentPlayerGameState)null, reader);
                            ProtoReader.EndSubItem(token3, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(num));
                        g::TournamentPlayerGameState[] array2 = players;
                        int num2;
                        if (players != null)
                        {
                            num2 = array2.Length;
                        }
                        else
                        {
                            num2 = 0;
                        }
                        num = num2;
                        // For example, two existing players plus one newly read player give a
                        // 3-element array in that order.
                        array = new g::TournamentPlayerGameState[num + list.Count];
                        if (num != 0)
                        {
                            players.CopyTo(array, 0);
                        }
                        list.CopyTo(array, num);
                        if (array != null)
                        {
                            instance.Players = array;
                        }
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LeagueControllerGameState(), reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new g::LeagueControllerGameState(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Encodes a LittleHouseScorerGameState as fields 1 to 6, leaving out zero and null values. Its
    /// field numbers are its own: Finish is field 2 here but field 3 in the
    /// HalfTableScorerGameState reader, so the two layouts cannot be read with each other's code.
    /// </summary>
    private static void Write(g::LittleHouseScorerGameState instance, ProtoWriter writer)
    {
        if ((object)instance.GetType() != typeof(g::LittleHouseScorerGameState))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(g::LittleHouseScorerGameState), instance.GetType());
        }
        int contiguousHits = instance.ContiguousHits;
        if (contiguousHits != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(contiguousHits, writer);
        }
        int finish = instance.Finish;
        if (finish != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(finish, writer);
        }
        string finishText = instance.FinishText;
        // A null FinishText writes nothing, and the reader then keeps the property's existing
        // value.
        if (finishText != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(finishText, writer);
        }
        int medalAwarded = instance.MedalAwarded;
        if (medalAwarded != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(medalAwarded, writer);
        }
        float normalisedFinish = instance.NormalisedFinish;
        // Only a nonzero float is written, as 4 fixed bytes under field 5. For example, -0f
        // compares equal to 0f and is left out, while NaN compares unequal to 0f and is written.
        if (normalisedFinish != 0f)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(normalisedFinish, writer);
        }
        // HousesWon is field 6, after NormalisedFinish, and is left out when it is 0.
        int housesWon = instance.HousesWon;
        if (housesWon != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(housesWon, writer);
        }
    }
    /// <summary>
    /// Decodes a LittleHouseScorerGameState, with field numbers 1 to 6 matching the writer above.
    /// Fields that are absent keep their existing values.
    /// </summary>
    private static g::LittleHouseScorerGameState Read(g::LittleHouseScorerGameState instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LittleHouseScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.ContiguousHits = num2;
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LittleHouseScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.Finish = num2;
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LittleHouseScorerGameState(), reader);
                        }
                        // FinishText is replaced only by a non-null string, which matches the
                        // writer leaving out null.
                        string text = reader.ReadString();
                        if (text != null)
                        {
                            instance.FinishText = text;
                        }
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LittleHouseScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.MedalAwarded = num2;
                        break;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LittleHouseScorerGameState(), reader);
                        }
                        // Field 5 holds the fixed-width float written by WriteSingle.
                        float num3 = reader.ReadSingle();
                        instance.NormalisedFinish = num3;
                        break;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LittleHouseScorerGameState(), reader);
                        }
                        int num2 = reader.ReadInt32();
                        instance.HousesWon = num2;
                        break;
                    }
                // An unknown field is skipped and does not stop decoding. Any fields after it are
                // still read.
                default:
                    {
                        if (instance == null)
                        {
                            ProtoReader.NoteObject(instance = new g::LittleHouseScorerGameState(), reader);
                        }
                        reader.SkipField();
                        break;
                    }
            }
        }
        // A message with no fields still returns a new default-valued object rather than null.
        if (instance == null)
        {
            ProtoReader.NoteObject(instance = new g::LittleHouseScorerGameState(), reader);
        }
        return instance;
    }
}
