#pragma warning disable 1591

namespace Dalvitro.Unity.TTT.Runtime {
    
    
    public sealed partial class FTE : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Writes up to three fields of an RXD: EB as nested field 1, IB as nested field 2, and
        /// each element of the PB array as a separate field 3 entry. Fields are emitted in that
        /// order.
        /// </summary>
        private static void Write(RXD value, ProtoBuf.ProtoWriter writer) {
            // The comparison is on the exact runtime type, so an instance of a class derived from
            // RXD is rejected rather than written with RXD's layout. Because GetType is called
            // first, value must not be null.
            if ((object)((object)value).GetType() != (object)typeof(RXD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(RXD), ((object)value).GetType());
            }
            TYD first = value.EB;
            ProtoBuf.SubItemToken token;
            // The empty branch means a null EB produces no bytes at all, so a later Read leaves
            // that property as it finds it instead of setting it to null.
            if ((object)first == null) {
            }
            else {
                // WireType.String is protobuf's length-delimited type, which is the only type that
                // can carry a nested message.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem must be called as a matched pair around exactly one
                // nested Write, because the token is how the writer closes the right block. The
                // one token variable is reused for each field in turn, which works only because
                // each pair closes before the next one opens.
                token = ProtoBuf.ProtoWriter.StartSubItem(((object)(first)), writer);
                // Recurses into the TYD overload of Write, which writes the child's own fields
                // inside the open block.
                Write(first, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // IB is written the same way as EB, but under field number 2 and through the TXD
            // overload.
            TXD second = value.IB;
            if ((object)second == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(((object)(second)), writer);
                Write(second, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // A null array writes nothing, and so does an empty one, since the loop body never
            // runs.
            DZD[] items = value.PB;
            if (items == null) {
            }
            else {
                // Each element gets its own header and block rather than one packed block, because
                // packing applies only to scalar types. Null elements are skipped, so an array of
                // four elements with one null writes three field 3 entries and reads back as
                // three.
                for (int index = 0; index < items.Length; index = (index + 1)) {
                    DZD item = items[index];
                    if ((object)item != null) {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        token = ProtoBuf.ProtoWriter.StartSubItem(((object)(item)), writer);
                        Write(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads RXD fields into value, or into a new instance if value is null, and stops when the
        /// current message or block runs out of fields. Fields not present in the stream keep
        /// whatever value already holds, so passing an existing object merges the stream into it.
        /// </summary>
        private static RXD Read(RXD value, ProtoBuf.ProtoReader reader) {
            int field;
            // ReadFieldHeader returns zero at the end of the input or at the end of the enclosing
            // sub-item, and either one ends the loop.
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                ProtoBuf.SubItemToken token;
                if ((field == 1)) {
                    // The instance is created only when the first field arrives, and NoteObject
                    // registers it with the reader before any of its fields are filled in. The
                    // same lazy step is repeated in every branch, so whichever field comes first
                    // triggers it.
                    if (((object)(value) == null)) {
                        RXD created = new RXD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    // The current EB is handed to the nested Read, so a message that sends field 1
                    // in several pieces merges them into one TYD instead of keeping only the last
                    // piece.
                    TYD existing = value.EB;
                    // StartSubItem confines the nested Read to the length prefix of this field.
                    // EndSubItem then checks that the block was fully consumed and restores the
                    // outer limit.
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    TYD first = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // EB is replaced only by a non-null result, so an existing child is never
                    // cleared by this branch.
                    if ((first != null)) {
                        value.EB = first;
                    }
                }
                else {
                    if ((field == 2)) {
                        if (((object)(value) == null)) {
                            RXD created = new RXD();
                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                            value = created;
                        }
                        // Field 2 follows the same merge-and-assign steps as field 1, but for the
                        // TXD held in IB.
                        TXD existing = value.IB;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        TXD second = Read(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if ((second != null)) {
                            value.IB = second;
                        }
                    }
                    else {
                        if ((field == 3)) {
                            if (((object)(value) == null)) {
                                RXD created = new RXD();
                                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                value = created;
                            }
                            // Repeated field 3 is appended to PB rather than replacing it, so
                            // merging into an RXD that already holds items keeps them at the
                            // front.
                            DZD[] existing = value.PB;
                            System.Collections.Generic.List<DZD> list = new System.Collections.Generic.List<DZD>();
                            // The field number is captured so that the loop below can keep
                            // consuming directly adjacent field 3 entries in a single pass.
                            int fieldNumber = reader.FieldNumber;
                            // A do-while is used because the header of the first entry has already
                            // been read by the outer loop, so at least one item is always present.
                            do {
                                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element is read into a fresh DZD, since null is passed as
                                // the target. Unlike EB and IB, elements are never merged into
                                // existing objects.
                                DZD item = Read((DZD)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            int existingCount;
                            if ((existing == null)) {
                                existingCount = 0;
                            }
                            else {
                                existingCount = existing.Length;
                            }
                            // The array is rebuilt at the combined size. For example, with two
                            // existing items and three new entries read in a row, existingCount is
                            // 2, list.Count is 3 and the new array has length 5. The old items
                            // fill slots 0 and 1 and the new ones fill slots 2 to 4.
                            DZD[] items = new DZD[existingCount + list.Count];
                            // The copy is skipped when there are no existing items, which also
                            // keeps the code from touching existing when it is null.
                            if ((existingCount != 0)) {
                                existing.CopyTo(items, 0);
                            }
                            list.CopyTo(items, existingCount);
                            if ((items != null)) {
                                value.PB = items;
                            }
                        }
                        else {
                            // An unknown field still causes the instance to be created, so a
                            // message made up only of unrecognised fields yields an RXD rather
                            // than null.
                            if (((object)(value) == null)) {
                                RXD created = new RXD();
                                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                value = created;
                            }
                            // SkipField discards the current field according to its wire type, so
                            // data from a newer layout does not break reading.
                            reader.SkipField();
                        }
                    }
                }
            }
            // If the input held no fields at all, the loop never ran and an empty instance is
            // created here, so this Read never returns null.
            if (((object)(value) == null)) {
                RXD created = new RXD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a VYD as its nested EB under field 1 and its integer NB under field 2. As in
        /// every Write here, the exact-type check comes first.
        /// </summary>
        private static void Write(VYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(VYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(VYD), ((object)value).GetType());
            }
            TYD first = value.EB;
            if ((object)first == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(first)), writer);
                Write(first, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // A zero NB writes nothing. For example, NB = 0 adds no bytes, and reading the result
            // back leaves NB at whatever the target object already held.
            int number = value.NB;
            if ((number != 0)) {
                // Variant is the varint wire type. WriteInt32 encodes a negative number such as -1
                // as a ten-byte varint, while 0 to 127 take a single byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(number, writer);
            }
        }
        
        /// <summary>
        /// Reads a VYD into value, creating one if value is null. It handles the nested EB and the
        /// integer NB and skips any other field.
        /// </summary>
        private static VYD Read(VYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        VYD created = new VYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    // The existing EB is passed on for merging, in the same way as the EB branch
                    // of the RXD reader.
                    TYD existing = value.EB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    TYD first = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((first != null)) {
                        value.EB = first;
                    }
                }
                else {
                    if ((field == 2)) {
                        if (((object)(value) == null)) {
                            VYD created = new VYD();
                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                            value = created;
                        }
                        // Every field 2 occurrence overwrites NB, so if the stream repeats the
                        // field, the last value wins.
                        int number = reader.ReadInt32();
                        value.NB = number;
                    }
                    else {
                        if (((object)(value) == null)) {
                            VYD created = new VYD();
                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                            value = created;
                        }
                        reader.SkipField();
                    }
                }
            }
            // The instance is created here when the message was empty, so the caller always
            // receives a VYD.
            if (((object)(value) == null)) {
                VYD created = new VYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a WXD. Its layout matches RXD's first two fields, except that the field 2 child
        /// is a VXD and is written through that overload.
        /// </summary>
        private static void Write(WXD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(WXD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(WXD), ((object)value).GetType());
            }
            TYD first = value.EB;
            // One token variable is shared by both nested fields. This is valid only because each
            // StartSubItem is closed by its own EndSubItem before the next field begins.
            ProtoBuf.SubItemToken token;
            if ((object)first == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(((object)(first)), writer);
                Write(first, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Here IB has type VXD, while the RXD class of the same name holds a TXD. The property
            // name alone does not decide which overload runs; the declared type does.
            VXD second = value.IB;
            if ((object)second == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(((object)(second)), writer);
                Write(second, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads a WXD by merging fields 1 and 2 into the existing children. It returns a new or
        /// passed-in instance and never null.
        /// </summary>
        private static WXD Read(WXD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                ProtoBuf.SubItemToken token;
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        WXD created = new WXD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    TYD existing = value.EB;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    TYD first = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((first != null)) {
                        value.EB = first;
                    }
                }
                else {
                    if ((field == 2)) {
                        if (((object)(value) == null)) {
                            WXD created = new WXD();
                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                            value = created;
                        }
                        // The current VXD is merged with the incoming data. A null result from the
                        // nested Read leaves IB unchanged.
                        VXD existing = value.IB;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        VXD second = Read(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if ((second != null)) {
                            value.IB = second;
                        }
                    }
                    else {
                        // Fields other than 1 and 2 are skipped, but only after the instance
                        // exists, so that even unknown content produces an object.
                        if (((object)(value) == null)) {
                            WXD created = new WXD();
                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                            value = created;
                        }
                        reader.SkipField();
                    }
                }
            }
            // An empty WXD message returns a freshly created and registered instance here.
            if (((object)(value) == null)) {
                WXD created = new WXD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes an LYD, whose only field is the nested BYD in MB under field 1. A null MB makes
        /// the whole message empty on the wire.
        /// </summary>
        private static void Write(LYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(LYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LYD), ((object)value).GetType());
            }
            BYD inner = value.MB;
            if ((object)inner == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(inner)), writer);
                Write(inner, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads an LYD from a single nested field 1. An empty or unknown-only message still
        /// returns a new LYD.
        /// </summary>
        private static LYD Read(LYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        LYD created = new LYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    // The existing BYD is passed to its Read overload, so several field 1 blocks
                    // merge into one child.
                    BYD existing = value.MB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    BYD inner = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((inner != null)) {
                        value.MB = inner;
                    }
                }
                else {
                    if (((object)(value) == null)) {
                        LYD created = new LYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    reader.SkipField();
                }
            }
            if (((object)(value) == null)) {
                LYD created = new LYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes an IYD, whose single field is the nested YXD in MB. A null MB writes nothing
        /// after the exact-type check.
        /// </summary>
        private static void Write(IYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(IYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(IYD), ((object)value).GetType());
            }
            YXD inner = value.MB;
            if ((object)inner == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(inner)), writer);
                Write(inner, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads an IYD by merging each field 1 block into MB, skipping every other field number.
        /// </summary>
        private static IYD Read(IYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        IYD created = new IYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    YXD existing = value.MB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    YXD inner = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // MB is kept when the nested Read returns null, so a stored child is never
                    // dropped here.
                    if ((inner != null)) {
                        value.MB = inner;
                    }
                }
                else {
                    if (((object)(value) == null)) {
                        IYD created = new IYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    reader.SkipField();
                }
            }
            if (((object)(value) == null)) {
                IYD created = new IYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes an HYD, whose only content is the nested MXD in MB under field 1.
        /// </summary>
        private static void Write(HYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(HYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(HYD), ((object)value).GetType());
            }
            MXD inner = value.MB;
            if ((object)inner == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(inner)), writer);
                Write(inner, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads an HYD in the same single-field pattern, passing the existing MXD along so that
        /// data merges into it.
        /// </summary>
        private static HYD Read(HYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        HYD created = new HYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    MXD existing = value.MB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    MXD inner = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((inner != null)) {
                        value.MB = inner;
                    }
                }
                else {
                    // Any field other than 1 is consumed by SkipField after the HYD has been
                    // created and registered.
                    if (((object)(value) == null)) {
                        HYD created = new HYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    reader.SkipField();
                }
            }
            if (((object)(value) == null)) {
                HYD created = new HYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes an EYD, whose only field is the nested QXD in MB, wrapped in a length-prefixed
        /// block.
        /// </summary>
        private static void Write(EYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(EYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EYD), ((object)value).GetType());
            }
            QXD inner = value.MB;
            if ((object)inner == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(inner)), writer);
                Write(inner, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads an EYD, creating it on the first field or at the end, and merges field 1 into the
        /// QXD held in MB.
        /// </summary>
        private static EYD Read(EYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        EYD created = new EYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    QXD existing = value.MB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    QXD inner = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((inner != null)) {
                        value.MB = inner;
                    }
                }
                else {
                    if (((object)(value) == null)) {
                        EYD created = new EYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    reader.SkipField();
                }
            }
            if (((object)(value) == null)) {
                EYD created = new EYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a GYD, whose only field is the nested XXD in MB under field 1.
        /// </summary>
        private static void Write(GYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(GYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GYD), ((object)value).GetType());
            }
            XXD inner = value.MB;
            if ((object)inner == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(inner)), writer);
                Write(inner, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads a GYD. Each field 1 block is confined by StartSubItem and EndSubItem and merged
        /// into the existing XXD.
        /// </summary>
        private static GYD Read(GYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        GYD created = new GYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    XXD existing = value.MB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    XXD inner = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((inner != null)) {
                        value.MB = inner;
                    }
                }
                else {
                    if (((object)(value) == null)) {
                        GYD created = new GYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    reader.SkipField();
                }
            }
            // Reaching this point with a null value means the stream held no fields for this GYD.
            if (((object)(value) == null)) {
                GYD created = new GYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a JYD, whose only field is the nested AYD in MB under field 1.
        /// </summary>
        private static void Write(JYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(JYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(JYD), ((object)value).GetType());
            }
            AYD inner = value.MB;
            if ((object)inner == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(inner)), writer);
                Write(inner, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads a JYD into value or a new instance, merging field 1 into MB and skipping
        /// everything else.
        /// </summary>
        private static JYD Read(JYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        JYD created = new JYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    AYD existing = value.MB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    AYD inner = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((inner != null)) {
                        value.MB = inner;
                    }
                }
                else {
                    if (((object)(value) == null)) {
                        JYD created = new JYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    reader.SkipField();
                }
            }
            if (((object)(value) == null)) {
                JYD created = new JYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes a KYD, whose only field is the nested ZXD in MB under field 1.
        /// </summary>
        private static void Write(KYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(KYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(KYD), ((object)value).GetType());
            }
            ZXD inner = value.MB;
            if ((object)inner == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(inner)), writer);
                Write(inner, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads a KYD, merging field 1 into the ZXD held in MB. It always returns an instance.
        /// </summary>
        private static KYD Read(KYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        KYD created = new KYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    ZXD existing = value.MB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    ZXD inner = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((inner != null)) {
                        value.MB = inner;
                    }
                }
                else {
                    if (((object)(value) == null)) {
                        KYD created = new KYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    reader.SkipField();
                }
            }
            if (((object)(value) == null)) {
                KYD created = new KYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes an FYD, whose only field is the nested LXD in MB under field 1. This is the last
        /// of the single-field wrapper classes.
        /// </summary>
        private static void Write(FYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(FYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FYD), ((object)value).GetType());
            }
            LXD inner = value.MB;
            if ((object)inner == null) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(((object)(inner)), writer);
                Write(inner, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        /// <summary>
        /// Reads an FYD in the same merge pattern as the other single-field wrappers, with LXD as
        /// the child type.
        /// </summary>
        private static FYD Read(FYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        FYD created = new FYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    LXD existing = value.MB;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    LXD inner = Read(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((inner != null)) {
                        value.MB = inner;
                    }
                }
                else {
                    if (((object)(value) == null)) {
                        FYD created = new FYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    reader.SkipField();
                }
            }
            if (((object)(value) == null)) {
                FYD created = new FYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes the six scalar fields of a KXD in field order: four integers as varints, one
        /// string and one float. Zero numbers and a null string are left out.
        /// </summary>
        private static void Write(KXD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(KXD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(KXD), ((object)value).GetType());
            }
            int first = value.AB;
            if ((first != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(first, writer);
            }
            int second = value.BB;
            if ((second != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(second, writer);
            }
            // A null CB writes no field. A non-null string is written in full as a
            // length-delimited field 3.
            string text = value.CB;
            if ((text == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(text, writer);
            }
            int fourth = value.DB;
            if ((fourth != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fourth, writer);
            }
            int fifth = value.EB;
            if ((fifth != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(fifth, writer);
            }
            // The test uses floating-point comparison, so -0.0 equals 0 and is omitted, while NaN
            // is not equal to 0 and is written.
            float amount = value.FB;
            if ((amount != 0)) {
                // Fixed32 stores the float as exactly four bytes, whatever its value, unlike the
                // varint used for the integer fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(amount, writer);
            }
        }
        
        /// <summary>
        /// Reads a KXD field by field, assigning each known scalar field as it arrives and skipping
        /// unknown ones. It returns a new instance when value is null or the message is empty.
        /// </summary>
        private static KXD Read(KXD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        KXD created = new KXD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    // Integer fields are assigned on every occurrence, so the last value of a
                    // repeated field wins. A field missing from the stream leaves the property
                    // untouched.
                    int number = reader.ReadInt32();
                    value.AB = number;
                }
                else {
                    if ((field == 2)) {
                        if (((object)(value) == null)) {
                            KXD created = new KXD();
                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.BB = number;
                    }
                    else {
                        if ((field == 3)) {
                            if (((object)(value) == null)) {
                                KXD created = new KXD();
                                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                value = created;
                            }
                            string text;
                            // The result of ReadString is checked for null before it is assigned,
                            // so CB is only ever overwritten with a non-null string.
                            text = reader.ReadString();
                            if ((text != null)) {
                                value.CB = text;
                            }
                        }
                        else {
                            if ((field == 4)) {
                                if (((object)(value) == null)) {
                                    KXD created = new KXD();
                                    ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                    value = created;
                                }
                                int number = reader.ReadInt32();
                                value.DB = number;
                            }
                            else {
                                if ((field == 5)) {
                                    if (((object)(value) == null)) {
                                        KXD created = new KXD();
                                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                        value = created;
                                    }
                                    int number = reader.ReadInt32();
                                    value.EB = number;
                                }
                                else {
                                    if ((field == 6)) {
                                        if (((object)(value) == null)) {
                                            KXD created = new KXD();
                                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                            value = created;
                                        }
                                        // ReadSingle reads the four-byte Fixed32 value that the
                                        // Write overload emits for field 6.
                                        float amount = reader.ReadSingle();
                                        value.FB = amount;
                                    }
                                    else {
                                        if (((object)(value) == null)) {
                                            KXD created = new KXD();
                                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                            value = created;
                                        }
                                        reader.SkipField();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (((object)(value) == null)) {
                KXD created = new KXD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
        
        /// <summary>
        /// Writes an MYD as two varint integers (fields 1 and 2) followed by four strings (fields 3
        /// to 6). Zero integers and null strings are omitted.
        /// </summary>
        private static void Write(MYD value, ProtoBuf.ProtoWriter writer) {
            if ((object)((object)value).GetType() != (object)typeof(MYD)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MYD), ((object)value).GetType());
            }
            int first = value.AB;
            if ((first != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(first, writer);
            }
            int second = value.BB;
            if ((second != 0)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(second, writer);
            }
            // Each string is tested for null on its own, so a message may carry any subset of
            // fields 3 to 6.
            string third = value.CB;
            if ((third == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(third, writer);
            }
            string fourth = value.DB;
            if ((fourth == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(fourth, writer);
            }
            string fifth = value.EB;
            if ((fifth == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(fifth, writer);
            }
            string sixth = value.FB;
            if ((sixth == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(sixth, writer);
            }
        }
        
        /// <summary>
        /// Reads an MYD, assigning AB and BB from varints and CB through FB from strings, and
        /// skipping unknown fields. The instance is created on the first field or at the end, never
        /// returning null.
        /// </summary>
        private static MYD Read(MYD value, ProtoBuf.ProtoReader reader) {
            int field;
            for (; ((field = reader.ReadFieldHeader()) > 0);) {
                if ((field == 1)) {
                    if (((object)(value) == null)) {
                        MYD created = new MYD();
                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                        value = created;
                    }
                    int number = reader.ReadInt32();
                    value.AB = number;
                }
                else {
                    if ((field == 2)) {
                        if (((object)(value) == null)) {
                            MYD created = new MYD();
                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                            value = created;
                        }
                        int number = reader.ReadInt32();
                        value.BB = number;
                    }
                    else {
                        if ((field == 3)) {
                            if (((object)(value) == null)) {
                                MYD created = new MYD();
                                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                value = created;
                            }
                            string text;
                            // As with the other string fields, a null result leaves the property
                            // as it was rather than clearing it.
                            text = reader.ReadString();
                            if ((text != null)) {
                                value.CB = text;
                            }
                        }
                        else {
                            if ((field == 4)) {
                                if (((object)(value) == null)) {
                                    MYD created = new MYD();
                                    ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                    value = created;
                                }
                                string text;
                                text = reader.ReadString();
                                if ((text != null)) {
                                    value.DB = text;
                                }
                            }
                            else {
                                if ((field == 5)) {
                                    if (((object)(value) == null)) {
                                        MYD created = new MYD();
                                        ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                        value = created;
                                    }
                                    string text;
                                    text = reader.ReadString();
                                    if ((text != null)) {
                                        value.EB = text;
                                    }
                                }
                                else {
                                    if ((field == 6)) {
                                        if (((object)(value) == null)) {
                                            MYD created = new MYD();
                                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                            value = created;
                                        }
                                        string text;
                                        // Field 6 is the highest number this reader knows;
                                        // anything above it falls through to the skip branch
                                        // below.
                                        text = reader.ReadString();
                                        if ((text != null)) {
                                            value.FB = text;
                                        }
                                    }
                                    else {
                                        if (((object)(value) == null)) {
                                            MYD created = new MYD();
                                            ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                                            value = created;
                                        }
                                        reader.SkipField();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An MYD with no fields in the stream is created here, so the caller always gets an
            // instance back.
            if (((object)(value) == null)) {
                MYD created = new MYD();
                ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                value = created;
            }
            return value;
        }
    }
}
#pragma warning restore 1591
