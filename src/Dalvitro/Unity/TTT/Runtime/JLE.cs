/*
 * Converts several message types to and from the protobuf wire format by hand, as static members
 * of a TypeModel subclass. Each BB overload writes one type's fields, and each CB overload reads
 * them back; the overload is chosen by the static type of the argument. A type that holds a nested
 * message calls BB or CB on that child between StartSubItem and EndSubItem, which frame the child
 * as a length-delimited record. Writers leave out fields equal to their type's default. Readers
 * merge into the object they are given, create one only when given null, and append repeated
 * fields to any array already present.
 */
using System.Collections.Generic;
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using ProtoBuf.Serializers;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class JLE : TypeModel
    {

        #region Read
        /// <summary>
        /// Reads fields until ReadFieldHeader returns zero or less, which happens at the end of the
        /// stream or of the enclosing sub-item. Field 1 is a string, and fields 2 and 3 are nested
        /// messages merged into whatever obj already holds. Any other field number is skipped.
        /// </summary>
        static IUD CB(IUD obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        // The object is created on the first field seen and passed to NoteObject
                        // at once, before any property is set, so the reader has it on record even
                        // while nested reads run. Every case repeats this check because any field
                        // may arrive first.
                        if (obj == null) { obj = new IUD(); ProtoReader.NoteObject(obj, reader); }
                        string text = reader.ReadString();
                        // A null string keeps the current AB instead of clearing it, so a merge
                        // never erases an existing value.
                        if (text != null) { obj.AB = text; }
                        break;
                    case 2:
                        if (obj == null) { obj = new IUD(); ProtoReader.NoteObject(obj, reader); }
                        // Passing the current BB into CB makes the nested message merge into it:
                        // fields present on the wire overwrite, and absent ones keep their old
                        // values. When BB is null, CB creates a fresh object.
                        JUD oldFirst = obj.BB;
                        // StartSubItem limits the reader to the length-prefixed body, so the
                        // nested CB loop stops at the body's end instead of consuming the parent's
                        // remaining fields. EndSubItem then restores the outer limit, and the two
                        // calls must stay paired.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        JUD readFirst = CB(oldFirst, reader);
                        ProtoReader.EndSubItem(token, reader);
                        JUD first = readFirst;
                        if (first != null) { obj.BB = first; }
                        break;
                    case 3:
                        if (obj == null) { obj = new IUD(); ProtoReader.NoteObject(obj, reader); }
                        HUD oldSecond = obj.CB;
                        // token was declared in case 1. All switch sections share one scope, so
                        // the same variable is reassigned here rather than declared again.
                        token = ProtoReader.StartSubItem(reader);
                        HUD readSecond = CB(oldSecond, reader);
                        ProtoReader.EndSubItem(token, reader);
                        HUD second = readSecond;
                        if (second != null) { obj.CB = second; }
                        break;
                    default:
                        // An unknown field number still creates the object and is then skipped.
                        // Data carrying more fields than this reader knows is tolerated rather
                        // than rejected.
                        if (obj == null) { obj = new IUD(); ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                }
            }
            // A message with no fields never enters a case. This line guarantees a non-null
            // result: either a new default object or the caller's obj unchanged.
            if (obj == null) { obj = new IUD(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes fields 1 to 6 in ascending order. Subclasses are rejected first, because this
        /// writer knows only VTD's own layout and the reader would rebuild a plain VTD.
        /// </summary>
        static void BB(VTD obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(VTD)) { ThrowUnexpectedSubtype(typeof(VTD), obj.GetType()); }
            int field1 = obj.AB;
            // Zero is skipped, so a value of 0 is written as an absent field, and a reader merging
            // into an existing object leaves that property as it was. A negative int is still
            // written and, as a varint, takes ten bytes.
            if (field1 != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field1, writer);
            }
            int field2 = obj.BB;
            if (field2 != default(int)) { 
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field2, writer);
            }
            // Strings are checked against null only, not against their length.
            string field3 = obj.CB;
            if (field3 != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(field3, writer);
            }
            int field4 = obj.DB;
            if (field4 != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field4, writer);
            }
            float field5 = obj.EB;
            // The comparison with 0f is numeric. -0f therefore also counts as the default and is
            // skipped, while NaN compares unequal to zero and is written as four little-endian
            // bytes under Fixed32.
            if (field5 != default(float))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field5, writer);
            }
            int field6 = obj.FB;
            if (field6 != default(int)){
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field6, writer);
            }
        }

        /// <summary>
        /// Mirrors the VTD writer. Each numbered field is assigned directly over the value already
        /// in obj, so calling this on a filled object overlays the new values on the old ones.
        /// </summary>
        static VTD CB(VTD obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null) { obj = new VTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.AB = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null) { obj = new VTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.BB = reader.ReadInt32();
                        break;
                    case 3:
                        if (obj == null) { obj = new VTD(); ProtoReader.NoteObject(obj, reader); }
                        // Field 3 follows the same null rule as the other string readers: a null
                        // result leaves CB untouched.
                        string text = reader.ReadString();
                        if (text != null) { obj.CB = text; }
                        break;
                    case 4:
                        if (obj == null) { obj = new VTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.DB = reader.ReadInt32();
                        break;
                    case 5:
                        if (obj == null) { obj = new VTD(); ProtoReader.NoteObject(obj, reader); }
                        // ReadSingle matches the Fixed32 wire type that BB uses for EB. Reading it
                        // as a varint would misread the four raw bytes.
                        obj.EB = reader.ReadSingle();
                        break;
                    case 6:
                        if (obj == null) { obj = new VTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.FB = reader.ReadInt32();
                        break;
                    default:
                        if (obj == null) { obj = new VTD(); ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                }
            }
            // Reached with obj still null only when the sub-item or stream held no fields at all.
            if (obj == null) { obj = new VTD(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes four floats as Fixed32 fields 1 to 4 and a bool as a varint in field 5. False and
        /// 0f are omitted, so a MUD with every value at its default produces an empty body.
        /// </summary>
        static void BB(MUD obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(MUD)) { ThrowUnexpectedSubtype(typeof(MUD), obj.GetType()); }
            float field1 = obj.AB;
            if (field1 != default(float))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field1, writer);
            }
            float field2 = obj.BB;
            if (field2 != default(float))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field2, writer);
            }
            float field3 = obj.CB;
            if (field3 != default(float))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field3, writer);
            }
            float field4 = obj.DB;
            if (field4 != default(float))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field4, writer);
            }
            bool field5 = obj.EB;
            // A bool is compared with false, so only true is written, as a single varint byte.
            if (field5 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(field5, writer);
            }
        }

        /// <summary>
        /// Reads fields 1 to 5. PUD's reader calls this overload for its field 5 to merge into the
        /// MUD it already holds in FB.
        /// </summary>
        static MUD CB(MUD obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null) { obj = new MUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.AB = reader.ReadSingle();
                        break;
                    case 2:
                        if (obj == null) { obj = new MUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.BB = reader.ReadSingle();
                        break;
                    case 3:
                        if (obj == null) { obj = new MUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.CB = reader.ReadSingle();
                        break;
                    case 4:
                        if (obj == null) { obj = new MUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.DB = reader.ReadSingle();
                        break;
                    case 5:
                        if (obj == null) { obj = new MUD(); ProtoReader.NoteObject(obj, reader); }
                        // ReadBoolean decodes the varint written by WriteBoolean. Field 5 stays
                        // false when it is absent.
                        obj.EB = reader.ReadBoolean();
                        break;
                    default:
                        if (obj == null) { obj = new MUD(); ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) { obj = new MUD(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Uses the same pattern as the VTD writer, but here field 5 is an int and field 6 is the
        /// only float. Fields go out in number order, 1 to 6.
        /// </summary>
        static void BB(WTD obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(WTD)) { ThrowUnexpectedSubtype(typeof(WTD), obj.GetType()); }
            int field1 = obj.AB;
            if (field1 != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field1, writer);
            }
            int field2 = obj.BB;
            if (field2 != default(int)){
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field2, writer);
            }
            string field3 = obj.CB;
            if (field3 != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(field3, writer);
            }
            int field4 = obj.DB;
            if (field4 != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field4, writer);
            }
            int field5 = obj.EB;
            if (field5 != default(int))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field5, writer);
            }
            // Field 6 is Fixed32, so it costs four bytes plus its header whenever it is non-zero.
            float field6 = obj.FB;
            if (field6 != default(float))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field6, writer);
            }
        }

        /// <summary>
        /// Reads back what the WTD writer produces. Field 6 is read as a float and fields 1, 2, 4
        /// and 5 as varint ints.
        /// </summary>
        static WTD CB(WTD obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null) { obj = new WTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.AB = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null) { obj = new WTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.BB = reader.ReadInt32();
                        break;
                    case 3:
                        if (obj == null) { obj = new WTD(); ProtoReader.NoteObject(obj, reader); }
                        string text = reader.ReadString();
                        if (text != null) { obj.CB = text; }
                        break;
                    case 4:
                        if (obj == null) { obj = new WTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.DB = reader.ReadInt32();
                        break;
                    case 5:
                        if (obj == null) { obj = new WTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.EB = reader.ReadInt32();
                        break;
                    case 6:
                        if (obj == null) { obj = new WTD(); ProtoReader.NoteObject(obj, reader); }
                        obj.FB = reader.ReadSingle();
                        break;
                    default:
                        if (obj == null) { obj = new WTD(); ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) { obj = new WTD(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Fields 1 and 2 are nested HVD messages. Each is written through the BB overload for HVD
        /// inside a sub-item, and a null child emits nothing, not even a header.
        /// </summary>
        static void BB(OUD obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(OUD)) { ThrowUnexpectedSubtype(typeof(OUD), obj.GetType()); }
            HVD field1 = obj.AB;
            if (field1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem is given the child object itself. The token it returns must reach
                // the matching EndSubItem after the child's fields are written, so that the body
                // is framed with its length.
                SubItemToken token = ProtoWriter.StartSubItem(field1, writer);
                BB(field1, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            HVD field2 = obj.BB;
            if (field2 != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(field2, writer);
                BB(field2, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // The only scalar in this message is a Fixed32 float, written after both children.
            float field3 = obj.CB;
            if (field3 != default(float))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field3, writer);
            }
        }

        /// <summary>
        /// Fields 1 and 2 share the HVD type but go to separate properties, AB and BB. Each merges
        /// into the child already stored in its own property, so the two never overwrite each
        /// other.
        /// </summary>
        static OUD CB(OUD obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null) { obj = new OUD(); ProtoReader.NoteObject(obj, reader); }
                        HVD oldFirst = obj.AB;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        HVD readFirst = CB(oldFirst, reader);
                        ProtoReader.EndSubItem(token, reader);
                        HVD first = readFirst;
                        if (first != null) { obj.AB = first; }
                        break;
                    case 2:
                        if (obj == null) { obj = new OUD(); ProtoReader.NoteObject(obj, reader); }
                        HVD oldSecond = obj.BB;
                        // token reuses the variable declared in case 1, since the switch sections
                        // share a scope.
                        token = ProtoReader.StartSubItem(reader);
                        HVD readSecond = CB(oldSecond, reader);
                        ProtoReader.EndSubItem(token, reader);
                        HVD second = readSecond;
                        if (second != null) { obj.BB = second; }
                        break;
                    case 3:
                        if (obj == null) { obj = new OUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.CB = reader.ReadSingle();
                        break;
                    default:
                        if (obj == null) { obj = new OUD(); ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) { obj = new OUD(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes eleven fields. Field 1 is taken from BB, the repeated field 10 from LB, and field
        /// 11 from KB, so the property letters and the field numbers do not line up one to one. The
        /// reader below applies the same mapping.
        /// </summary>
        static void BB(PUD obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(PUD)) { ThrowUnexpectedSubtype(typeof(PUD), obj.GetType()); }
            int field1 = obj.BB;
            if (field1 != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field1, writer);
            }
            bool field2 = obj.CB;
            if (field2 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(field2, writer);
            }
            int field3 = obj.DB;
            if (field3 != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field3, writer);
            }

            bool field4 = obj.EB;
            if (field4 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(field4, writer);
            }
            // The nested MUD in field 5 is written through the MUD writer above, inside its own
            // length-delimited sub-item.
            MUD field5 = obj.FB;
            if (field5 != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(field5, writer);
                BB(field5, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            float field6 = obj.GB;
            if (field6 != default(float))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field6, writer);
            }
            string field7 = obj.HB;
            if (field7 != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(field7, writer);
            }
            float field8 = obj.IB;
            if (field8 != default(float))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field8, writer);
            }
            float field9 = obj.JB;
            if (field9 != default(float))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field9, writer);
            }
            // Message types cannot be packed, so field 10 is written as one separate
            // length-delimited record per element.
            QUD[] field10 = obj.LB;
            if (field10 != null) {
                foreach (QUD item in field10)
                {
                    // Null entries are dropped without a placeholder. For example, an array of a,
                    // null and b reads back as two elements, a and b.
                    if (item != null) {
                        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                        BB(item, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            int field11 = obj.KB;
            if (field11 != default(int))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field11, writer);
            }
        }

        /// <summary>
        /// Decodes the eleven fields that the PUD writer produces, using the same
        /// number-to-property mapping. Nested and repeated fields merge into the existing values.
        /// </summary>
        static PUD CB(PUD obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.BB = reader.ReadInt32();
                        break;
                    case 2:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.CB = reader.ReadBoolean();
                        break;
                    case 3:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.DB = reader.ReadInt32();
                        break;
                    case 4:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.EB = reader.ReadBoolean();
                        break;
                    case 5:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        // Field 5 merges into the existing FB through the MUD reader. Only a
                        // non-null result replaces FB.
                        MUD oldChild = obj.FB;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        MUD readChild = CB(oldChild, reader);
                        ProtoReader.EndSubItem(token, reader);
                        MUD child = readChild;
                        if (child != null) { obj.FB = child; }
                        break;
                    case 6:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.GB = reader.ReadSingle();
                        break;
                    case 7:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        string text = reader.ReadString();
                        if (text != null) { obj.HB = text; }
                        break;
                    case 8:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.IB = reader.ReadSingle();
                        break;
                    case 9:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.JB = reader.ReadSingle();
                        break;
                    case 10:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        // For repeated field 10, new items are collected in a list and then
                        // appended after the existing LB array, which is never replaced.
                        QUD[] oldItems = obj.LB;
                        List<QUD> items = new List<QUD>();
                        int fieldNumber = reader.FieldNumber;
                        // The do-while consumes the current record and then, through
                        // TryReadFieldHeader, each immediately following record with the same
                        // field number. A different number ends the loop and leaves that header
                        // for the outer ReadFieldHeader.
                        do {
                            SubItemToken itemToken = ProtoReader.StartSubItem(reader);
                            // Each element is read into a new object because the target is null.
                            // Elements therefore never merge with one another or with entries
                            // already in the old array.
                            QUD item = CB((QUD) null, reader);
                            ProtoReader.EndSubItem(itemToken, reader);
                            items.Add(item);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        int oldLength = oldItems == null ? 0 : oldItems.Length;
                        // For example, an LB holding 2 items plus 3 new records gives an array of
                        // 5, with the old items at indexes 0 and 1 and the new ones at 2 to 4. If
                        // field 10 appears again later, separated by other fields, this case runs
                        // again and appends once more.
                        QUD[] merged = new QUD[oldLength + items.Count];
                        if (oldLength != 0) { oldItems.CopyTo(merged, 0); }
                        items.CopyTo(merged, oldLength);
                        if (merged != null) { obj.LB = merged; }
                        break;
                    case 11:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.KB = reader.ReadInt32();
                        break;
                    default:
                        if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) { obj = new PUD(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Writes two strings as fields 1 and 2 and a float as field 3. Each PUD element in field
        /// 10 passes through here.
        /// </summary>
        static void BB(QUD obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(QUD)) { ThrowUnexpectedSubtype(typeof(QUD), obj.GetType()); }
            string field1 = obj.AB;
            if (field1 != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(field1, writer);
            }
            string field2 = obj.BB;
            if (field2 != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(field2, writer);
            }
            // As with every float field here, 0f and -0f are left out.
            float field3 = obj.CB;
            if (field3 != default(float))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(field3, writer);
            }
        }

        /// <summary>
        /// Fields 1 and 2 are both strings and share the local text. It is declared in case 1 and
        /// reused in case 2, since the switch sections share a scope.
        /// </summary>
        static QUD CB(QUD obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null) { obj = new QUD(); ProtoReader.NoteObject(obj, reader); }
                        string text = reader.ReadString();
                        if (text != null) { obj.AB = text; }
                        break;
                    case 2:
                        if (obj == null) { obj = new QUD(); ProtoReader.NoteObject(obj, reader); }
                        // A null read leaves BB at its previous value, just as in case 1 for AB.
                        text = reader.ReadString();
                        if (text != null) { obj.BB = text; }
                        break;
                    case 3:
                        if (obj == null) { obj = new QUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.CB = reader.ReadSingle();
                        break;
                    default:
                        if (obj == null) { obj = new QUD(); ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) { obj = new QUD(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        /// <summary>
        /// Field 4 is written unpacked: every element, zero included, gets its own field-4 header.
        /// The scalar fields above, by contrast, skip defaults. A null or empty array writes
        /// nothing.
        /// </summary>
        static void BB(RUD obj, ProtoWriter writer)
        {
            if (obj.GetType() != typeof(RUD)) { ThrowUnexpectedSubtype(typeof(RUD), obj.GetType()); }
            bool field1 = obj.BB;
            if (field1 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(field1, writer);
            }
            bool field2 = obj.CB;
            if (field2 != default(bool))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(field2, writer);
            }
            int field3 = obj.DB;
            if (field3 != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(field3, writer);
            }
            int[] field4 = obj.EB;
            if (field4 != null)
            {
                // Each int is written as a varint, so a negative element takes ten bytes plus its
                // header.
                foreach (int item in field4)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
        }

        /// <summary>
        /// Reads two bools, an int, and a repeated int field. The repeated field is appended to the
        /// existing EB array, whichever encoding it arrives in.
        /// </summary>
        static RUD CB(RUD obj, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        if (obj == null) { obj = new RUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.BB = reader.ReadBoolean();
                        break;
                    case 2:
                        if (obj == null) { obj = new RUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.CB = reader.ReadBoolean();
                        break;
                    case 3:
                        if (obj == null) { obj = new RUD(); ProtoReader.NoteObject(obj, reader); }
                        obj.DB = reader.ReadInt32();
                        break;
                    case 4:
                        if (obj == null) { obj = new RUD(); ProtoReader.NoteObject(obj, reader); }
                        int[] oldValues = obj.EB;
                        int[] merged;
                        List<int> values = new List<int>();
                        // Field 4 is accepted in both encodings. A length-delimited wire type
                        // means the packed form: one header, then a length, then varints placed
                        // back to back. These are read until HasSubValue finds the sub-item
                        // exhausted. For example, a length of 3 followed by the bytes 01 02 03
                        // yields the values 1, 2 and 3.
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken packedToken = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                values.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(packedToken, reader);
                        }
                        else
                        {
                            // Otherwise each value came with its own header, as BB writes them,
                            // and consecutive field-4 records are gathered in one pass, in the
                            // same way as field 10 in the PUD reader.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                values.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        
                        int oldLength;
                        if (oldValues == null) {
                            oldLength = 0;
                        } else {
                            oldLength = oldValues.Length;
                        }
                        // Values are appended after any existing EB contents. A null array and an
                        // empty array both give oldLength 0 and skip the copy, so an old array of
                        // 2 and 3 new values give 5 elements.
                        merged = new int[oldLength + values.Count];
                        if (oldLength != 0) { oldValues.CopyTo(merged, 0); }
                        values.CopyTo(merged, oldLength);
                        if (merged != null) { obj.EB = merged; }
                        break;
                    default:
                        if (obj == null) { obj = new RUD(); ProtoReader.NoteObject(obj, reader); }
                        reader.SkipField();
                        break;
                }
            }
            // As in the other readers, an empty body still returns a new object, never null.
            if (obj == null) { obj = new RUD(); ProtoReader.NoteObject(obj, reader); }
            return obj;
        }

        #endregion
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
