/*
 * Reads and writes a family of game-state DTOs in protocol-buffer wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as part of the TTTSerializer type model. Inheritance
 * is flattened into nesting: a base message carries the known subtype as a length-prefixed
 * sub-message under field 101 and up, written before the base's own low-numbered fields. So
 * CareerEventGameState wraps TimedEventGameState under 102, which wraps AccuracyZonesGameState
 * under 101. Each Write overload picks a branch by runtime type and recurses; each Read overload
 * loops over field headers, creates the object lazily, and switches to a subtype when a subtype
 * field arrives, merging in any base values already read.
 */
#pragma warning disable CS0612, CS0618, CS1591, CS3021, IDE1006
namespace Dalvitro.Unity.TTT.Serializer
{
    using global::System;

    public sealed partial class TTTSerializer : global::ProtoBuf.Meta.TypeModel
    {
        private static readonly global::System.Collections.Generic.Dictionary<System.Type, int> knownTypes;
        /// <summary>
        /// Writes the body of an AccuracyZonesGameState, reached from the TimedEventGameState
        /// writer inside its field-101 sub-message; this type has no subtype fields of its own, so
        /// only the exact type passes the check below.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState obj, global::ProtoBuf.ProtoWriter writer)
        {
            var tmp0 = obj;
            // Any object whose runtime type derives from AccuracyZonesGameState goes to
            // ThrowUnexpectedSubtype, because no field number exists here for a further subtype.
            if((object)tmp0.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState)) ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState), tmp0.GetType());
            var tmp1 = tmp0.Scorer;
            // A null Scorer is left out entirely; on read, an absent field 1 leaves whatever
            // Scorer the instance already has.
            if((tmp1 != null))
            {
                // Field 1 with wire type String makes Scorer a length-prefixed sub-message; each
                // StartSubItem must be closed by EndSubItem with its own token, in nesting order,
                // so the writer can finish the block.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0 or less, which marks the end of the current
        /// sub-message or input. obj may be null: an instance is then created on the first field,
        /// or after the loop for an empty message, so the result is never null.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState Read(global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1: {
                    // Lazy creation: NoteObject registers the new instance with the reader before
                    // any nested data is read, the same step repeated in every branch below.
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState(), reader);
                    // The current Scorer is passed down so nested data merges into it rather than
                    // replacing it outright.
                    var tmp0 = obj.Scorer;
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp1 = Read(tmp0, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    // Only a non-null result overwrites the property, so an existing Scorer is
                    // kept if the nested read yields nothing.
                    if((tmp1 != null)) {obj.Scorer = tmp1;}
                    continue;
                }
                default: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState(), reader);
                    // Unknown field numbers are skipped, not rejected; the instance is still
                    // created so the message maps to an object.
                    reader.SkipField();
                    continue;
                }
            }
            // Reached when the message had no fields at all, e.g. a zero-length sub-message: the
            // caller still gets a fresh default instance.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a TimedEventGameState or one of its six known subtypes: the subtype, if any, goes
        /// first as a nested sub-message, then the base members TimesUp, View and IsCareerEvent
        /// follow at the same level.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.TimedEventGameState obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The first matching `is` test wins, so branch order decides the field number for an
            // object that could match more than one; a new subtype needs its own unused number
            // above 100 and a matching case in Read.
            if(obj is global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, writer);
                // The sub-message carries the same object as the enclosing message, and
                // StartSubItem is given null for it instead of the instance, unlike the member
                // fields below.
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.HalfTableGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.HalfTableGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.LittleHouseGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.LittleHouseGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.MostReturnsGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.MostReturnsGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.SkittlesGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(105, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.SkittlesGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.SquaresGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(106, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.SquaresGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if((object)obj.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.TimedEventGameState)) ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.TimedEventGameState), obj.GetType());
            // Base members come after the subtype block, so an AccuracyZonesGameState is written
            // as field 101 holding Scorer, then fields 1, 2 and 3 of TimedEventGameState.
            var tmp0 = obj.TimesUp;
            if((tmp0 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0, writer);
                Write(tmp0, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
            var tmp1 = obj.View;
            if((tmp1 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
            var tmp2 = obj.IsCareerEvent;
            // IsCareerEvent is written only when true, so false costs no bytes; Read leaves the
            // property untouched when field 3 is absent, so after a round trip a false value
            // depends on the instance's initial value.
            if(tmp2)
            {
                // A bool goes out as a varint, 1 for true.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteBoolean(tmp2, writer);
            }
        }
        /// <summary>
        /// Reads a TimedEventGameState, turning obj into a subtype instance when fields 101 to 106
        /// appear; the returned object may be a different, more derived instance than the one
        /// passed in, so callers must use the return value.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.TimedEventGameState Read(global::Dalvitro.Unity.TTT.DTO.TimedEventGameState obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.TimedEventGameState(), reader);
                    var tmp0 = obj.TimesUp;
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current TimesUp is passed down to be merged into, and is replaced only
                    // by a non-null result; View in field 2 follows the same rule.
                    var tmp1 = Read(tmp0, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    if((tmp1 != null)) {obj.TimesUp = tmp1;}
                    continue;
                }
                case 2: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.TimedEventGameState(), reader);
                    var tmp0 = obj.View;
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp1 = Read(tmp0, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    if((tmp1 != null)) {obj.View = tmp1;}
                    continue;
                }
                case 3: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.TimedEventGameState(), reader);
                    // Assigned without a null check since a bool cannot be null; if field 3
                    // appears twice the last value stays.
                    var tmp0 = reader.ReadBoolean();
                    obj.IsCareerEvent = tmp0;
                    continue;
                }
                case 101: {
                    // Field 101 means the data is an AccuracyZonesGameState. If earlier base
                    // fields already built obj as a plain TimedEventGameState or another subtype,
                    // a new AccuracyZonesGameState is created and Merge carries the values read so
                    // far into it, and obj then points to the new instance.
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // When obj is still null the cast passes null and the subtype reader creates
                    // the instance itself; when obj already is an AccuracyZonesGameState it is
                    // reused as is.
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.AccuracyZonesGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    // Replacing obj makes later base fields land on the subtype instance, e.g.
                    // input 101{Scorer}, 1{TimesUp}, 3{true} yields one AccuracyZonesGameState
                    // with all three set.
                    obj = tmp0;
                    continue;
                }
                case 102: {
                    // Cases 102 to 106 repeat the 101 pattern, each for the subtype that Write
                    // puts under that number; the numbers on both sides must stay in step or data
                    // comes back as the wrong type.
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.HalfTableGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.HalfTableGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.HalfTableGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                case 103: {
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.LittleHouseGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.LittleHouseGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.LittleHouseGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                case 104: {
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.MostReturnsGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.MostReturnsGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.MostReturnsGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                case 105: {
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.SkittlesGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.SkittlesGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.SkittlesGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                case 106: {
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.SquaresGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.SquaresGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.SquaresGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                default: {
                    // Unknown fields are skipped; a plain TimedEventGameState is created if
                    // nothing came before, and a later subtype field can still switch it through
                    // Merge.
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.TimedEventGameState(), reader);
                    reader.SkipField();
                    continue;
                }
            }
            // Empty input yields a plain TimedEventGameState, never null.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.TimedEventGameState(), reader);
            return obj;
        }
        /// <summary>
        /// A CareerEventGameState writes one of five subtype sub-messages under 101 to 105, then
        /// Details, CareerProgress and DirectAccessor under fields 1 to 3.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.CareerEventGameState obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj is global::Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(101, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) {
                // TimedEventGameState sits under 102 and has subtypes of its own, so its writer
                // adds a second nesting level: an AccuracyZonesGameState becomes 102 holding 101
                // with Scorer plus the timed fields, followed by the career fields.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.KnockoutEventGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.KnockoutEventGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.LeagueEventGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.LeagueEventGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if(obj is global::Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(105, global::ProtoBuf.WireType.String, writer);
                var token2 = global::ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                Write((global::Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState) obj, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
            }
            else if((object)obj.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.CareerEventGameState)) ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.CareerEventGameState), obj.GetType());
            var tmp0 = obj.Details;
            if((tmp0 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp0, writer);
                Write(tmp0, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
            var tmp1 = obj.CareerProgress;
            if((tmp1 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
            var tmp2 = obj.DirectAccessor;
            // DirectAccessor is written only when non-null, as a length-prefixed UTF-8 string
            // under field 3.
            if(tmp2 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(tmp2, writer);
            }
        }
        /// <summary>
        /// Same loop as the other readers; the object returned can be any of the five subtypes or,
        /// through case 102, one of TimedEventGameState's own subtypes.
        /// </summary>
        private static global::Dalvitro.Unity.TTT.DTO.CareerEventGameState Read(global::Dalvitro.Unity.TTT.DTO.CareerEventGameState obj, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.CareerEventGameState(), reader);
                    var tmp0 = obj.Details;
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp1 = Read(tmp0, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    if((tmp1 != null)) {obj.Details = tmp1;}
                    continue;
                }
                case 2: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.CareerEventGameState(), reader);
                    var tmp0 = obj.CareerProgress;
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp1 = Read(tmp0, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    if((tmp1 != null)) {obj.CareerProgress = tmp1;}
                    continue;
                }
                case 3: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.CareerEventGameState(), reader);
                    var tmp0 = reader.ReadString();
                    // A null read result does not clear DirectAccessor; the property keeps its
                    // previous value.
                    if(tmp0 != null) {obj.DirectAccessor = tmp0;}
                    continue;
                }
                case 101: {
                    // As in the TimedEventGameState reader, a CareerEventGameState built from
                    // earlier base fields is swapped for a ThrowdownEventGameState through Merge
                    // before the nested read.
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.CareerEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.ThrowdownEventGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                case 102: {
                    // The test uses `is`, so an obj that already is a TimedEventGameState or one
                    // of its subtypes is kept and handed to the TimedEventGameState reader, which
                    // can upgrade it further on its own 101 to 106 fields.
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.TimedEventGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.TimedEventGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.CareerEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.TimedEventGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    // The TimedEventGameState result, possibly a deeper subtype, becomes obj, so
                    // career fields read later land on that instance.
                    obj = tmp0;
                    continue;
                }
                case 103: {
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.KnockoutEventGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.KnockoutEventGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.CareerEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.KnockoutEventGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                case 104: {
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.LeagueEventGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.LeagueEventGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.CareerEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.LeagueEventGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                case 105: {
                    if((obj != null) && !(obj is global::Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState)) {
                        var tmp1 = new global::Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp1, reader);
                        obj = (global::Dalvitro.Unity.TTT.DTO.CareerEventGameState) global::ProtoBuf.ProtoReader.Merge(reader, obj, tmp1);
                    }
                    var token0 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    var tmp0 = Read((global::Dalvitro.Unity.TTT.DTO.GroupBasedKnockoutEventGameState) obj, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token0, reader);
                    obj = tmp0;
                    continue;
                }
                default: {
                    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.CareerEventGameState(), reader);
                    // Unknown fields are skipped after making sure an instance exists, matching
                    // the other readers.
                    reader.SkipField();
                    continue;
                }
            }
            // Empty input yields a plain CareerEventGameState, never null.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.CareerEventGameState(), reader);
            return obj;
        }
        /// <summary>
        /// Leaf writer for LeagueEventGameState, reached under field 104 of the
        /// CareerEventGameState writer; only Match and Controller are written here, and the career
        /// fields follow in the enclosing message.
        /// </summary>
        private static void Write(global::Dalvitro.Unity.TTT.DTO.LeagueEventGameState obj, global::ProtoBuf.ProtoWriter writer)
        {
            var tmp0 = obj;
            // Only the exact type is accepted; a class derived from LeagueEventGameState goes to
            // ThrowUnexpectedSubtype.
            if((object)tmp0.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.LeagueEventGameState)) ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.LeagueEventGameState), tmp0.GetType());
            var tmp1 = tmp0.Match;
            // Match and Controller each go out as a length-prefixed sub-message only when
            // non-null, Match under field 1 before Controller under field 2.
            if((tmp1 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, writer);
                Write(tmp1, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
            var tmp2 = tmp0.Controller;
            if((tmp2 != null))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, writer);
                Write(tmp2, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
            }
        }
    }
}

#pragma warning restore CS0612, CS0618, CS1591, CS3021, IDE1006
