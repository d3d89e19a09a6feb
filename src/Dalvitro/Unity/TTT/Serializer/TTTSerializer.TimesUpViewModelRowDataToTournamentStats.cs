/*
 * Reads and writes several tournament and row types as protocol buffer messages, using
 * protobuf-net's ProtoReader and ProtoWriter, with one static Read or Write overload per type
 * inside a partial TypeModel. Each Write emits fields in ascending field-number order and leaves
 * out default values (false, zero and null). Each Read loops over field headers, creates the
 * target object on the first field when none was passed in, assigns each known field and skips
 * unknown ones. Nested messages are framed as length-prefixed sub-items and handed to the overload
 * for their type, so a round's Pairs go through the pair reader and writer. Repeated fields read
 * into an array are appended to any array already on the object instead of replacing it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Dalvitro.Unity.TTT.Serializer
{
    public sealed partial class TTTSerializer : TypeModel
    {
        /// <summary>
        /// Decodes a row into obj, or into a new instance when obj is null. Field 1 sets Label,
        /// field 2 sets Value and field 3 sets Y; any other field is skipped.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState Read(global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState obj, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 at the end of the current
            // message or sub-item, so the loop handles fields in wire order. A scalar field that
            // appears twice is simply assigned twice, so the last occurrence wins.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                // The object is created lazily on the first field and registered
                                // with the reader through NoteObject before its fields are filled.
                                // Each case repeats this step because any field may arrive first.
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState(), source);
                            }
                            var val = source.ReadString();
                            // A null string leaves the existing Label as it was instead of
                            // clearing it.
                            if (val != null)
                            {
                                obj.Label = val;
                            }

                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState(), source);
                            }
                            var val = source.ReadString();
                            if (val != null)
                            {
                                obj.Value = val;
                            }

                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState(), source);
                            }
                            // Y is taken as a single-precision float, unlike the two string fields
                            // before it.
                            var val = source.ReadSingle();
                            obj.Y = val;
                            break;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState(), source);
                            }
                            // Unknown field numbers are consumed and discarded, so payloads
                            // carrying extra fields still decode.
                            source.SkipField();
                            break;
                        }
                }
            }
            // An empty message yields no headers at all, so this step still produces a registered
            // object. This reader therefore never returns null.
            if (obj == null) ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState(), source);
            return obj;
        }

        /// <summary>
        /// Encodes a group's HasOpponent, HasPlayer, Index and Players as fields 1 to 4. obj must
        /// be non-null, because GetType is called on it at once.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.TournamentGroupGameState obj, ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance throws here instead of being
            // written without the fields this method does not know.
            if (obj.GetType() != typeof(Dalvitro.Unity.TTT.DTO.TournamentGroupGameState))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.TournamentGroupGameState), obj.GetType());
            }

            {
                bool val = obj.HasOpponent;
                // False is the default and is not written, so a reader sees no field 1 and leaves
                // HasOpponent untouched; true is encoded as a varint.
                if (val)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(val, dest);
                }
            }

            {
                bool val = obj.HasPlayer;
                if (val)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(val, dest);
                }
            }

            {
                int val = obj.Index;
                // Zero is omitted. For example, Index 0 produces no bytes for field 3, while Index
                // 5 produces a header followed by the varint 5.
                if (val != 0)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }

            {
                var val = obj.Players;
                if (val != null)
                {
                    // Players is written unpacked, with one header per element, so [3, 7] becomes
                    // two field-4 entries. A null array and an empty array both write nothing, so
                    // either one reads back with Players unassigned.
                    foreach (int item in val)
                    {
                        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(item, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Maps fields 1 to 4 back onto HasOpponent, HasPlayer, Index and Players. Any field absent
        /// from the payload keeps the value obj already had.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.TournamentGroupGameState Read(global::Dalvitro.Unity.TTT.DTO.TournamentGroupGameState obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentGroupGameState(), source);
                            }
                            var val = source.ReadBoolean();
                            obj.HasOpponent = val;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentGroupGameState(), source);
                            }
                            var val = source.ReadBoolean();
                            obj.HasPlayer = val;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentGroupGameState(), source);
                            }
                            var val = source.ReadInt32();
                            obj.Index = val;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentGroupGameState(), source);
                            }
                            // The existing Players array is captured so that the values read here
                            // are appended after it rather than replacing it.
                            var oldVal = obj.Players;
                            var list = new List<int>();
                            // Field 4 may arrive unpacked, as a varint per header, or packed, as
                            // one length-delimited block. Both layouts are accepted, although the
                            // group writer emits only the unpacked form.
                            if (source.WireType != WireType.String)
                            {
                                int field = source.FieldNumber;
                                do
                                {
                                    // TryReadFieldHeader consumes the next header only when it
                                    // carries the same field number. Consecutive field-4 entries
                                    // are therefore gathered in one pass, and a different field
                                    // stops the loop without being lost.
                                    list.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(field));
                            }
                            else
                            {
                                // The packed block is opened as a sub-item, and HasSubValue keeps
                                // returning true until its length is used up. EndSubItem must
                                // receive the same token to restore the outer limit.
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    list.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            }
                            // The merge puts old values first and new ones after them in wire
                            // order. With an old array of length 2 and 3 newly read values, the
                            // result has 5 elements. Several separate runs of field 4 in one
                            // message therefore concatenate.
                            int oldLength = oldVal == null ? 0 : oldVal.Length;
                            var newVal = new int[oldLength + list.Count];
                            if (oldLength != 0)
                            {
                                oldVal.CopyTo(newVal, 0);
                            }
                            list.CopyTo(newVal, oldLength);
                            // A packed block with no values still reassigns Players, here to a
                            // fresh copy of the old contents.
                            if (newVal != null)
                            {
                                obj.Players = newVal;
                            }

                            break;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentGroupGameState(), source);
                            }
                            source.SkipField();
                            break;
                        }
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentGroupGameState(), source);
            return obj;
        }

        /// <summary>
        /// Writes Player1 and Player2 as varint fields 1 and 2, skipping either one when it is 0. A
        /// match with both players at 0 therefore produces an empty message.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState), obj.GetType());
            }

            {
                int val = obj.Player1;
                if (val != 0)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }

            {
                int val = obj.Player2;
                if (val != 0)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }
        }

        /// <summary>
        /// Reads fields 1 and 2 into Player1 and Player2. Because the writer drops zeros, a missing
        /// field means the property keeps the value it already had.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState Read(global::Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState(), source);
                            }
                            var val = source.ReadInt32();
                            obj.Player1 = val;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState(), source);
                            }
                            var val = source.ReadInt32();
                            obj.Player2 = val;
                            break;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState(), source);
                            }
                            source.SkipField();
                            break;
                        }
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentLeagueMatchGameState(), source);
            return obj;
        }

        /// <summary>
        /// Uses the same layout as the group writer, except that field 1 carries HasPadding instead
        /// of HasOpponent. False, zero and null are omitted in the same way.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.TournamentPairGameState obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(Dalvitro.Unity.TTT.DTO.TournamentPairGameState))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.TournamentPairGameState), obj.GetType());
            }

            {
                bool val = obj.HasPadding;
                if (val)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(val, dest);
                }
            }

            {
                bool val = obj.HasPlayer;
                if (val)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(val, dest);
                }
            }

            {
                int val = obj.Index;
                if (val != 0)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }

            {
                var val = obj.Players;
                if (val != null)
                {
                    // Each player id is its own field-4 entry. A negative id is still written
                    // through WriteInt32 as a sign-extended ten-byte varint.
                    foreach (int item in val)
                    {
                        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(item, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Decodes fields 1 to 4 into HasPadding, HasPlayer, Index and Players. It handles packed
        /// and unpacked input and appends to the array in the same way as the group reader.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.TournamentPairGameState Read(global::Dalvitro.Unity.TTT.DTO.TournamentPairGameState obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPairGameState(), source);
                            }
                            var val = source.ReadBoolean();
                            obj.HasPadding = val;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPairGameState(), source);
                            }
                            var val = source.ReadBoolean();
                            obj.HasPlayer = val;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPairGameState(), source);
                            }
                            var val = source.ReadInt32();
                            obj.Index = val;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPairGameState(), source);
                            }
                            var oldVal = obj.Players;
                            var list = new List<int>();
                            if (source.WireType != WireType.String)
                            {
                                int field = source.FieldNumber;
                                do
                                {
                                    list.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(field));
                            }
                            else
                            {
                                var token = ProtoReader.StartSubItem(source);
                                while (ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    list.Add(source.ReadInt32());
                                }
                                ProtoReader.EndSubItem(token, source);
                            }
                            // For example, a null obj.Players and a packed block holding 4 and 9
                            // give oldLength 0 and a new two-element array [4, 9].
                            int oldLength = oldVal == null ? 0 : oldVal.Length;
                            var newVal = new int[oldLength + list.Count];
                            if (oldLength != 0)
                            {
                                oldVal.CopyTo(newVal, 0);
                            }
                            list.CopyTo(newVal, oldLength);
                            if (newVal != null)
                            {
                                obj.Players = newVal;
                            }

                            break;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPairGameState(), source);
                            }
                            source.SkipField();
                            break;
                        }
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPairGameState(), source);
            return obj;
        }

        /// <summary>
        /// Encodes nine fields of a tournament player: a nullable round number, FlagIndex, Id,
        /// three flags, two strings and a nested Stats message.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState), obj.GetType());
            }

            {
                int? val = obj.DefeatedInRound;
                // Unlike the plain ints, the nullable is written whenever it has a value, so
                // DefeatedInRound 0 is still emitted. Only null is omitted, which is how a reader
                // can tell 0 apart from unset.
                if (val.HasValue)
                {
                    var value = val.GetValueOrDefault();
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(value, dest);
                }
            }

            {
                int val = obj.FlagIndex;
                if (val != 0)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }

            {
                int val = obj.Id;
                if (val != 0)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }

            {
                bool val = obj.IsOpponent;
                if (val)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(val, dest);
                }
            }

            {
                bool val = obj.IsPadding;
                if (val)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(val, dest);
                }
            }

            {
                bool val = obj.IsPlayer;
                if (val)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                    ProtoWriter.WriteBoolean(val, dest);
                }
            }

            {
                var val = obj.FullName;
                // Strings are length-delimited. Null is skipped, while an empty string is written
                // as a header with length 0.
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }

            {
                var val = obj.LongName;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    ProtoWriter.WriteString(val, dest);
                }
            }

            {
                var val = obj.Stats;
                if (val != null)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                    // StartSubItem begins a length-prefixed nested message, and the Write overload
                    // matching the type of Stats fills it. EndSubItem then closes it with the same
                    // token.
                    var token = ProtoWriter.StartSubItem(val, dest);
                    Write(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }

        /// <summary>
        /// Decodes fields 1 to 9 into the player's properties. Strings and Stats are assigned only
        /// when the read yields non-null, and absent fields leave obj as it was.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState Read(global::Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            // ReadInt32 always yields a value, so once field 1 appears
                            // DefeatedInRound is non-null. This matches the writer, which emits
                            // the field only when it is set.
                            int? val = source.ReadInt32();
                            obj.DefeatedInRound = val;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            var val = source.ReadInt32();
                            obj.FlagIndex = val;
                            break;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            var val = source.ReadInt32();
                            obj.Id = val;
                            break;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            var val = source.ReadBoolean();
                            obj.IsOpponent = val;
                            break;
                        }
                    case 5:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            var val = source.ReadBoolean();
                            obj.IsPadding = val;
                            break;
                        }
                    case 6:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            var val = source.ReadBoolean();
                            obj.IsPlayer = val;
                            break;
                        }
                    case 7:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            var val = source.ReadString();
                            if (val != null)
                            {
                                obj.FullName = val;
                            }

                            break;
                        }
                    case 8:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            var val = source.ReadString();
                            if (val != null)
                            {
                                obj.LongName = val;
                            }

                            break;
                        }
                    case 9:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            // Any Stats object already present is passed into the nested read, so
                            // the nested fields are merged into it instead of into a fresh object.
                            var oldVal = obj.Stats;
                            // StartSubItem limits the reader to the nested message's length, so
                            // the nested loop stops at its end. EndSubItem then returns to the
                            // player's remaining fields.
                            var token = ProtoReader.StartSubItem(source);
                            var newVal = Read(oldVal, source);
                            ProtoReader.EndSubItem(token, source);
                            if (newVal != null)
                            {
                                obj.Stats = newVal;
                            }

                            break;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
                            }
                            source.SkipField();
                            break;
                        }
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentPlayerGameState(), source);
            return obj;
        }

        /// <summary>
        /// Writes Number as field 1 and each pair as its own length-delimited sub-message under
        /// field 2.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.TournamentRoundGameState obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(Dalvitro.Unity.TTT.DTO.TournamentRoundGameState))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.TournamentRoundGameState), obj.GetType());
            }

            {
                int val = obj.Number;
                if (val != 0)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }

            {
                var val = obj.Pairs;
                if (val != null)
                {
                    foreach (Dalvitro.Unity.TTT.DTO.TournamentPairGameState item in val)
                    {
                        // Null entries in Pairs are skipped. An array of [pairA, null, pairB] is
                        // written as two sub-messages and reads back with length 2, so the
                        // positions of the later pairs shift.
                        if (item != null)
                        {
                            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                            var token = ProtoWriter.StartSubItem(item, dest);
                            Write(item, dest);
                            ProtoWriter.EndSubItem(token, dest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads Number from field 1 and pair sub-messages from field 2, appending the pairs to any
        /// already on obj.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.TournamentRoundGameState Read(global::Dalvitro.Unity.TTT.DTO.TournamentRoundGameState obj, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentRoundGameState(), source);
                            }
                            var val = source.ReadInt32();
                            obj.Number = val;
                            break;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentRoundGameState(), source);
                            }
                            var oldVal = obj.Pairs;
                            var list = new List<global::Dalvitro.Unity.TTT.DTO.TournamentPairGameState>();
                            // Pairs are always treated as sub-messages, so unlike the integer
                            // lists there is no packed branch. Consecutive field-2 entries are
                            // drained through TryReadFieldHeader.
                            int field = source.FieldNumber;
                            do
                            {
                                var token = ProtoReader.StartSubItem(source);
                                // Passing null makes each pair read into a new instance. The pair
                                // reader returns a non-null object even for an empty sub-message,
                                // so no null entries enter the list.
                                var item = Read((global::Dalvitro.Unity.TTT.DTO.TournamentPairGameState)null, source);
                                ProtoReader.EndSubItem(token, source);
                                list.Add(item);
                            } while (source.TryReadFieldHeader(field));
                            // Decoded pairs go after the pairs already on obj. For example, 1
                            // existing pair plus 2 decoded ones give a 3-element array.
                            int oldLength = oldVal == null ? 0 : oldVal.Length;
                            var newVal = new global::Dalvitro.Unity.TTT.DTO.TournamentPairGameState[oldLength + list.Count];
                            if (oldLength != 0)
                            {
                                oldVal.CopyTo(newVal, 0);
                            }
                            list.CopyTo(newVal, oldLength);
                            if (newVal != null)
                            {
                                obj.Pairs = newVal;
                            }

                            break;
                        }
                    default:
                        {
                            if (obj == null)
                            {
                                ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentRoundGameState(), source);
                            }
                            source.SkipField();
                            break;
                        }
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new Dalvitro.Unity.TTT.DTO.TournamentRoundGameState(), source);
            return obj;
        }

        /// <summary>
        /// Writes five integer lists and Played. Each list element is its own varint entry under
        /// field 1, 2, 3, 5 or 6, while Played sits at field 4 and is omitted when it is 0.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.TournamentStatsGameState obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(Dalvitro.Unity.TTT.DTO.TournamentStatsGameState))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Dalvitro.Unity.TTT.DTO.TournamentStatsGameState), obj.GetType());
            }

            {
                var val = obj.Against;
                if (val != null)
                {
                    // Entries keep their array order, so a reader that appends in wire order
                    // rebuilds Against in the same order.
                    foreach (int item in val)
                    {
                        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(item, dest);
                    }
                }
            }

            {
                var val = obj.For;
                if (val != null)
                {
                    foreach (int item in val)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(item, dest);
                    }
                }
            }

            {
                var val = obj.Lost;
                if (val != null)
                {
                    foreach (int item in val)
                    {
                        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(item, dest);
                    }
                }
            }

            {
                int val = obj.Played;
                if (val != 0)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                    ProtoWriter.WriteInt32(val, dest);
                }
            }

            {
                var val = obj.Points;
                if (val != null)
                {
                    // Points is emitted after Played only because fields go out in ascending
                    // number. The switch-based readers here accept fields in any order.
                    foreach (int item in val)
                    {
                        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(item, dest);
                    }
                }
            }

            {
                var val = obj.Won;
                if (val != null)
                {
                    foreach (int item in val)
                    {
                        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                        ProtoWriter.WriteInt32(item, dest);
                    }
                }
            }
        }
    }
}
