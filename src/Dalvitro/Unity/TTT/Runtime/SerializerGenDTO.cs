/*
 * Reads and writes a fixed set of message types in the protocol buffer wire format, as a
 * protobuf-net TypeModel subclass with typed methods for each message. The base model asks
 * GetKeyImpl for a type's integer key. It then calls the key-based Serialize or Deserialize
 * override, which casts the object and forwards it to the typed static overload for that key. Each
 * typed writer emits only non-default fields, tagged with field number and wire type, and brackets
 * nested messages with sub-item tokens. Each typed reader loops over field headers, fills or
 * creates the instance, and skips unknown fields. The keys from GetKeyImpl must match the case
 * numbers in both switch statements, or objects reach the wrong overload.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class SerializerGenDTO: ProtoBuf.Meta.TypeModel
    {

        /// <summary>
        /// Builds or fills a GUD from the current message, reading fields 1 to 3 as 32-bit integers
        /// and field 4 as a boolean. When value is passed in, decoded fields overwrite that
        /// instance and fields absent from the stream keep their old values. When value is null, a
        /// new GUD is made.
        /// </summary>
        private static GUD Deserialize(GUD value, ProtoBuf.ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop; each pass handles exactly one field.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                // The instance is created lazily on the first field. NoteObject registers it with
                // the reader right after creation, before any of its fields are assigned.
                if (value == null)
                {
                    value = new GUD();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                switch (field)
                {
                case 1:
                    {
                        value.AB = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        value.BB = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        // Field 3 of GUD is a plain integer, unlike field 3 of YTD, which is a
                        // nested message; field numbers only have meaning within one type.
                        value.CB = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        value.DB = source.ReadBoolean();
                        break;
                    }
                default:
                    {
                        // An unknown field number is skipped together with its payload, so data
                        // carrying extra fields still reads and the known fields are kept.
                        source.SkipField();
                        break;
                    }
                }
            }
            // An empty message never enters the loop, e.g. a zero-length sub-item makes
            // ReadFieldHeader return 0 at once. This block still creates a default GUD, so the
            // method never returns null.
            if (value == null)
            {
                value = new GUD();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes a YTD as fields 1 to 4: two integers as varints and two ZTD values as nested
        /// length-delimited messages. The value must not be null, since GetType is called on it
        /// first.
        /// </summary>
        private static void Serialize(YTD value, ProtoBuf.ProtoWriter dest)
        {
            // Only the exact YTD type is accepted; an instance of a subclass is passed to
            // ThrowUnexpectedSubtype instead of being written.
            if (value.GetType() != typeof(YTD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(YTD), value.GetType());
            }
            int first = value.AB;
            // Zero is the default and is not written, so a reader sees no field 1 and leaves AB at
            // whatever it held. For AB = 5 the output is tag byte 8, which is field 1 shifted left
            // three bits with wire type 0, followed by the varint byte 5.
            if (first != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(first, dest);
            }
            int second = value.BB;
            if (second != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(second, dest);
            }
            // One token variable serves both nested fields, because each sub-item is ended before
            // the next one starts.
            ProtoBuf.SubItemToken token;
            ZTD third = value.CB;
            if (third != null)
            {
                // Wire type String is the length-delimited type, giving tag byte 26 for field 3.
                // StartSubItem and EndSubItem bracket the nested write so the ZTD bytes are
                // preceded by their length. The two calls must pair up around exactly one nested
                // Serialize.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(third, dest);
                SerializerGenDTO.Serialize(third, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            ZTD fourth = value.DB;
            // A null DB writes nothing, so a reader leaves its own DB as it was.
            if (fourth != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                token = ProtoBuf.ProtoWriter.StartSubItem(fourth, dest);
                SerializerGenDTO.Serialize(fourth, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        /// <summary>
        /// Reads a YTD, merging into value when one is given. For fields 3 and 4 the current CB or
        /// DB is passed down to the ZTD reader as the object to fill, and the result is stored
        /// back.
        /// </summary>
        private static YTD Deserialize(YTD value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (value == null)
                {
                    value = new YTD();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // token and item are shared by cases 3 and 4; each case sets both before using
                // them.
                ProtoBuf.SubItemToken token;
                ZTD item;
                switch (field)
                {
                case 1:
                    {
                        // Fields may arrive in any order and may repeat; a repeated field 1 just
                        // overwrites AB with the later value.
                        value.AB = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        value.BB = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested ReadFieldHeader loop therefore stops at the end of the
                        // sub-item instead of running into the outer fields. EndSubItem must
                        // follow to restore the outer limit.
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        item = SerializerGenDTO.Deserialize(value.CB, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // A null result leaves the current CB in place rather than clearing it.
                        if (item != null)
                        {
                            value.CB = item;
                        }
                        break;
                    }
                case 4:
                    {
                        token = ProtoBuf.ProtoReader.StartSubItem(source);
                        item = SerializerGenDTO.Deserialize(value.DB, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        if (item != null)
                        {
                            value.DB = item;
                        }
                        break;
                    }
                default:
                    {
                        source.SkipField();
                        break;
                    }
                }
            }
            // As in the GUD reader, a message with no fields still yields a new default YTD, never
            // null.
            if (value == null)
            {
                value = new YTD();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Writes the three floats of a HUD as fields 1 to 3, each as four fixed bytes. The value
        /// must not be null and must be exactly a HUD.
        /// </summary>
        private static void Serialize(HUD value, ProtoBuf.ProtoWriter dest)
        {
            if (value.GetType() != typeof(HUD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(HUD), value.GetType());
            }
            float first = value.AB;
            // Wire type Fixed32 gives tag byte 13 for field 1, followed by the four little-endian
            // bytes of the float. The test against 0f also skips negative zero, because -0f equals
            // 0f, while NaN compares unequal to zero and is written.
            if (first != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(first, dest);
            }
            float second = value.BB;
            if (second != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(second, dest);
            }
            float third = value.CB;
            if (third != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(third, dest);
            }
        }
        /// <summary>
        /// Reads HUD fields 1 to 3 as floats with ReadSingle. It follows the same rules as the GUD
        /// reader: the object is created on the first field, unknown fields are skipped, and the
        /// result is never null.
        /// </summary>
        private static HUD Deserialize(HUD value, ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                if (value == null)
                {
                    value = new HUD();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                switch (field)
                {
                case 1:
                    {
                        value.AB = source.ReadSingle();
                        break;
                    }
                case 2:
                    {
                        value.BB = source.ReadSingle();
                        break;
                    }
                case 3:
                    {
                        value.CB = source.ReadSingle();
                        break;
                    }
                default:
                    {
                        source.SkipField();
                        break;
                    }
                }
            }
            if (value == null)
            {
                value = new HUD();
                ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            return value;
        }
        /// <summary>
        /// Maps a runtime type to the key used by the two switch statements below, e.g. key 49
        /// selects the GUD cases in both. A type with no entry gives -1, meaning this model has no
        /// key for it. A type mapped to a number outside 0 to 51 would match no case in either
        /// switch.
        /// </summary>
        protected override int GetKeyImpl(System.Type type)
        {
            int num;
            if (SerializerGenDTO.AB.TryGetValue(type, out num))
            {
                return num;
            }
            return -1;
        }
        /// <summary>
        /// Sends an object to the typed writer for its key. The cast must match the key, or an
        /// InvalidCastException is thrown before anything is written. A key outside 0 to 51 matches
        /// no case, and the method returns without writing anything.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
        {
            switch (key)
            {
            case 0:
                {
                    SerializerGenDTO.Serialize((YSD)value, dest);
                    return;
                }
            case 1:
                {
                    SerializerGenDTO.Serialize((XSD)value, dest);
                    return;
                }
            case 2:
                {
                    SerializerGenDTO.Serialize((SSD)value, dest);
                    return;
                }
            case 3:
                {
                    SerializerGenDTO.Serialize((LSD)value, dest);
                    return;
                }
            case 4:
                {
                    SerializerGenDTO.Serialize((NSD)value, dest);
                    return;
                }
            case 5:
                {
                    SerializerGenDTO.Serialize((NTD)value, dest);
                    return;
                }
            case 6:
                {
                    SerializerGenDTO.Serialize((DTD)value, dest);
                    return;
                }
            case 7:
                {
                    SerializerGenDTO.Serialize((ZSD)value, dest);
                    return;
                }
            case 8:
                {
                    SerializerGenDTO.Serialize((ATD)value, dest);
                    return;
                }
            case 9:
                {
                    SerializerGenDTO.Serialize((BTD)value, dest);
                    return;
                }
            case 10:
                {
                    SerializerGenDTO.Serialize((CTD)value, dest);
                    return;
                }
            case 11:
                {
                    SerializerGenDTO.Serialize((KSD)value, dest);
                    return;
                }
            case 12:
                {
                    SerializerGenDTO.Serialize((ISD)value, dest);
                    return;
                }
            case 13:
                {
                    SerializerGenDTO.Serialize((ETD)value, dest);
                    return;
                }
            case 14:
                {
                    SerializerGenDTO.Serialize((FTD)value, dest);
                    return;
                }
            case 15:
                {
                    SerializerGenDTO.Serialize((GTD)value, dest);
                    return;
                }
            case 16:
                {
                    SerializerGenDTO.Serialize((HTD)value, dest);
                    return;
                }
            case 17:
                {
                    SerializerGenDTO.Serialize((JSD)value, dest);
                    return;
                }
            case 18:
                {
                    SerializerGenDTO.Serialize((MSD)value, dest);
                    return;
                }
            case 19:
                {
                    SerializerGenDTO.Serialize((OSD)value, dest);
                    return;
                }
            case 20:
                {
                    SerializerGenDTO.Serialize((PSD)value, dest);
                    return;
                }
            case 21:
                {
                    SerializerGenDTO.Serialize((QSD)value, dest);
                    return;
                }
            case 22:
                {
                    SerializerGenDTO.Serialize((RSD)value, dest);
                    return;
                }
            case 23:
                {
                    SerializerGenDTO.Serialize((TSD)value, dest);
                    return;
                }
            case 24:
                {
                    SerializerGenDTO.Serialize((JTD)value, dest);
                    return;
                }
            case 25:
                {
                    SerializerGenDTO.Serialize((KTD)value, dest);
                    return;
                }
            case 26:
                {
                    SerializerGenDTO.Serialize((LTD)value, dest);
                    return;
                }
            case 27:
                {
                    SerializerGenDTO.Serialize((AUD)value, dest);
                    return;
                }
            case 28:
                {
                    SerializerGenDTO.Serialize((ZTD)value, dest);
                    return;
                }
            case 29:
                {
                    SerializerGenDTO.Serialize((BUD)value, dest);
                    return;
                }
            case 30:
                {
                    SerializerGenDTO.Serialize((CUD)value, dest);
                    return;
                }
            case 31:
                {
                    SerializerGenDTO.Serialize((USD)value, dest);
                    return;
                }
            case 32:
                {
                    SerializerGenDTO.Serialize((TTD)value, dest);
                    return;
                }
            case 33:
                {
                    SerializerGenDTO.Serialize((DUD)value, dest);
                    return;
                }
            case 34:
                {
                    SerializerGenDTO.Serialize((ITD)value, dest);
                    return;
                }
            case 35:
                {
                    SerializerGenDTO.Serialize((VSD)value, dest);
                    return;
                }
            case 36:
                {
                    SerializerGenDTO.Serialize((MTD)value, dest);
                    return;
                }
            case 37:
                {
                    SerializerGenDTO.Serialize((WSD)value, dest);
                    return;
                }
            case 38:
                {
                    SerializerGenDTO.Serialize((OTD)value, dest);
                    return;
                }
            case 39:
                {
                    SerializerGenDTO.Serialize((PTD)value, dest);
                    return;
                }
            case 40:
                {
                    SerializerGenDTO.Serialize((QTD)value, dest);
                    return;
                }
            case 41:
                {
                    SerializerGenDTO.Serialize((RTD)value, dest);
                    return;
                }
            case 42:
                {
                    SerializerGenDTO.Serialize((STD)value, dest);
                    return;
                }
            case 43:
                {
                    SerializerGenDTO.Serialize((UTD)value, dest);
                    return;
                }
            case 44:
                {
                    SerializerGenDTO.Serialize((VTD)value, dest);
                    return;
                }
            case 45:
                {
                    SerializerGenDTO.Serialize((WTD)value, dest);
                    return;
                }
            case 46:
                {
                    SerializerGenDTO.Serialize((XTD)value, dest);
                    return;
                }
            case 47:
                {
                    SerializerGenDTO.Serialize((FUD)value, dest);
                    return;
                }
            case 48:
                {
                    SerializerGenDTO.Serialize((EUD)value, dest);
                    return;
                }
            case 49:
                {
                    SerializerGenDTO.Serialize((GUD)value, dest);
                    return;
                }
            case 50:
                {
                    // Key 50 must be the number GetKeyImpl returns for YTD, and the same pairing
                    // must hold for every case here and in Deserialize.
                    SerializerGenDTO.Serialize((YTD)value, dest);
                    return;
                }
            case 51:
                {
                    SerializerGenDTO.Serialize((HUD)value, dest);
                    return;
                }
            }
        }
        /// <summary>
        /// Sends a read to the typed reader for the key and returns the filled or newly created
        /// instance. A null value casts to null, so the reader starts with no existing object. A
        /// non-null value of another type throws InvalidCastException. An unknown key returns null
        /// without reading.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
        {
            switch (key)
            {
            // The static type of each local picks the reader overload, so the cast in a case is
            // what binds that key to its type.
            case 0:
                {
                    YSD object0 = (YSD) value;
                    return SerializerGenDTO.Deserialize(object0, source);
                }
            case 1:
                {
                    XSD object1 = (XSD) value;
                    return SerializerGenDTO.Deserialize(object1, source);
                }
            case 2:
                {
                    SSD object2 = (SSD) value;
                    return SerializerGenDTO.Deserialize(object2, source);
                }
            case 3:
                {
                    LSD object3 = (LSD) value;
                    return SerializerGenDTO.Deserialize(object3, source);
                }
            case 4:
                {
                    NSD object4 = (NSD) value;
                    return SerializerGenDTO.Deserialize(object4, source);
                }
            case 5:
                {
                    NTD object5 = (NTD) value;
                    return SerializerGenDTO.Deserialize(object5, source);
                }
            case 6:
                {
                    DTD object6 = (DTD) value;
                    return SerializerGenDTO.Deserialize(object6, source);
                }
            case 7:
                {
                    ZSD object7 = (ZSD) value;
                    return SerializerGenDTO.Deserialize(object7, source);
                }
            case 8:
                {
                    ATD object8 = (ATD) value;
                    return SerializerGenDTO.Deserialize(object8, source);
                }
            case 9:
                {
                    BTD object9 = (BTD) value;
                    return SerializerGenDTO.Deserialize(object9, source);
                }
            case 10:
                {
                    CTD object10 = (CTD) value;
                    return SerializerGenDTO.Deserialize(object10, source);
                }
            case 11:
                {
                    KSD object11 = (KSD) value;
                    return SerializerGenDTO.Deserialize(object11, source);
                }
            case 12:
                {
                    ISD object12 = (ISD) value;
                    return SerializerGenDTO.Deserialize(object12, source);
                }
            case 13:
                {
                    ETD object13 = (ETD) value;
                    return SerializerGenDTO.Deserialize(object13, source);
                }
            case 14:
                {
                    FTD object14 = (FTD) value;
                    return SerializerGenDTO.Deserialize(object14, source);
                }
            case 15:
                {
                    GTD object15 = (GTD) value;
                    return SerializerGenDTO.Deserialize(object15, source);
                }
            case 16:
                {
                    HTD object16 = (HTD) value;
                    return SerializerGenDTO.Deserialize(object16, source);
                }
            case 17:
                {
                    JSD object17 = (JSD) value;
                    return SerializerGenDTO.Deserialize(object17, source);
                }
            case 18:
                {
                    MSD object18 = (MSD) value;
                    return SerializerGenDTO.Deserialize(object18, source);
                }
            case 19:
                {
                    OSD object19 = (OSD) value;
                    return SerializerGenDTO.Deserialize(object19, source);
                }
            case 20:
                {
                    PSD object20 = (PSD) value;
                    return SerializerGenDTO.Deserialize(object20, source);
                }
            case 21:
                {
                    QSD object21 = (QSD) value;
                    return SerializerGenDTO.Deserialize(object21, source);
                }
            case 22:
                {
                    RSD object22 = (RSD) value;
                    return SerializerGenDTO.Deserialize(object22, source);
                }
            case 23:
                {
                    TSD object23 = (TSD) value;
                    return SerializerGenDTO.Deserialize(object23, source);
                }
            case 24:
                {
                    JTD object24 = (JTD) value;
                    return SerializerGenDTO.Deserialize(object24, source);
                }
            case 25:
                {
                    KTD object25 = (KTD) value;
                    return SerializerGenDTO.Deserialize(object25, source);
                }
            case 26:
                {
                    LTD object26 = (LTD) value;
                    return SerializerGenDTO.Deserialize(object26, source);
                }
            case 27:
                {
                    AUD object27 = (AUD) value;
                    return SerializerGenDTO.Deserialize(object27, source);
                }
            case 28:
                {
                    ZTD object28 = (ZTD) value;
                    return SerializerGenDTO.Deserialize(object28, source);
                }
            case 29:
                {
                    BUD object29 = (BUD) value;
                    return SerializerGenDTO.Deserialize(object29, source);
                }
            case 30:
                {
                    CUD object30 = (CUD) value;
                    return SerializerGenDTO.Deserialize(object30, source);
                }
            case 31:
                {
                    USD object31 = (USD) value;
                    return SerializerGenDTO.Deserialize(object31, source);
                }
            case 32:
                {
                    TTD object32 = (TTD) value;
                    return SerializerGenDTO.Deserialize(object32, source);
                }
            case 33:
                {
                    DUD object33 = (DUD) value;
                    return SerializerGenDTO.Deserialize(object33, source);
                }
            case 34:
                {
                    ITD object34 = (ITD) value;
                    return SerializerGenDTO.Deserialize(object34, source);
                }
            case 35:
                {
                    VSD object35 = (VSD) value;
                    return SerializerGenDTO.Deserialize(object35, source);
                }
            case 36:
                {
                    MTD object36 = (MTD) value;
                    return SerializerGenDTO.Deserialize(object36, source);
                }
            case 37:
                {
                    WSD object37 = (WSD) value;
                    return SerializerGenDTO.Deserialize(object37, source);
                }
            case 38:
                {
                    OTD object38 = (OTD) value;
                    return SerializerGenDTO.Deserialize(object38, source);
                }
            case 39:
                {
                    PTD object39 = (PTD) value;
                    return SerializerGenDTO.Deserialize(object39, source);
                }
            case 40:
                {
                    QTD object40 = (QTD) value;
                    return SerializerGenDTO.Deserialize(object40, source);
                }
            case 41:
                {
                    RTD object41 = (RTD) value;
                    return SerializerGenDTO.Deserialize(object41, source);
                }
            case 42:
                {
                    STD object42 = (STD) value;
                    return SerializerGenDTO.Deserialize(object42, source);
                }
            case 43:
                {
                    UTD object43 = (UTD) value;
                    return SerializerGenDTO.Deserialize(object43, source);
                }
            case 44:
                {
                    VTD object44 = (VTD) value;
                    return SerializerGenDTO.Deserialize(object44, source);
                }
            case 45:
                {
                    WTD object45 = (WTD) value;
                    return SerializerGenDTO.Deserialize(object45, source);
                }
            case 46:
                {
                    XTD object46 = (XTD) value;
                    return SerializerGenDTO.Deserialize(object46, source);
                }
            case 47:
                {
                    FUD object47 = (FUD) value;
                    return SerializerGenDTO.Deserialize(object47, source);
                }
            case 48:
                {
                    EUD object48 = (EUD) value;
                    return SerializerGenDTO.Deserialize(object48, source);
                }
            case 49:
                {
                    GUD object49 = (GUD) value;
                    return SerializerGenDTO.Deserialize(object49, source);
                }
            case 50:
                {
                    // For fields 3 and 4 the YTD read calls the ZTD reader, so a key-50 read can
                    // span nested sub-items.
                    YTD object50 = (YTD) value;
                    return SerializerGenDTO.Deserialize(object50, source);
                }
            case 51:
                {
                    HUD object51 = (HUD) value;
                    return SerializerGenDTO.Deserialize(object51, source);
                }
            }
            // Reached only when no case matches, i.e. for a key outside 0 to 51; nothing has been
            // read from source at this point.
            return null;
        }
    }
}
