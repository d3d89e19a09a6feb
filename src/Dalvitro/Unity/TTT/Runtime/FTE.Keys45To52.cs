/*
 * Converts several message types to and from the protocol-buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader as part of the FTE type model. Each type has a pair
 * of overloads: BB writes an instance field by field, and CB reads fields back into an instance,
 * creating one if it was given null. Nested messages are written as length-delimited sub-items
 * between StartSubItem and EndSubItem, and are read by calling the matching CB overload inside the
 * same kind of bracket. The BB and CB overloads call each other by overload resolution, so a
 * change to one type's field numbers or wire types must be made in both of its methods. Readers
 * merge into the instance they are given: scalars are overwritten, and repeated fields are
 * appended to the existing array.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class FTE : TypeModel
    {
        /// <summary>
        /// Writes an XYD as fields 1 to 11. A scalar is emitted only when it differs from its
        /// default: a non-zero int, a true bool, a non-zero float or a non-null string or object.
        /// An instance with all defaults therefore writes no bytes, and CB reads that back as a
        /// fresh XYD with defaults. Fields go out in ascending number order, but the reader does
        /// not depend on that order.
        /// </summary>
        static void BB(XYD instance, ProtoWriter dest)
        {
            // The check uses exact type equality, so an instance of a class derived from XYD is
            // passed to ThrowUnexpectedSubtype instead of being written with XYD's fields only.
            System.Type type = instance.GetType();
            if (type != typeof(XYD))
            {
                ThrowUnexpectedSubtype(typeof(XYD), type);
            }
            // A zero int is omitted and not written as an explicit 0. On read, an absent field
            // leaves whatever value the target instance already holds. WriteInt32 encodes negative
            // values as long varints.
            int num = instance.BB;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                ProtoWriter.WriteInt32(num, dest);
            }
            // A bool is written only when true, as a one-byte varint. False produces nothing on
            // the wire.
            bool flag = instance.CB;
            if (flag)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(flag, dest);
            }
            int num2 = instance.DB;
            if (num2 != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Varint, dest);
                ProtoWriter.WriteInt32(num2, dest);
            }
            bool flag2 = instance.EB;
            if (flag2)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(flag2, dest);
            }
            // The nested UYD is written length-delimited as field 5. StartSubItem and EndSubItem
            // bracket the recursive BB call so the writer can frame the nested bytes with their
            // length. The token must be passed back to EndSubItem for the same writer.
            UYD fb = instance.FB;
            if (fb != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(fb, dest);
                BB(fb, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Floats use Fixed32, which takes four bytes. The != 0 test means -0.0f, which
            // compares equal to 0, is dropped, while NaN, which compares unequal to everything, is
            // written.
            float gb = instance.GB;
            if (gb != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(gb, dest);
            }
            // A null string is skipped. An empty string is not null, so it is written as field 7
            // with length zero.
            string hb = instance.HB;
            if (hb != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(hb, dest);
            }
            float ib = instance.IB;
            if (ib != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(ib, dest);
            }
            float jb = instance.JB;
            if (jb != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(jb, dest);
            }
            // The array is written as one field-10 entry per element, each its own
            // length-delimited sub-message, with no packing.
            YYD[] lb = instance.LB;
            if (lb != null)
            {
                foreach (YYD item in lb)
                {
                    // Null elements are skipped, so the array [a, null, b] writes two entries and
                    // is read back as an array of length 2.
                    if (item != null)
                    {
                        ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                        SubItemToken token2 = ProtoWriter.StartSubItem(item, dest);
                        BB(item, dest);
                        ProtoWriter.EndSubItem(token2, dest);
                    }
                }
            }
            // Field 11 follows the repeated field 10. The int is written as a varint only when it
            // is non-zero.
            int kb = instance.KB;
            if (kb != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Varint, dest);
                ProtoWriter.WriteInt32(kb, dest);
            }
        }

        /// <summary>
        /// Reads XYD fields until ReadFieldHeader returns 0, which marks the end of the message or
        /// of the enclosing sub-item. When instance is non-null the fields are merged into it: a
        /// field present on the wire overwrites the scalar, and absent fields are left untouched.
        /// The method always returns a non-null XYD, because the tail creates one when no field
        /// did.
        /// </summary>
        static XYD CB(XYD instance, ProtoReader source)
        {
            int num;
            // The loop consumes one field per pass. Each case either reads that field's value or,
            // for field 10, a whole run of it, so the next pass starts at a fresh header.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        // The target object is created lazily on the first field of any kind. It
                        // is registered with NoteObject before any value is assigned to it, and
                        // this create-then-note step is repeated in every case.
                        if (instance == null)
                        {
                            XYD result = new XYD();
                            ProtoReader.NoteObject(result, source);
                            instance = result;
                        }
                        instance.BB = source.ReadInt32();
                        continue;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            XYD result2 = new XYD();
                            ProtoReader.NoteObject(result2, source);
                            instance = result2;
                        }
                        instance.CB = source.ReadBoolean();
                        continue;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            XYD result3 = new XYD();
                            ProtoReader.NoteObject(result3, source);
                            instance = result3;
                        }
                        instance.DB = source.ReadInt32();
                        continue;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            XYD result4 = new XYD();
                            ProtoReader.NoteObject(result4, source);
                            instance = result4;
                        }
                        instance.EB = source.ReadBoolean();
                        continue;
                    }
                    case 5:
                    {
                        if (instance == null)
                        {
                            XYD result5 = new XYD();
                            ProtoReader.NoteObject(result5, source);
                            instance = result5;
                        }
                        // The current FB is passed into CB so that a second field-5 occurrence
                        // merges into the existing nested object and does not replace it.
                        UYD fb = instance.FB;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        UYD value = CB(fb, source);
                        ProtoReader.EndSubItem(token, source);
                        UYD value2 = value;
                        // FB is replaced only when CB returned an object, so an existing nested
                        // value is never cleared from the wire.
                        if (value2 != null)
                        {
                            instance.FB = value2;
                        }
                        continue;
                    }
                    case 6:
                    {
                        if (instance == null)
                        {
                            XYD result6 = new XYD();
                            ProtoReader.NoteObject(result6, source);
                            instance = result6;
                        }
                        instance.GB = source.ReadSingle();
                        continue;
                    }
                    case 7:
                    {
                        if (instance == null)
                        {
                            XYD result7 = new XYD();
                            ProtoReader.NoteObject(result7, source);
                            instance = result7;
                        }
                        // HB is set only when ReadString returns a value. Otherwise the previous
                        // HB stays.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.HB = text;
                        }
                        continue;
                    }
                    case 8:
                    {
                        if (instance == null)
                        {
                            XYD result8 = new XYD();
                            ProtoReader.NoteObject(result8, source);
                            instance = result8;
                        }
                        instance.IB = source.ReadSingle();
                        continue;
                    }
                    case 9:
                    {
                        if (instance == null)
                        {
                            XYD result9 = new XYD();
                            ProtoReader.NoteObject(result9, source);
                            instance = result9;
                        }
                        instance.JB = source.ReadSingle();
                        continue;
                    }
                    case 10:
                    {
                        if (instance == null)
                        {
                            XYD result10 = new XYD();
                            ProtoReader.NoteObject(result10, source);
                            instance = result10;
                        }
                        // Field 10 entries are gathered into a list and then appended after any
                        // elements LB already holds, so the data from the wire is added to the
                        // array instead of replacing it.
                        YYD[] lb = instance.LB;
                        YYD[] array;
                        List<YYD> list = new List<YYD>();
                        // The current field number is captured so that TryReadFieldHeader keeps
                        // consuming headers only while they repeat field 10. A different header
                        // ends the run and is left for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<YYD> list2 = list;
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            // Each element is read into a fresh YYD by passing null. The YYD
                            // reader creates an instance when none exists, so the list receives no
                            // null entries.
                            YYD item = CB((YYD)null, source);
                            ProtoReader.EndSubItem(token2, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        YYD[] source2 = lb;
                        int num2;
                        if (lb == null)
                        {
                            num2 = 0;
                        }
                        else
                        {
                            int num3 = source2.Length;
                            num2 = num3;
                        }
                        // The variable that held the field number is reused here as the count of
                        // existing elements, which is also the offset for the new ones.
                        fieldNumber = num2;
                        // For example, an existing LB of length 2 followed by 3 incoming entries
                        // gives an array of length 5. The old items go to indexes 0 to 1 and the
                        // new ones to indexes 2 to 4.
                        array = new YYD[num2 + list.Count];
                        if (fieldNumber != 0)
                        {
                            lb.CopyTo(array, 0);
                        }
                        // The list is copied in at the old length, so when LB was null or empty
                        // the new items start at index 0.
                        list.CopyTo(array, fieldNumber);
                        if (array != null)
                        {
                            instance.LB = array;
                        }
                        continue;
                    }
                    case 11:
                    {
                        if (instance == null)
                        {
                            XYD result11 = new XYD();
                            ProtoReader.NoteObject(result11, source);
                            instance = result11;
                        }
                        instance.KB = source.ReadInt32();
                        continue;
                    }
                }
                // Only a field number with no case reaches this point, because every matched case
                // ends in continue. An instance is still created, so a message made only of
                // unknown fields yields a non-null result.
                if (instance == null)
                {
                    XYD result12 = new XYD();
                    ProtoReader.NoteObject(result12, source);
                    instance = result12;
                }
                // SkipField discards the unknown field's value according to its wire type, so the
                // reader stays aligned for the next header.
                source.SkipField();
            }
            // An empty message, or an empty sub-item, reads no headers at all. In that case this
            // branch supplies a new, registered XYD with default values.
            if (instance == null)
            {
                XYD result13 = new XYD();
                ProtoReader.NoteObject(result13, source);
                instance = result13;
            }
            return instance;
        }

        /// <summary>
        /// Writes a YYD: two optional strings as fields 1 and 2, and a float as field 3. Null
        /// strings and a zero float are omitted.
        /// </summary>
        static void BB(YYD instance, ProtoWriter dest)
        {
            System.Type type = instance.GetType();
            if (type != typeof(YYD))
            {
                ThrowUnexpectedSubtype(typeof(YYD), type);
            }
            string ab = instance.AB;
            if (ab != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(ab, dest);
            }
            string bb = instance.BB;
            if (bb != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(bb, dest);
            }
            // Field 3 uses Fixed32, which holds four bytes. The same float rule applies as
            // elsewhere: -0.0f is dropped and NaN is written.
            float cb = instance.CB;
            if (cb != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
                ProtoWriter.WriteSingle(cb, dest);
            }
        }

        /// <summary>
        /// Reads a YYD with the same merge and lazy-creation rules as the other readers. Here,
        /// unknown fields are handled by the switch's default branch instead of code after the
        /// switch. The result is never null, which the XYD and other readers rely on when they fill
        /// arrays element by element.
        /// </summary>
        static YYD CB(YYD instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // Field numbers other than 1 to 3 still force creation of the instance before
                    // being skipped, so a nested YYD made only of unknown fields still produces an
                    // object.
                    default:
                        if (instance == null)
                        {
                            YYD result5 = new YYD();
                            ProtoReader.NoteObject(result5, source);
                            instance = result5;
                        }
                        source.SkipField();
                        break;
                    case 1:
                    {
                        if (instance == null)
                        {
                            YYD result = new YYD();
                            ProtoReader.NoteObject(result, source);
                            instance = result;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.AB = text;
                        }
                        break;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            YYD result2 = new YYD();
                            ProtoReader.NoteObject(result2, source);
                            instance = result2;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.BB = text;
                        }
                        break;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            YYD result3 = new YYD();
                            ProtoReader.NoteObject(result3, source);
                            instance = result3;
                        }
                        instance.CB = source.ReadSingle();
                        break;
                    }
                }
            }
            // Reached directly when the sub-item holds no fields at all.
            if (instance == null)
            {
                YYD result4 = new YYD();
                ProtoReader.NoteObject(result4, source);
                instance = result4;
            }
            return instance;
        }

        /// <summary>
        /// Writes a ZYD: two bools, an int, and a repeated int field 4. Field 4 is written
        /// unpacked, with a field header before every element.
        /// </summary>
        static void BB(ZYD instance, ProtoWriter dest)
        {
            System.Type type = instance.GetType();
            if (type != typeof(ZYD))
            {
                ThrowUnexpectedSubtype(typeof(ZYD), type);
            }
            bool bb = instance.BB;
            if (bb)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(bb, dest);
            }
            bool cb = instance.CB;
            if (cb)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(cb, dest);
            }
            int db = instance.DB;
            if (db != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Varint, dest);
                ProtoWriter.WriteInt32(db, dest);
            }
            // A null array writes nothing, and so does an empty one, because the loop body never
            // runs. Both read back as no field-4 data, leaving the target's existing EB as it was.
            int[] eb = instance.EB;
            if (eb != null)
            {
                foreach (int num in eb)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Varint, dest);
                    ProtoWriter.WriteInt32(num, dest);
                }
            }
        }

        /// <summary>
        /// Reads a ZYD with the same merge rules. Field 4 accepts both the unpacked form this file
        /// writes and the packed, length-delimited form.
        /// </summary>
        static ZYD CB(ZYD instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            ZYD result = new ZYD();
                            ProtoReader.NoteObject(result, source);
                            instance = result;
                        }
                        instance.BB = source.ReadBoolean();
                        continue;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            ZYD result2 = new ZYD();
                            ProtoReader.NoteObject(result2, source);
                            instance = result2;
                        }
                        instance.CB = source.ReadBoolean();
                        continue;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            ZYD result3 = new ZYD();
                            ProtoReader.NoteObject(result3, source);
                            instance = result3;
                        }
                        instance.DB = source.ReadInt32();
                        continue;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            ZYD result4 = new ZYD();
                            ProtoReader.NoteObject(result4, source);
                            instance = result4;
                        }
                        // The incoming values are collected in a list and then appended after the
                        // existing EB contents, as done for the other repeated fields.
                        int[] eb = instance.EB;
                        int[] array;
                        List<int> list = new List<int>();
                        // Packed data arrives with the String wire type: one header, then a
                        // length, then varints back to back. For example, a field-4 header
                        // followed by a length and the varints 3 and 5 fills the list with [3, 5].
                        // Any other wire type is treated as a run of separate field-4 headers.
                        if (source.WireType != WireType.String)
                        {
                            // TryReadFieldHeader consumes the next header only while it is also
                            // field 4. Separate runs of field 4, split by other fields, are each
                            // appended in turn. For example, a run [1] followed later by a run [2,
                            // 3] yields the array [1, 2, 3].
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // HasSubValue keeps the loop going until the packed block's length is
                            // used up. EndSubItem then returns the reader to the outer message.
                            while (ProtoReader.HasSubValue(WireType.Varint, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        int[] source2 = eb;
                        int num2;
                        if (eb == null)
                        {
                            num2 = 0;
                        }
                        else
                        {
                            int num3 = source2.Length;
                            num2 = num3;
                        }
                        // num, which holds the field number, is overwritten here with the old
                        // array length to use as the copy offset. This is harmless, because the
                        // outer while reassigns num from ReadFieldHeader before it is tested
                        // again.
                        num = num2;
                        // For example, an existing EB of [7] with incoming [3, 5] gives the array
                        // [7, 3, 5].
                        array = new int[num2 + list.Count];
                        if (num != 0)
                        {
                            eb.CopyTo(array, 0);
                        }
                        list.CopyTo(array, num);
                        if (array != null)
                        {
                            instance.EB = array;
                        }
                        continue;
                    }
                }
                if (instance == null)
                {
                    ZYD result5 = new ZYD();
                    ProtoReader.NoteObject(result5, source);
                    instance = result5;
                }
                source.SkipField();
            }
            if (instance == null)
            {
                ZYD result6 = new ZYD();
                ProtoReader.NoteObject(result6, source);
                instance = result6;
            }
            return instance;
        }

        /// <summary>
        /// Writes an AZD as two ints, fields 1 and 2. Each is omitted when zero.
        /// </summary>
        static void BB(AZD instance, ProtoWriter dest)
        {
            System.Type type = instance.GetType();
            if (type != typeof(AZD))
            {
                ThrowUnexpectedSubtype(typeof(AZD), type);
            }
            int ab = instance.AB;
            if (ab != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                ProtoWriter.WriteInt32(ab, dest);
            }
            int bb = instance.BB;
            if (bb != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                ProtoWriter.WriteInt32(bb, dest);
            }
        }

        /// <summary>
        /// Reads an AZD. Fields 1 and 2 overwrite AB and BB, and any other field is skipped after
        /// the instance is ensured to exist.
        /// </summary>
        static AZD CB(AZD instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            AZD result = new AZD();
                            ProtoReader.NoteObject(result, source);
                            instance = result;
                        }
                        instance.AB = source.ReadInt32();
                        continue;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            AZD result2 = new AZD();
                            ProtoReader.NoteObject(result2, source);
                            instance = result2;
                        }
                        instance.BB = source.ReadInt32();
                        continue;
                    }
                }
                if (instance == null)
                {
                    AZD result3 = new AZD();
                    ProtoReader.NoteObject(result3, source);
                    instance = result3;
                }
                source.SkipField();
            }
            if (instance == null)
            {
                AZD result4 = new AZD();
                ProtoReader.NoteObject(result4, source);
                instance = result4;
            }
            return instance;
        }

        /// <summary>
        /// Writes a CZD with the same layout as ZYD: bools as fields 1 and 2, an int as field 3,
        /// and unpacked repeated ints as field 4. The two overloads must stay in step with CZD's
        /// own reader below.
        /// </summary>
        static void BB(CZD instance, ProtoWriter dest)
        {
            System.Type type = instance.GetType();
            if (type != typeof(CZD))
            {
                ThrowUnexpectedSubtype(typeof(CZD), type);
            }
            bool bb = instance.BB;
            if (bb)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(bb, dest);
            }
            bool cb = instance.CB;
            if (cb)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(cb, dest);
            }
            int db = instance.DB;
            if (db != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Varint, dest);
                ProtoWriter.WriteInt32(db, dest);
            }
            int[] eb = instance.EB;
            if (eb != null)
            {
                foreach (int num in eb)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Varint, dest);
                    ProtoWriter.WriteInt32(num, dest);
                }
            }
        }

        /// <summary>
        /// Reads a CZD, accepting field 4 either packed or unpacked and appending to any existing
        /// EB. An empty message yields a new CZD.
        /// </summary>
        static CZD CB(CZD instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            CZD result = new CZD();
                            ProtoReader.NoteObject(result, source);
                            instance = result;
                        }
                        instance.BB = source.ReadBoolean();
                        continue;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            CZD result2 = new CZD();
                            ProtoReader.NoteObject(result2, source);
                            instance = result2;
                        }
                        instance.CB = source.ReadBoolean();
                        continue;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            CZD result3 = new CZD();
                            ProtoReader.NoteObject(result3, source);
                            instance = result3;
                        }
                        instance.DB = source.ReadInt32();
                        continue;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            CZD result4 = new CZD();
                            ProtoReader.NoteObject(result4, source);
                            instance = result4;
                        }
                        int[] eb = instance.EB;
                        int[] array;
                        List<int> list = new List<int>();
                        // The wire type of the field-4 header selects the layout. String means one
                        // packed block, and anything else means one header per value.
                        if (source.WireType != WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            while (ProtoReader.HasSubValue(WireType.Varint, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            ProtoReader.EndSubItem(token, source);
                        }
                        int[] source2 = eb;
                        int num2;
                        if (eb == null)
                        {
                            num2 = 0;
                        }
                        else
                        {
                            int num3 = source2.Length;
                            num2 = num3;
                        }
                        // As in the ZYD reader, num is reused as the copy offset, and the outer
                        // loop reloads it before it is tested again.
                        num = num2;
                        array = new int[num2 + list.Count];
                        if (num != 0)
                        {
                            eb.CopyTo(array, 0);
                        }
                        list.CopyTo(array, num);
                        if (array != null)
                        {
                            instance.EB = array;
                        }
                        continue;
                    }
                }
                if (instance == null)
                {
                    CZD result5 = new CZD();
                    ProtoReader.NoteObject(result5, source);
                    instance = result5;
                }
                source.SkipField();
            }
            if (instance == null)
            {
                CZD result6 = new CZD();
                ProtoReader.NoteObject(result6, source);
                instance = result6;
            }
            return instance;
        }

        /// <summary>
        /// Writes a DZD. Field 1 is a nullable int, written whenever it has a value, while the
        /// other ints, the bools and the strings are written only when non-default. Field 9 is a
        /// nested FZD.
        /// </summary>
        static void BB(DZD instance, ProtoWriter dest)
        {
            System.Type type = instance.GetType();
            if (type != typeof(DZD))
            {
                ThrowUnexpectedSubtype(typeof(DZD), type);
            }
            // Unlike the plain ints, AB is written even when its value is 0. An AB of 0 goes out
            // as field 1 with value 0, and a null AB writes nothing, so the reader can tell 0 from
            // null.
            int? orNull = instance.AB;
            if (orNull.HasValue)
            {
                int value = orNull.GetValueOrDefault();
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                ProtoWriter.WriteInt32(value, dest);
            }
            int num = instance.BB;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                ProtoWriter.WriteInt32(num, dest);
            }
            int num2 = instance.CB;
            if (num2 != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Varint, dest);
                ProtoWriter.WriteInt32(num2, dest);
            }
            bool db = instance.DB;
            if (db)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(db, dest);
            }
            bool eb = instance.EB;
            if (eb)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(eb, dest);
            }
            bool fb = instance.FB;
            if (fb)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Varint, dest);
                ProtoWriter.WriteBoolean(fb, dest);
            }
            string gb = instance.GB;
            if (gb != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(gb, dest);
            }
            string hb = instance.HB;
            if (hb != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(hb, dest);
            }
            // The nested FZD is framed as a length-delimited sub-item, field 9, around the FZD
            // writer overload.
            FZD ib = instance.IB;
            if (ib != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(ib, dest);
                BB(ib, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }

        /// <summary>
        /// Reads a DZD, merging into the given instance or creating one on the first field. Unknown
        /// fields are skipped, and an empty message returns a new DZD.
        /// </summary>
        static DZD CB(DZD instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            DZD result = new DZD();
                            ProtoReader.NoteObject(result, source);
                            instance = result;
                        }
                        // Any field-1 value read, including 0, makes AB non-null. A DZD whose AB
                        // was null gains a value only when field 1 is present.
                        int? ab = new int?(source.ReadInt32());
                        instance.AB = ab;
                        continue;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            DZD result2 = new DZD();
                            ProtoReader.NoteObject(result2, source);
                            instance = result2;
                        }
                        instance.BB = source.ReadInt32();
                        continue;
                    }
                    case 3:
                    {
                        if (instance == null)
                        {
                            DZD result3 = new DZD();
                            ProtoReader.NoteObject(result3, source);
                            instance = result3;
                        }
                        instance.CB = source.ReadInt32();
                        continue;
                    }
                    case 4:
                    {
                        if (instance == null)
                        {
                            DZD result4 = new DZD();
                            ProtoReader.NoteObject(result4, source);
                            instance = result4;
                        }
                        instance.DB = source.ReadBoolean();
                        continue;
                    }
                    case 5:
                    {
                        if (instance == null)
                        {
                            DZD result5 = new DZD();
                            ProtoReader.NoteObject(result5, source);
                            instance = result5;
                        }
                        instance.EB = source.ReadBoolean();
                        continue;
                    }
                    case 6:
                    {
                        if (instance == null)
                        {
                            DZD result6 = new DZD();
                            ProtoReader.NoteObject(result6, source);
                            instance = result6;
                        }
                        instance.FB = source.ReadBoolean();
                        continue;
                    }
                    case 7:
                    {
                        if (instance == null)
                        {
                            DZD result7 = new DZD();
                            ProtoReader.NoteObject(result7, source);
                            instance = result7;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.GB = text;
                        }
                        continue;
                    }
                    case 8:
                    {
                        if (instance == null)
                        {
                            DZD result8 = new DZD();
                            ProtoReader.NoteObject(result8, source);
                            instance = result8;
                        }
                        string text = source.ReadString();
                        if (text != null)
                        {
                            instance.HB = text;
                        }
                        continue;
                    }
                    case 9:
                    {
                        if (instance == null)
                        {
                            DZD result9 = new DZD();
                            ProtoReader.NoteObject(result9, source);
                            instance = result9;
                        }
                        // The existing IB is handed to the FZD reader so that repeated field-9
                        // occurrences merge into one object. IB is replaced only when that reader
                        // returns non-null.
                        FZD ib = instance.IB;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        FZD value = CB(ib, source);
                        ProtoReader.EndSubItem(token, source);
                        FZD value2 = value;
                        if (value2 != null)
                        {
                            instance.IB = value2;
                        }
                        continue;
                    }
                }
                if (instance == null)
                {
                    DZD result10 = new DZD();
                    ProtoReader.NoteObject(result10, source);
                    instance = result10;
                }
                source.SkipField();
            }
            if (instance == null)
            {
                DZD result11 = new DZD();
                ProtoReader.NoteObject(result11, source);
                instance = result11;
            }
            return instance;
        }

        /// <summary>
        /// Writes an EZD: an int as field 1, and a repeated field 2 of CZD sub-messages. Null
        /// elements are omitted, as in XYD's field 10.
        /// </summary>
        static void BB(EZD instance, ProtoWriter dest)
        {
            System.Type type = instance.GetType();
            if (type != typeof(EZD))
            {
                ThrowUnexpectedSubtype(typeof(EZD), type);
            }
            int num = instance.BB;
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                ProtoWriter.WriteInt32(num, dest);
            }
            // Each non-null CZD becomes its own length-delimited field-2 entry, written by the CZD
            // writer inside a sub-item bracket.
            CZD[] cb = instance.CB;
            if (cb != null)
            {
                foreach (CZD item in cb)
                {
                    if (item != null)
                    {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        BB(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                    }
                }
            }
        }

        /// <summary>
        /// Reads an EZD. Field 1 overwrites BB, and field 2 entries are collected and appended to
        /// the existing CB array.
        /// </summary>
        static EZD CB(EZD instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (instance == null)
                        {
                            EZD result = new EZD();
                            ProtoReader.NoteObject(result, source);
                            instance = result;
                        }
                        instance.BB = source.ReadInt32();
                        continue;
                    }
                    case 2:
                    {
                        if (instance == null)
                        {
                            EZD result2 = new EZD();
                            ProtoReader.NoteObject(result2, source);
                            instance = result2;
                        }
                        // Existing elements of CB keep their positions, and the new entries go
                        // after them. For example, 1 existing plus 2 read gives an array of length
                        // 3.
                        CZD[] cb = instance.CB;
                        CZD[] array;
                        List<CZD> list = new List<CZD>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<CZD> list2 = list;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each entry is read into a new CZD. The CZD reader never returns
                            // null, so the appended elements are all non-null.
                            CZD item = CB((CZD)null, source);
                            ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        CZD[] source2 = cb;
                        int num2;
                        if (cb == null)
                        {
                            num2 = 0;
                        }
                        else
                        {
                            int num3 = source2.Length;
                            num2 = num3;
                        }
                        // fieldNumber is reused as the copy offset once the run of field-2 headers
                        // has ended, since it is no longer needed for TryReadFieldHeader.
                        fieldNumber = num2;
                        array = new CZD[num2 + list.Count];
                        if (fieldNumber != 0)
                        {
                            cb.CopyTo(array, 0);
                        }
                        list.CopyTo(array, fieldNumber);
                        if (array != null)
                        {
                            instance.CB = array;
                        }
                        continue;
                    }
                }
                if (instance == null)
                {
                    EZD result4 = new EZD();
                    ProtoReader.NoteObject(result4, source);
                    instance = result4;
                }
                source.SkipField();
            }
            if (instance == null)
            {
                EZD result5 = new EZD();
                ProtoReader.NoteObject(result5, source);
                instance = result5;
            }
            return instance;
        }

        /// <summary>
        /// Writes an FZD: five repeated int fields, 1, 2, 3, 5 and 6, each unpacked with one header
        /// per element, plus a single int as field 4. Null or empty arrays write nothing.
        /// </summary>
        static void BB(FZD instance, ProtoWriter dest)
        {
            System.Type type = instance.GetType();
            if (type != typeof(FZD))
            {
                ThrowUnexpectedSubtype(typeof(FZD), type);
            }
            int[] gb = instance.GB;
            if (gb != null)
            {
                foreach (int num in gb)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Varint, dest);
                    ProtoWriter.WriteInt32(num, dest);
                }
            }
            int[] hb = instance.HB;
            if (hb != null)
            {
                foreach (int num2 in hb)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.Varint, dest);
                    ProtoWriter.WriteInt32(num2, dest);
                }
            }
            int[] ib = instance.IB;
            if (ib != null)
            {
                foreach (int num3 in ib)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Varint, dest);
                    ProtoWriter.WriteInt32(num3, dest);
                }
            }
            // Field 4 is a single int, written between the repeated fields in field-number order
            // and omitted when zero.
            int num4 = instance.FB;
            if (num4 != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Varint, dest);
                ProtoWriter.WriteInt32(num4, dest);
            }
            // Fields 5 and 6 follow the same unpacked layout as fields 1 to 3. For example, JB =
            // [4, 0] writes two field-5 entries, because zero elements of an array are not
            // filtered out the way scalar zeros are.
            int[] jb = instance.JB;
            if (jb != null)
            {
                foreach (int num5 in jb)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Varint, dest);
                    ProtoWriter.WriteInt32(num5, dest);
                }
            }
            int[] kb = instance.KB;
            if (kb != null)
            {
                foreach (int num6 in kb)
                {
                    ProtoWriter.WriteFieldHeader(6, WireType.Varint, dest);
                    ProtoWriter.WriteInt32(num6, dest);
                }
            }
        }
    }
}
