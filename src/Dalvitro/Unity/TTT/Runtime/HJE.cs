/*
 * Serializes and deserializes a set of message classes in the protocol buffers wire format,
 * extending protobuf-net's TypeModel with one BB writer and one CB reader per class, picked by
 * overload on the static type. Writers emit each set field as a tag number plus wire type. Nested
 * objects go to the BB overload of the child's type between StartSubItem and EndSubItem, which
 * gives the child a length-prefixed block. Readers loop over field headers until the current
 * message or sub-item ends, create the target object on first need, and merge into any object
 * passed in rather than replacing it. Repeated fields are appended to an existing array, and
 * unknown tags are skipped, so a reader tolerates fields it has no case for.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class HJE : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes an NSD as up to three fields: 1 and 2 each hold one nested message, and 3 holds a
        /// sequence of nested messages with one record per element. Null members are left out
        /// entirely, and the reader treats them as absent rather than as null.
        /// </summary>
        private static void BB(NSD value, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact NSD type is accepted. An instance of a class derived from NSD makes
            // ThrowUnexpectedSubtype throw before anything is written, since nothing written here
            // records which subclass it was.
            if ((object)(((object)value).GetType()) != typeof(NSD)) ThrowUnexpectedSubtype(typeof(NSD), ((object)value).GetType());
            LTD fieldValue = (LTD)value.EB;
            if (fieldValue != null)
            {
                // WireType.String is the length-delimited wire type. The token from StartSubItem
                // lets EndSubItem close the length-prefixed block around the child once BB has
                // written it, so the three calls must stay paired in this order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, writer);
                BB(fieldValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

            PSD fieldValue1 = (PSD)value.IB;
            if (fieldValue1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue1, writer);
                BB(fieldValue1, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

            VTD[] fieldValue2 = (VTD[])value.PB;
            if (fieldValue2 != null)
            {
                // Each non-null element becomes its own field-3 record (the unpacked form). Null
                // elements are dropped, so [a, null, b] is read back as the two-element array [a,
                // b], and element positions are not kept across nulls.
                foreach(var arrayItem in fieldValue2)
                {
                    if (arrayItem != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(arrayItem, writer);
                        BB(arrayItem, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
                    }
                }
            }

        }

        /// <summary>
        /// Reads an NSD from the current message or sub-item, merging into value if one is passed.
        /// The nested reads pass the existing child, so a second field-1 or field-2 record updates
        /// the same child object rather than starting a fresh one.
        /// </summary>
        private static NSD CB(NSD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns a positive field number for each record and zero once the
            // enclosing sub-item or the stream is exhausted, which ends the loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            // The object is created lazily and registered with the reader through
                            // NoteObject before its fields are filled. Each case repeats this
                            // check, so whichever field arrives first creates it.
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NSD(), reader);
                            var oldValue3 = (LTD)value.EB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing the current EB means its existing fields survive unless the
                            // incoming sub-message sets them again.
                            var newValue8 = (LTD)CB(oldValue3, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue8 != null) (value).EB = newValue8;
                            break;
                        }

                    case 2:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NSD(), reader);
                            var oldValue4 = (PSD)value.IB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue9 = (PSD)CB(oldValue4, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue9 != null) (value).IB = newValue9;
                            break;
                        }

                    case 3:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NSD(), reader);
                            // Field-3 records are gathered into a fresh list and then appended to
                            // whatever array PB already holds. A message that repeats field 3 in
                            // separate runs, or a merge into an object that already has elements,
                            // therefore accumulates elements instead of overwriting them.
                            VTD[] oldValue5 = (VTD[])value.PB, newValue10;
                            List<VTD> list6 = new List<VTD>();
                            // The tag is remembered so TryReadFieldHeader continues only while the
                            // next record is field 3 again. Any other header is left for the outer
                            // loop to handle.
                            var tag = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each element is read into a new VTD, one per length-prefixed
                                // record. Null is passed, so nothing is merged into an existing
                                // element.
                                var newValue29 = (VTD)CB((VTD)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                                list6.Add(newValue29);
                            }
                            while (reader.TryReadFieldHeader(tag));

                            // Worked example: PB already holds 2 elements and this run read 3. The
                            // new array has length 5, the old elements are copied to indices 0 and
                            // 1, and the new ones to 2 through 4. When PB is null, lenOld is 0 and
                            // only the list is copied.
                            var lenOld = oldValue5 == null ? 0 : oldValue5.Length;
                            int i = lenOld;
                            newValue10 = new VTD[lenOld + list6.Count];
                            if (lenOld != 0) oldValue5.CopyTo(newValue10, 0);
                            list6.CopyTo(newValue10, i);
                            newValue10 = newValue10;
                            if (newValue10 != null) (value).PB = newValue10;
                            break;
                        }

                    default:
                        {
                            // Unknown field numbers still force the object to exist. SkipField
                            // then consumes the record according to its wire type, so the next
                            // header is read from the right position.
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NSD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            // An empty message or empty sub-item leaves the loop without touching any field.
            // Creating the object here means this method returns an instance even when value was
            // null on entry and no field arrived.
            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NSD(), reader);
            return value;
        }

        /// <summary>
        /// Writes an NTD: field 1 is a nested LTD message and field 2 is a varint int. It uses the
        /// same exact-type check as the other writers.
        /// </summary>
        private static void BB(NTD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(NTD)) ThrowUnexpectedSubtype(typeof(NTD), ((object)value).GetType());
            LTD fieldValue = (LTD)value.EB;
            if (fieldValue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, writer);
                BB(fieldValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

            // An NB of 0 is omitted. When reading, an absent field 2 means NB is never assigned,
            // so it keeps whatever the new NTD, or the object being merged into, already holds.
            int fieldValue1 = (int)value.NB;
            if (fieldValue1 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Varint, writer);
                // WriteInt32 writes a plain varint. Negative values are sign-extended and take ten
                // bytes on the wire, while small positive values take one.
                ProtoBuf.ProtoWriter.WriteInt32((int)fieldValue1, writer);
            }

        }

        /// <summary>
        /// Reads an NTD, merging field 1 into the existing EB child and overwriting NB with each
        /// field-2 value seen.
        /// </summary>
        private static NTD CB(NTD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NTD(), reader);
                            var oldValue6 = (LTD)value.EB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue11 = (LTD)CB(oldValue6, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue11 != null) (value).EB = newValue11;
                            break;
                        }

                    case 2:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NTD(), reader);
                            // If field 2 appears more than once, each occurrence overwrites NB, so
                            // the last one wins, as protobuf expects for scalar fields.
                            var newValue12 = (int)reader.ReadInt32();
                            (value).NB = newValue12;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NTD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new NTD(), reader);
            return value;
        }

        /// <summary>
        /// Writes a DTD holding one optional nested WSD in field 1. A null MB produces an empty
        /// message.
        /// </summary>
        private static void BB(DTD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(DTD)) ThrowUnexpectedSubtype(typeof(DTD), ((object)value).GetType());
            WSD fieldValue = (WSD)value.MB;
            if (fieldValue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, writer);
                BB(fieldValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

        }

        /// <summary>
        /// Reads a DTD whose only handled field is 1, which is merged into the existing MB; all
        /// other tags are skipped. An input with no fields still yields a new DTD rather than null.
        /// </summary>
        private static DTD CB(DTD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new DTD(), reader);
                            var oldValue7 = (WSD)value.MB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue13 = (WSD)CB(oldValue7, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue13 != null) (value).MB = newValue13;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new DTD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new DTD(), reader);
            return value;
        }

        /// <summary>
        /// Writes a ZSD as one optional nested MSD in field 1, using the same length-prefixed
        /// pattern as DTD.
        /// </summary>
        private static void BB(ZSD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(ZSD)) ThrowUnexpectedSubtype(typeof(ZSD), ((object)value).GetType());
            MSD fieldValue = (MSD)value.MB;
            if (fieldValue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, writer);
                BB(fieldValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

        }

        /// <summary>
        /// Reads a ZSD, merging field 1 into the current MB, so repeated field-1 records combine
        /// into one MSD.
        /// </summary>
        private static ZSD CB(ZSD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ZSD(), reader);
                            var oldValue8 = (MSD)value.MB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue14 = (MSD)CB(oldValue8, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue14 != null) (value).MB = newValue14;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ZSD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ZSD(), reader);
            return value;
        }

        /// <summary>
        /// Writes an ATD as one optional nested TSD in field 1, omitted when MB is null.
        /// </summary>
        private static void BB(ATD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(ATD)) ThrowUnexpectedSubtype(typeof(ATD), ((object)value).GetType());
            TSD fieldValue = (TSD)value.MB;
            if (fieldValue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, writer);
                BB(fieldValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

        }

        /// <summary>
        /// Reads an ATD. Field 1 is merged into the existing MB, and any other tag is skipped.
        /// </summary>
        private static ATD CB(ATD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ATD(), reader);
                            var oldValue9 = (TSD)value.MB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue15 = (TSD)CB(oldValue9, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue15 != null) (value).MB = newValue15;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ATD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ATD(), reader);
            return value;
        }

        /// <summary>
        /// Writes a BTD as one optional nested USD in field 1, omitted when MB is null.
        /// </summary>
        private static void BB(BTD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(BTD)) ThrowUnexpectedSubtype(typeof(BTD), ((object)value).GetType());
            USD fieldValue = (USD)value.MB;
            if (fieldValue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, writer);
                BB(fieldValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

        }

        /// <summary>
        /// Reads a BTD, merging field 1 into the existing MB and skipping any other tag.
        /// </summary>
        private static BTD CB(BTD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new BTD(), reader);
                            var oldValue10 = (USD)value.MB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue16 = (USD)CB(oldValue10, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue16 != null) (value).MB = newValue16;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new BTD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new BTD(), reader);
            return value;
        }

        /// <summary>
        /// Writes a CTD as one optional nested VSD in field 1, omitted when MB is null.
        /// </summary>
        private static void BB(CTD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(CTD)) ThrowUnexpectedSubtype(typeof(CTD), ((object)value).GetType());
            VSD fieldValue = (VSD)value.MB;
            if (fieldValue != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue, writer);
                BB(fieldValue, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

        }

        /// <summary>
        /// Reads a CTD, merging field 1 into the existing MB. An input with no fields returns a new
        /// CTD.
        /// </summary>
        private static CTD CB(CTD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new CTD(), reader);
                            var oldValue11 = (VSD)value.MB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue17 = (VSD)CB(oldValue11, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue17 != null) (value).MB = newValue17;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new CTD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new CTD(), reader);
            return value;
        }

        /// <summary>
        /// Writes an ISD as six scalar fields in tag order: 1, 2, 4 and 5 are varint ints, 3 is a
        /// string, and 6 is a 32-bit float. Each is omitted when it holds 0, null or 0F, so on
        /// reading that member keeps its prior value.
        /// </summary>
        private static void BB(ISD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(ISD)) ThrowUnexpectedSubtype(typeof(ISD), ((object)value).GetType());
            int fieldValue = (int)value.AB;
            if (fieldValue != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Varint, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)fieldValue, writer);
            }

            int fieldValue1 = (int)value.BB;
            if (fieldValue1 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Varint, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)fieldValue1, writer);
            }

            // Only null is skipped. An empty string is still written as a zero-length record, so
            // field 3 is present on the wire and CB is assigned when read back.
            string fieldValue2 = (string)value.CB;
            if (fieldValue2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string)fieldValue2, writer);
            }

            int fieldValue3 = (int)value.DB;
            if (fieldValue3 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Varint, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)fieldValue3, writer);
            }

            int fieldValue4 = (int)value.EB;
            if (fieldValue4 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Varint, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)fieldValue4, writer);
            }

            float fieldValue5 = (float)value.FB;
            // This comparison treats -0F as equal to 0F, so negative zero is also omitted and
            // comes back as whatever FB already holds. NaN compares unequal to 0F and is written.
            if (fieldValue5 != 0F)
            {
                // Fixed32 stores the float as four little-endian bytes, whatever its value.
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle((float)fieldValue5, writer);
            }

        }

        /// <summary>
        /// Reads an ISD field by field. Each scalar overwrites the current member, so a duplicated
        /// tag leaves the last value, and a tag that is absent leaves the member as it was on the
        /// object being filled.
        /// </summary>
        private static ISD CB(ISD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ISD(), reader);
                            var newValue18 = (int)reader.ReadInt32();
                            (value).AB = newValue18;
                            break;
                        }

                    case 2:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ISD(), reader);
                            var newValue19 = (int)reader.ReadInt32();
                            (value).BB = newValue19;
                            break;
                        }

                    case 3:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ISD(), reader);
                            // The null guard keeps the existing CB whenever ReadString yields
                            // null.
                            var newValue20 = (string)reader.ReadString();
                            if (newValue20 != null) (value).CB = newValue20;
                            break;
                        }

                    case 4:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ISD(), reader);
                            var newValue21 = (int)reader.ReadInt32();
                            (value).DB = newValue21;
                            break;
                        }

                    case 5:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ISD(), reader);
                            var newValue22 = (int)reader.ReadInt32();
                            (value).EB = newValue22;
                            break;
                        }

                    case 6:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ISD(), reader);
                            // Field 6 is read with ReadSingle to match the Fixed32 float that the
                            // writer emits for FB.
                            var newValue23 = (float)reader.ReadSingle();
                            (value).FB = newValue23;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ISD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ISD(), reader);
            return value;
        }

        /// <summary>
        /// Writes an ETD: fields 1 and 2 are varint ints omitted at zero, and fields 3 through 6
        /// are strings omitted only when null.
        /// </summary>
        private static void BB(ETD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(ETD)) ThrowUnexpectedSubtype(typeof(ETD), ((object)value).GetType());
            int fieldValue = (int)value.AB;
            if (fieldValue != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Varint, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)fieldValue, writer);
            }

            int fieldValue1 = (int)value.BB;
            if (fieldValue1 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Varint, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)fieldValue1, writer);
            }

            string fieldValue2 = (string)value.CB;
            if (fieldValue2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string)fieldValue2, writer);
            }

            string fieldValue3 = (string)value.DB;
            if (fieldValue3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string)fieldValue3, writer);
            }

            string fieldValue4 = (string)value.EB;
            if (fieldValue4 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string)fieldValue4, writer);
            }

            string fieldValue5 = (string)value.FB;
            if (fieldValue5 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString((string)fieldValue5, writer);
            }

        }

        /// <summary>
        /// Reads an ETD. Ints in fields 1 and 2 overwrite AB and BB, and strings in fields 3 to 6
        /// replace CB to FB only when ReadString gives a non-null result.
        /// </summary>
        private static ETD CB(ETD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ETD(), reader);
                            var newValue24 = (int)reader.ReadInt32();
                            (value).AB = newValue24;
                            break;
                        }

                    case 2:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ETD(), reader);
                            var newValue25 = (int)reader.ReadInt32();
                            (value).BB = newValue25;
                            break;
                        }

                    case 3:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ETD(), reader);
                            var newValue26 = (string)reader.ReadString();
                            if (newValue26 != null) (value).CB = newValue26;
                            break;
                        }

                    case 4:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ETD(), reader);
                            var newValue27 = (string)reader.ReadString();
                            if (newValue27 != null) (value).DB = newValue27;
                            break;
                        }

                    case 5:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ETD(), reader);
                            var newValue28 = (string)reader.ReadString();
                            if (newValue28 != null) (value).EB = newValue28;
                            break;
                        }

                    case 6:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ETD(), reader);
                            var newValue29 = (string)reader.ReadString();
                            if (newValue29 != null) (value).FB = newValue29;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ETD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new ETD(), reader);
            return value;
        }

        /// <summary>
        /// Writes an FTD: the int array CB as repeated field 2 and the nested GTD BB as field 3.
        /// Nothing is written under field 1.
        /// </summary>
        private static void BB(FTD value, ProtoBuf.ProtoWriter writer)
        {
            if ((object)(((object)value).GetType()) != typeof(FTD)) ThrowUnexpectedSubtype(typeof(FTD), ((object)value).GetType());
            // A null array and an empty array both produce no bytes, so a reader cannot tell them
            // apart, and CB stays as it was on the object being filled.
            int[] fieldValue = (int[])value.CB;
            if (fieldValue != null)
            {
                foreach(var arrayItem in fieldValue)
                {
                    // Each element, zeros included, gets its own field-2 header and varint (the
                    // unpacked form). The reader below also accepts the packed form, so either
                    // encoding of this field reads back the same.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Varint, writer);
                    ProtoBuf.ProtoWriter.WriteInt32((int)arrayItem, writer);
                }
            }

            GTD fieldValue1 = (GTD)value.BB;
            if (fieldValue1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem(fieldValue1, writer);
                BB(fieldValue1, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
            }

        }

        /// <summary>
        /// Reads an FTD. Field-2 entries are appended to CB, field 3 is merged into the existing
        /// BB, and field 1 or any other tag is skipped.
        /// </summary>
        private static FTD CB(FTD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 2:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new FTD(), reader);
                            int[] oldValue12 = (int[])value.CB, newValue30;
                            List<int> list7 = new List<int>();
                            // A field-2 record with the length-delimited wire type is the packed
                            // form: one length-prefixed block of consecutive varints. HasSubValue
                            // keeps the loop going while bytes remain inside that block, and
                            // EndSubItem then leaves the reader just past it.
                            if (reader.WireType == ProtoBuf.WireType.String)
                            {
                                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Varint, reader))
                                {
                                    list7.Add(reader.ReadInt32());
                                }

                                ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            }
                            else
                            {
                                // Otherwise the record is a single varint, and TryReadFieldHeader
                                // pulls in the following field-2 varints of the same run.
                                var tag = reader.FieldNumber;
                                do
                                {
                                    list7.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(tag));
                            }

                            // As with PB in NSD, the run is appended. If CB holds [7, 8] and the
                            // input carries 9, 10 and 11, the result is [7, 8, 9, 10, 11]. Values
                            // split across several runs, including a mix of packed and unpacked
                            // records, are joined in the order they were read.
                            var lenOld = oldValue12 == null ? 0 : oldValue12.Length;
                            int i = lenOld;
                            newValue30 = new int[lenOld + list7.Count];
                            if (lenOld != 0) oldValue12.CopyTo(newValue30, 0);
                            list7.CopyTo(newValue30, i);
                            newValue30 = (int[])newValue30;
                            if (newValue30 != null) (value).CB = newValue30;
                            break;
                        }

                    case 3:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new FTD(), reader);
                            var oldValue13 = (GTD)value.BB;
                            ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var newValue31 = (GTD)CB(oldValue13, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            if (newValue31 != null) (value).BB = newValue31;
                            break;
                        }

                    default:
                        {
                            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new FTD(), reader);
                            reader.SkipField();
                            break;
                        }

                }

            }

            // This ensures a non-null FTD is returned even when the input had no fields at all.
            if (value == null) ProtoBuf.ProtoReader.NoteObject(value = new FTD(), reader);
            return value;
        }

    }

}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
