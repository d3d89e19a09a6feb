/*
 * Reads and writes several message types in the protobuf wire format, using protobuf-net's
 * ProtoReader and ProtoWriter. The methods come in static pairs on the FTE type model: each BB
 * overload writes one type and each CB overload reads one. The writers emit fields in ascending
 * field-number order. They skip zero ints, 0f floats, false bools and null strings or objects; a
 * nullable int is the exception and is written whenever it has a value. The readers loop over
 * field headers until the reader reports zero, create the target instance only when needed,
 * register it with the reader, and return a non-null instance even for an empty message. Nested
 * messages are framed as length-prefixed sub-items: the writer and reader call the matching
 * overload for the member's type between StartSubItem and EndSubItem.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class FTE : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads an XXD message from the current position until the next field header is zero,
        /// merging into value when a non-null instance is passed. Fields 1, 2, 4 and 6 are varint
        /// ints, field 3 is a string and field 5 is a Fixed32 float. Any other field number falls
        /// out of the switch to SkipField, so unknown fields are consumed without error.
        /// </summary>
        private static global::XXD CB(global::XXD value, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns the field number of the next header, or 0 once the current
            // message or sub-item has no more data. A header byte is (field << 3) | wire type, so
            // 0x2D decodes to field 5 with wire type 5 (Fixed32).
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The instance is created only when a field actually arrives, and
                        // NoteObject registers it with the reader before any member is set. The
                        // same guard repeats in every case because any field may come first.
                        if (((object)value) == null)
                        {
                            // The chained assignment points both value and created at the new
                            // object, so NoteObject and the member assignment below act on the
                            // same instance.
                            global::XXD created = (value = new global::XXD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.AB = reader.ReadInt32();
                        continue;
                    case 2:
                        if (((object)value) == null)
                        {
                            global::XXD created = (value = new global::XXD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.BB = reader.ReadInt32();
                        continue;
                    case 3:
                        if (((object)value) == null)
                        {
                            global::XXD created = (value = new global::XXD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        string text;
                        // A null from ReadString leaves CB unchanged, so a merge never overwrites
                        // an existing string with null.
                        if ((text = reader.ReadString()) != null)
                        {
                            value.CB = text;
                        }
                        continue;
                    case 4:
                        if (((object)value) == null)
                        {
                            global::XXD created = (value = new global::XXD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        // A field that appears twice in the stream simply overwrites DB, so the
                        // last occurrence wins.
                        value.DB = reader.ReadInt32();
                        continue;
                    case 5:
                        if (((object)value) == null)
                        {
                            global::XXD created = (value = new global::XXD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        // ReadSingle expects the 4-byte Fixed32 encoding, which is how the writers
                        // in this file emit floats.
                        value.EB = reader.ReadSingle();
                        continue;
                    case 6:
                        if (((object)value) == null)
                        {
                            global::XXD created = (value = new global::XXD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.FB = reader.ReadInt32();
                        continue;
                }
                // Reached only for field numbers the switch does not handle, since every handled
                // case ends in continue. The instance is still created, so a message holding only
                // unknown fields yields an empty object rather than null.
                if (((object)value) == null)
                {
                    global::XXD created = (value = new global::XXD());
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                }
                reader.SkipField();
            }
            // Covers a message with no fields at all, such as an empty sub-item, so callers never
            // receive null. A caller that passed an existing instance gets that same instance
            // back.
            if (((object)value) == null)
            {
                global::XXD created = (value = new global::XXD());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }

            return value;
        }

        /// <summary>
        /// Writes RYD's seven bool members as fields 1 to 7, each a varint written only when true.
        /// A false member produces no bytes and reads back as whatever a freshly created RYD holds.
        /// </summary>
        private static void BB(global::RYD value, ProtoBuf.ProtoWriter writer)
        {
            // The type check is exact rather than assignable: a subclass instance throws through
            // ThrowUnexpectedSubtype instead of being written with only RYD's fields. GetType also
            // requires value to be non-null.
            if (((object)((object)value).GetType()) != typeof(global::RYD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::RYD), ((object)value).GetType());
            }
            bool flag;
            // The assignment inside the condition both tests the member and keeps it in flag for
            // the write. A true value encodes as the single varint byte 1.
            if (flag = value.AB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }

            if (flag = value.BB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }

            if (flag = value.CB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }

            if (flag = value.DB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }

            if (flag = value.EB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }

            if (flag = value.FB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }

            if (flag = value.GB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
        }

        /// <summary>
        /// Reads the counterpart of the RYD writer: fields 1 to 7 map in order to AB through GB via
        /// ReadBoolean, and any other field is skipped. Because the writer omits false members,
        /// reading into an existing instance cannot clear a member that is already true.
        /// </summary>
        private static global::RYD CB(global::RYD value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (((object)value) == null)
                        {
                            global::RYD created = (value = new global::RYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        // ReadBoolean consumes one varint. The RYD writer only ever emits the
                        // value 1 for this field.
                        value.AB = reader.ReadBoolean();
                        continue;
                    case 2:
                        if (((object)value) == null)
                        {
                            global::RYD created = (value = new global::RYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.BB = reader.ReadBoolean();
                        continue;
                    case 3:
                        if (((object)value) == null)
                        {
                            global::RYD created = (value = new global::RYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.CB = reader.ReadBoolean();
                        continue;
                    case 4:
                        if (((object)value) == null)
                        {
                            global::RYD created = (value = new global::RYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.DB = reader.ReadBoolean();
                        continue;
                    case 5:
                        if (((object)value) == null)
                        {
                            global::RYD created = (value = new global::RYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.EB = reader.ReadBoolean();
                        continue;
                    case 6:
                        if (((object)value) == null)
                        {
                            global::RYD created = (value = new global::RYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.FB = reader.ReadBoolean();
                        continue;
                    case 7:
                        if (((object)value) == null)
                        {
                            global::RYD created = (value = new global::RYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.GB = reader.ReadBoolean();
                        continue;
                }
                if (((object)value) == null)
                {
                    global::RYD created = (value = new global::RYD());
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                }
                // SkipField uses the header's wire type to decide how much to discard. For
                // example, a length-delimited unknown field skips its length prefix plus that many
                // bytes.
                reader.SkipField();
            }
            if (((object)value) == null)
            {
                global::RYD created = (value = new global::RYD());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }

            return value;
        }

        /// <summary>
        /// Writes SYD's fourteen members in field order. Ints are varints, DB and GB are Fixed32
        /// floats, IB, KB and MB are length-prefixed strings, HB is an optional int and NB is a
        /// bool.
        /// </summary>
        private static void BB(global::SYD value, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)value).GetType()) != typeof(global::SYD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::SYD), ((object)value).GetType());
            }
            int number;
            // Negative ints pass the != 0 test. Protobuf sign-extends int32 to 64 bits before
            // varint encoding, so -1 costs ten bytes while 1 costs one.
            if ((number = value.AB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.BB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.CB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            float single;
            // The != 0f test treats -0f as equal to zero, so negative zero is not written and
            // reads back as the default. NaN compares unequal to everything and is therefore
            // written.
            if ((single = value.DB) != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(single, writer);
            }

            if ((number = value.EB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.FB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((single = value.GB) != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(single, writer);
            }

            int? optional;
            // Unlike the other members, HB is written whenever it has a value, including 0. This
            // lets the reader tell an explicit zero from an absent field.
            if ((optional = value.HB).HasValue)
            {
                int valueOrDefault = optional.GetValueOrDefault();
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(valueOrDefault, writer);
            }

            string text;
            // Strings use WireType.String: a varint byte length followed by the UTF-8 bytes. Field
            // 9 therefore starts with header byte 0x4A (9 << 3 | 2).
            if ((text = value.IB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }

            if ((number = value.JB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((text = value.KB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }

            if ((number = value.LB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((text = value.MB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }

            bool flag;
            // NB is written last as field 14. Its header still fits in one byte, because field
            // numbers up to 15 do: 14 << 3 | 0 = 112.
            if (flag = value.NB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
        }

        /// <summary>
        /// Mirrors the SYD writer field by field. It uses ReadSingle for fields 4 and 7, ReadString
        /// for 9, 11 and 13, and ReadBoolean for 14. If a member's type changes, its read call
        /// here, its write call and its wire type must change together.
        /// </summary>
        private static global::SYD CB(global::SYD value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // text is shared by cases 9, 11 and 13. Declaring it in each case section would
                // clash, because all sections of a switch share one declaration space.
                string text;
                switch (field)
                {
                    case 1:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.AB = reader.ReadInt32();
                        continue;
                    case 2:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.BB = reader.ReadInt32();
                        continue;
                    case 3:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.CB = reader.ReadInt32();
                        continue;
                    case 4:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.DB = reader.ReadSingle();
                        continue;
                    case 5:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.EB = reader.ReadInt32();
                        continue;
                    case 6:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.FB = reader.ReadInt32();
                        continue;
                    case 7:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.GB = reader.ReadSingle();
                        continue;
                    case 8:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        // Wrapping the read in new int? means any field 8 on the wire, even a
                        // zero, makes HB non-null. Only an absent field 8 leaves HB as it was.
                        value.HB = new int?(reader.ReadInt32());
                        continue;
                    case 9:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        // As with the other strings, a null from ReadString is ignored, so a merge
                        // keeps the earlier IB.
                        if ((text = reader.ReadString()) != null)
                        {
                            value.IB = text;
                        }
                        continue;
                    case 10:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.JB = reader.ReadInt32();
                        continue;
                    case 11:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        if ((text = reader.ReadString()) != null)
                        {
                            value.KB = text;
                        }

                        continue;
                    case 12:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.LB = reader.ReadInt32();
                        continue;
                    case 13:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        if ((text = reader.ReadString()) != null)
                        {
                            value.MB = text;
                        }

                        continue;
                    case 14:
                        if (((object)value) == null)
                        {
                            global::SYD created = (value = new global::SYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.NB = reader.ReadBoolean();
                        continue;
                }
                if (((object)value) == null)
                {
                    global::SYD created = (value = new global::SYD());
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                }
                reader.SkipField();
            }
            if (((object)value) == null)
            {
                global::SYD created = (value = new global::SYD());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }

            return value;
        }

        /// <summary>
        /// Writes TYD's three reference members as nested messages. Field 1 goes through the SYD
        /// writer above, field 2 through the KZD writer below and field 3 through the MZD overload
        /// of BB. A null member is skipped entirely, so no header or empty frame is emitted for it.
        /// </summary>
        private static void BB(global::TYD value, ProtoBuf.ProtoWriter writer)
        {
            // Every call site of a nested writer in this file tests the member for null first,
            // which matters because this GetType call would fail on null.
            if (((object)((object)value).GetType()) != typeof(global::TYD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::TYD), ((object)value).GetType());
            }

            ProtoBuf.SubItemToken token;

            global::SYD state;
            // StartSubItem begins a length-prefixed frame. The token it returns must go to
            // EndSubItem after the nested writer finishes, in strict nesting order, so the frame's
            // length is completed before the next field.
            if ((object)(state = value.AB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem((object)state, writer);
                // The overload is chosen at compile time by the static type of state. Changing a
                // member's declared type therefore changes which writer is called.
                FTE.BB(state, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            global::KZD command;
            if ((object)(command = value.BB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem((object)command, writer);
                FTE.BB(command, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            global::MZD result;
            if ((object)(result = value.CB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem((object)result, writer);
                FTE.BB(result, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Reads TYD by handing each of fields 1 to 3 to the CB overload for the member's type.
        /// Each call sits inside a StartSubItem/EndSubItem pair that limits the nested reader to
        /// the sub-message's length prefix.
        /// </summary>
        private static global::TYD CB(global::TYD value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                ProtoBuf.SubItemToken token;
                switch (field)
                {
                    case 1:
                        if (((object)value) == null)
                        {
                            global::TYD created = (value = new global::TYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        // The current AB is passed in, so an existing SYD is merged into rather
                        // than replaced, and a repeated field 1 merges into the same object. The
                        // SYD reader always returns a non-null instance, so the assignment below
                        // always runs for this field.
                        global::SYD state = value.AB;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        state = FTE.CB(state, reader);
                        // EndSubItem must follow the nested read so the reader leaves the sub-item
                        // and returns to the outer message's bounds before the next outer header
                        // is read.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if ((object)state != null)
                        {
                            value.AB = state;
                        }

                        continue;
                    case 2:
                        if (((object)value) == null)
                        {
                            global::TYD created = (value = new global::TYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        // The KZD and MZD fields follow the same merge pattern through their own
                        // CB overloads. The null check keeps the current member if that overload
                        // returns null.
                        global::KZD command = value.BB;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        command = FTE.CB(command, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if ((object)command != null)
                        {
                            value.BB = command;
                        }

                        continue;
                    case 3:
                        if (((object)value) == null)
                        {
                            global::TYD created = (value = new global::TYD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        global::MZD result = value.CB;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        result = FTE.CB(result, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if ((object)result != null)
                        {
                            value.CB = result;
                        }

                        continue;
                }
                if (((object)value) == null)
                {
                    global::TYD created = (value = new global::TYD());
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                }
                reader.SkipField();
            }
            if (((object)value) == null)
            {
                global::TYD created = (value = new global::TYD());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }

            return value;
        }

        /// <summary>
        /// Writes IZD with the array EB under field 1 and the ints BB, CB and DB under fields 2 to
        /// 4. Property names and field numbers do not line up one to one, so the field number is
        /// what defines the format.
        /// </summary>
        private static void BB(global::IZD value, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)value).GetType()) != typeof(global::IZD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::IZD), ((object)value).GetType());
            }

            int[] items;
            // The array is written unpacked: every element gets its own field-1 header, zeros
            // included, so [0, 3] writes two headers with the values 0 and 3. A null or empty
            // array writes nothing, so the two cannot be told apart after a round trip.
            if ((items = value.EB) != null)
            {
                for (int i = 0; i < items.Length; i++)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(items[i], writer);
                }
            }

            int number;
            if ((number = value.BB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.CB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.DB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }
        }

        /// <summary>
        /// Reads IZD, accepting field 1 either as repeated varints or as one packed
        /// length-delimited block. It appends what it reads to any array already in EB instead of
        /// replacing it.
        /// </summary>
        private static global::IZD CB(global::IZD value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (((object)value) == null)
                        {
                            global::IZD created = (value = new global::IZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        int[] existing = value.EB;
                        System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                        // A wire type other than String means unpacked elements. The first value
                        // is read, then TryReadFieldHeader consumes further headers only while
                        // they carry the same field number. A run of consecutive field-1 entries
                        // is gathered in one pass, and anything else is left for the outer loop.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            // fieldNumber is captured before the loop because TryReadFieldHeader
                            // compares each following header against it.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // String wire type means a packed block: the length prefix bounds the
                            // sub-item, and HasSubValue returns true until that length is used up.
                            // For example, bytes 0A 03 01 02 03 yield 1, 2 and 3.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                list.Add(reader.ReadInt32());
                            }

                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }

                        // New values go after the existing ones: with EB = [4, 5] and 7, 8 read
                        // from the stream, combined becomes [4, 5, 7, 8]. Runs of field 1
                        // separated by other fields each pass through here and are appended in
                        // stream order.
                        int existingLength;
                        if (existing != null)
                        {
                            existingLength = existing.Length;
                        }
                        else
                        {
                            existingLength = 0;
                        }

                        // The new array is sized exactly, and the copy of old values is skipped
                        // when there are none.
                        int[] combined = new int[existingLength + list.Count];
                        if (existingLength != 0)
                        {
                            System.Array.Copy(existing, combined, existingLength);
                        }

                        // CopyTo writes the new values starting at index existingLength, right
                        // after the copied ones.
                        list.CopyTo(combined, existingLength);

                        if (combined != null)
                        {
                            value.EB = combined;
                        }
                        continue;
                    case 2:
                        if (((object)value) == null)
                        {
                            global::IZD created = (value = new global::IZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.BB = reader.ReadInt32();
                        continue;
                    case 3:
                        if (((object)value) == null)
                        {
                            global::IZD created = (value = new global::IZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.CB = reader.ReadInt32();
                        continue;
                    case 4:
                        if (((object)value) == null)
                        {
                            global::IZD created = (value = new global::IZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }
                        value.DB = reader.ReadInt32();
                        continue;
                }
                if (((object)value) == null)
                {
                    global::IZD created = (value = new global::IZD());
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                }
                reader.SkipField();
            }
            if (((object)value) == null)
            {
                global::IZD created = (value = new global::IZD());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }

            return value;
        }

        /// <summary>
        /// Writes HZD's int AB as field 1, then two nested messages: the IZD as field 2 and the JZD
        /// as field 3. Each nested message goes through its own writer inside a length-prefixed
        /// sub-item, and null members produce no output.
        /// </summary>
        private static void BB(global::HZD value, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)value).GetType()) != typeof(global::HZD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::HZD), ((object)value).GetType());
            }

            int number;
            if ((number = value.AB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            ProtoBuf.SubItemToken token;

            global::IZD list;
            if ((object)(list = value.BB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem((object)list, writer);
                FTE.BB(list, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            global::JZD details;
            if ((object)(details = value.CB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem((object)details, writer);
                FTE.BB(details, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        /// <summary>
        /// Reads HZD. For fields 2 and 3, the existing nested object is passed to the IZD or JZD
        /// reader so it is merged. For IZD this means field-1 elements are appended to the array
        /// that object already holds.
        /// </summary>
        private static global::HZD CB(global::HZD value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                ProtoBuf.SubItemToken token;
                switch (field)
                {
                    case 1:
                        if (((object)value) == null)
                        {
                            global::HZD created = (value = new global::HZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        value.AB = reader.ReadInt32();
                        continue;
                    case 2:
                        if (((object)value) == null)
                        {
                            global::HZD created = (value = new global::HZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        global::IZD list = value.BB;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        list = FTE.CB(list, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Both nested readers in this file return a non-null instance. The
                        // assignment therefore always runs, and a freshly created object is
                        // attached when BB was null.
                        if ((object)list != null)
                        {
                            value.BB = list;
                        }

                        continue;
                    case 3:
                        if (((object)value) == null)
                        {
                            global::HZD created = (value = new global::HZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        global::JZD details = value.CB;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        details = FTE.CB(details, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if ((object)details != null)
                        {
                            value.CB = details;
                        }

                        continue;
                }
                if (((object)value) == null)
                {
                    global::HZD created = (value = new global::HZD());
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                }
                reader.SkipField();
            }

            if (((object)value) == null)
            {
                global::HZD created = (value = new global::HZD());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }

            return value;
        }

        /// <summary>
        /// Writes JZD's bool AB as field 1 when true and its six ints BB to GB as fields 2 to 7
        /// when non-zero, each as a varint.
        /// </summary>
        private static void BB(global::JZD value, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)value).GetType()) != typeof(global::JZD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::JZD), ((object)value).GetType());
            }

            bool flag;
            if (flag = value.AB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }

            int number;
            if ((number = value.BB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.CB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.DB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.EB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.FB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }

            if ((number = value.GB) != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }
        }

        /// <summary>
        /// Reads JZD with field 1 through ReadBoolean and fields 2 to 7 through ReadInt32. The
        /// order of fields in the stream does not matter, because each header is dispatched on its
        /// own number.
        /// </summary>
        private static global::JZD CB(global::JZD value, ProtoBuf.ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (((object)value) == null)
                        {
                            global::JZD created = (value = new global::JZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        value.AB = reader.ReadBoolean();
                        continue;
                    case 2:
                        if (((object)value) == null)
                        {
                            global::JZD created = (value = new global::JZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        value.BB = reader.ReadInt32();
                        continue;
                    case 3:
                        if (((object)value) == null)
                        {
                            global::JZD created = (value = new global::JZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        value.CB = reader.ReadInt32();
                        continue;
                    case 4:
                        if (((object)value) == null)
                        {
                            global::JZD created = (value = new global::JZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        value.DB = reader.ReadInt32();
                        continue;
                    case 5:
                        if (((object)value) == null)
                        {
                            global::JZD created = (value = new global::JZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        value.EB = reader.ReadInt32();
                        continue;
                    case 6:
                        if (((object)value) == null)
                        {
                            global::JZD created = (value = new global::JZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        value.FB = reader.ReadInt32();
                        continue;
                    case 7:
                        if (((object)value) == null)
                        {
                            global::JZD created = (value = new global::JZD());
                            ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                        }

                        value.GB = reader.ReadInt32();
                        continue;
                }
                if (((object)value) == null)
                {
                    global::JZD created = (value = new global::JZD());
                    ProtoBuf.ProtoReader.NoteObject((object)created, reader);
                }

                reader.SkipField();
            }

            if (((object)value) == null)
            {
                global::JZD created = (value = new global::JZD());
                ProtoBuf.ProtoReader.NoteObject((object)created, reader);
            }

            return value;
        }

        /// <summary>
        /// Writes KZD's two PZD members as fields 1 and 2 through the PZD overload of BB, each in
        /// its own length-prefixed sub-item. It then writes a Fixed32 float as field 3 and a bool
        /// as field 4, skipping null, 0f and false.
        /// </summary>
        private static void BB(global::KZD value, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)value).GetType()) != typeof(global::KZD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::KZD), ((object)value).GetType());
            }

            ProtoBuf.SubItemToken token;

            global::PZD from;
            // The token variable is reused for both sub-items. This works because each
            // StartSubItem is closed by its EndSubItem before the next one opens.
            if ((object)(from = value.AB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem((object)from, writer);
                FTE.BB(from, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            global::PZD to;
            if ((object)(to = value.BB) != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem((object)to, writer);
                FTE.BB(to, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            float single;
            if ((single = value.CB) != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
                // WriteSingle writes the float's four IEEE 754 bytes in little-endian order. So
                // 1.0f becomes 00 00 80 3F after header byte 0x1D (3 << 3 | 5).
                ProtoBuf.ProtoWriter.WriteSingle(single, writer);
            }

            bool flag;
            if (flag = value.DB)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
            }
        }
    }
}
