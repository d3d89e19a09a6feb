/*
 * Serializes and deserializes the OXD family of types with protobuf-net's ProtoWriter and
 * ProtoReader, one overloaded BB (write) and CB (read) pair per type. Writing goes from the most
 * general type inward. BB(OXD) writes the concrete subtype as a nested field numbered 101 and up.
 * It then writes its own fields 1 to 3, and each nested object goes through the BB overload for
 * its own type. Reading mirrors this: each CB loops over field headers, creates its object only
 * when the first field arrives and, when a subtype field appears, switches to that subtype through
 * ProtoReader.Merge. AB is a static type-to-int table filled once, before the class is first used.
 */
using System;
using System.Collections.Generic;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class FTE : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Filled only by the static constructor and never changed afterwards. Each key is a type
        /// and each value an int.
        /// </summary>
        private static readonly Dictionary<Type, int> AB;

        /// <summary>
        /// Holds no per-instance state; all serializer logic in this part of the class is static.
        /// </summary>
        public FTE()
        {
        }

        /// <summary>
        /// Runs once before the first use of FTE. Dictionary.Add throws on a repeated key, so
        /// listing a type twice would make the type initializer fail and leave FTE unusable.
        /// </summary>
        static FTE()
        {
            // The capacity of 58 equals the number of Add calls below, so the table never has to
            // grow.
            AB = new Dictionary<Type, int>(58);

            // The first fifteen types all map to the same value, 14. Every type after them gets
            // its own value, rising by one from 15 to 57.
            AB.Add(typeof(DYD), 14);
            AB.Add(typeof(CYD), 14);
            AB.Add(typeof(PXD), 14);
            AB.Add(typeof(RXD), 14);
            AB.Add(typeof(VYD), 14);
            AB.Add(typeof(WXD), 14);
            AB.Add(typeof(LYD), 14);
            AB.Add(typeof(IYD), 14);
            AB.Add(typeof(HYD), 14);
            AB.Add(typeof(EYD), 14);
            AB.Add(typeof(GYD), 14);
            AB.Add(typeof(JYD), 14);
            AB.Add(typeof(KYD), 14);
            AB.Add(typeof(FYD), 14);
            AB.Add(typeof(OXD), 14);
            // From here on, each value is one more than the previous one. Inserting a type in the
            // middle means renumbering everything after it.
            AB.Add(typeof(KXD), 15);
            AB.Add(typeof(MYD), 16);
            AB.Add(typeof(NYD), 17);
            AB.Add(typeof(OYD), 18);
            AB.Add(typeof(LXD), 19);
            AB.Add(typeof(MXD), 20);
            AB.Add(typeof(ZXD), 21);
            AB.Add(typeof(PYD), 22);
            AB.Add(typeof(NXD), 23);
            AB.Add(typeof(QXD), 24);
            AB.Add(typeof(SXD), 25);
            AB.Add(typeof(TXD), 26);
            AB.Add(typeof(UXD), 27);
            AB.Add(typeof(VXD), 28);
            AB.Add(typeof(XXD), 29);
            AB.Add(typeof(RYD), 30);
            AB.Add(typeof(SYD), 31);
            AB.Add(typeof(TYD), 32);
            AB.Add(typeof(IZD), 33);
            AB.Add(typeof(HZD), 34);
            AB.Add(typeof(JZD), 35);
            AB.Add(typeof(KZD), 36);
            AB.Add(typeof(YXD), 37);
            AB.Add(typeof(BZD), 38);
            AB.Add(typeof(LZD), 39);
            AB.Add(typeof(QYD), 40);
            AB.Add(typeof(AYD), 41);
            AB.Add(typeof(UYD), 42);
            AB.Add(typeof(BYD), 43);
            AB.Add(typeof(WYD), 44);
            AB.Add(typeof(XYD), 45);
            AB.Add(typeof(YYD), 46);
            AB.Add(typeof(ZYD), 47);
            AB.Add(typeof(AZD), 48);
            AB.Add(typeof(CZD), 49);
            AB.Add(typeof(DZD), 50);
            AB.Add(typeof(EZD), 51);
            AB.Add(typeof(FZD), 52);
            AB.Add(typeof(NZD), 53);
            AB.Add(typeof(MZD), 54);
            AB.Add(typeof(OZD), 55);
            AB.Add(typeof(GZD), 56);
            AB.Add(typeof(PZD), 57);
        }

        /// <summary>
        /// Writes only the fields declared on DYD itself. The caller, BB(CYD), has already opened
        /// the sub-message for field 101 around this call, and CYD's own fields are written by
        /// BB(CYD) after it returns.
        /// </summary>
        private static void BB(DYD value, ProtoBuf.ProtoWriter writer)
        {
            // Only an exact DYD is accepted. A type derived from DYD has no field number in this
            // model, so it throws instead of being written with fields missing.
            if (value.GetType() != typeof(DYD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DYD), value.GetType());
            }

            KXD tempKXD = value.MB;
            // A null MB writes nothing, not even a header. After a round trip, MB stays at
            // whatever a new DYD starts with.
            if (tempKXD == null) return;

            // Field 1 is length-prefixed (WireType.String) because it holds a nested message, not
            // a text value.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // The KXD instance is passed to StartSubItem so the writer knows which object is being
            // nested. The matching EndSubItem must run with the same token to close the
            // length-prefixed block.
            ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoWriter.StartSubItem(tempKXD, writer);
            BB(tempKXD, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token8, writer);
        }

        /// <summary>
        /// Reads DYD's own fields from the sub-message that CB(CYD) opened for field 101. The
        /// caller passes either null or an existing DYD to fill in, and always gets a non-null DYD
        /// back.
        /// </summary>
        private static DYD CB(DYD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the current sub-message, which ends the
            // loop.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Unknown field numbers are skipped rather than rejected. The DYD is still created
                // first, so the object exists even when every field is unknown.
                if (num != 1)
                {
                    // Objects are created lazily and registered with the reader through NoteObject
                    // as soon as they exist. This keeps the reader's object bookkeeping in step
                    // with what is returned.
                    if (value == null) { DYD tempDYD2 = new DYD(); ProtoBuf.ProtoReader.NoteObject(tempDYD2, reader); value = tempDYD2; }
                    reader.SkipField();
                    continue;
                }

                if (value == null) { DYD loc95A = new DYD(); ProtoBuf.ProtoReader.NoteObject(loc95A, reader); value = loc95A; }
                // The current MB is handed to CB(KXD) so the nested reader can fill the existing
                // object instead of always replacing it.
                KXD tempAB = value.MB;
                ProtoBuf.SubItemToken token162 = ProtoBuf.ProtoReader.StartSubItem(reader);
                KXD loc1B = CB(tempAB, reader);
                ProtoBuf.ProtoReader.EndSubItem(token162, reader);
                KXD loc1A = loc1B;
                // MB is overwritten only when the nested read produced an object, so a null result
                // never clears an existing value.
                if (loc1A != null) value.MB = loc1A;
            }

            // An empty sub-message, with no fields at all, still yields a new, registered DYD
            // rather than null.
            if (value == null) { DYD tempDYD3 = new DYD(); ProtoBuf.ProtoReader.NoteObject(tempDYD3, reader); value = tempDYD3; }
            return value;
        }

        /// <summary>
        /// Writes a CYD or any of its listed subtypes. The subtype envelope comes first, numbered
        /// 101 to 109, with the subtype's own fields nested inside it. CYD's fields 1 to 3 are
        /// written afterwards at this level. For example, a DYD with MB and JB set writes field 101
        /// containing field 1 (the KXD), then field 1 (the XYD).
        /// </summary>
        private static void BB(CYD value, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.SubItemToken subToken;

            DYD local8 = value as DYD;
            // The subtype checks run in a fixed order and the first `is` match wins. If one listed
            // type derived from another, the derived one would have to be tested first, or it
            // would be written under the wrong field number.
            if (value is DYD)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.String, writer);
                // The envelope passes null rather than the object, because the same object is
                // already being written by this call. Only a separate nested object is passed in.
                subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                BB(local8, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
            }
            else
            {
                EYD local8b = value as EYD;
                if (value is EYD)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(102, ProtoBuf.WireType.String, writer);
                    subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                    BB(local8b, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                }
                else
                {
                    GYD local8c = value as GYD;
                    if (value is GYD)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(103, ProtoBuf.WireType.String, writer);
                        subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                        BB(local8c, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                    }
                    else
                    {
                        IYD local8d = value as IYD;
                        if (value is IYD)
                        {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(104, ProtoBuf.WireType.String, writer);
                            subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                            BB(local8d, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                        }
                        else
                        {
                            JYD local8e = value as JYD;
                            if (value is JYD)
                            {
                                ProtoBuf.ProtoWriter.WriteFieldHeader(105, ProtoBuf.WireType.String, writer);
                                subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                                BB(local8e, writer);
                                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                            }
                            else
                            {
                                LYD local8f = value as LYD;
                                if (value is LYD)
                                {
                                    ProtoBuf.ProtoWriter.WriteFieldHeader(106, ProtoBuf.WireType.String, writer);
                                    subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                                    BB(local8f, writer);
                                    ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                                }
                                else
                                {
                                    KYD local90 = value as KYD;
                                    if (value is KYD)
                                    {
                                        ProtoBuf.ProtoWriter.WriteFieldHeader(107, ProtoBuf.WireType.String, writer);
                                        subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                                        BB(local90, writer);
                                        ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                                    }
                                    else
                                    {
                                        FYD local91 = value as FYD;
                                        if (value is FYD)
                                        {
                                            ProtoBuf.ProtoWriter.WriteFieldHeader(108, ProtoBuf.WireType.String, writer);
                                            subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                                            BB(local91, writer);
                                            ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                                        }
                                        else
                                        {
                                            HYD local92 = value as HYD;
                                            if (value is HYD)
                                            {
                                                ProtoBuf.ProtoWriter.WriteFieldHeader(109, ProtoBuf.WireType.String, writer);
                                                subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                                                BB(local92, writer);
                                                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                                            }
                                            else
                                            {
                                                // Reached when no listed subtype matched. A plain
                                                // CYD passes, and any other derived type throws
                                                // instead of losing its extra fields.
                                                if (value.GetType() != typeof(CYD))
                                                {
                                                    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CYD), value.GetType());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Base fields follow the subtype envelope in the stream, so a reader sees the subtype
            // number first and creates the right concrete type before the base fields arrive.
            XYD local5 = value.JB;
            if (local5 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                subToken = ProtoBuf.ProtoWriter.StartSubItem(local5, writer);
                BB(local5, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
            }

            WYD local6 = value.KB;
            if (local6 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                subToken = ProtoBuf.ProtoWriter.StartSubItem(local6, writer);
                BB(local6, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
            }

            // LB is written only when true. A false value produces no bytes and reads back as the
            // default of a newly created object.
            bool local2 = value.LB;
            if (local2)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(local2, writer);
            }
        }

        /// <summary>
        /// Reads a CYD or one of its subtypes. The returned object can be a different instance from
        /// the one passed in, whenever a subtype field forces a switch, so callers must use the
        /// return value.
        /// </summary>
        private static CYD CB(CYD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                ProtoBuf.SubItemToken token;

                if (num == 1)
                {
                    // Each base-field branch creates a plain CYD only if nothing exists yet. If a
                    // subtype field arrives later, that CYD is switched over in the 101 to 109
                    // branches below.
                    if (value == null) { CYD tempCYD = new CYD(); ProtoBuf.ProtoReader.NoteObject(tempCYD, reader); value = tempCYD; }
                    XYD local5 = value.JB;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passes the current JB so that CB(XYD) can fill the existing object in place.
                    // The result is stored only when non-null.
                    XYD local1 = CB(local5, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    XYD local1A = local1;
                    if (local1A != null) value.JB = local1A;
                    continue;
                }

                if (num == 2)
                {
                    if (value == null) { CYD tempCYD = new CYD(); ProtoBuf.ProtoReader.NoteObject(tempCYD, reader); value = tempCYD; }
                    WYD local6 = value.KB;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    WYD local2 = CB(local6, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    WYD local2A = local2;
                    if (local2A != null) value.KB = local2A;
                    continue;
                }

                if (num == 3)
                {
                    if (value == null) { CYD loc91A = new CYD(); ProtoBuf.ProtoReader.NoteObject(loc91A, reader); value = loc91A; }
                    // Each field 3 occurrence replaces LB outright, so if the field is repeated,
                    // the last value wins.
                    bool local3 = reader.ReadBoolean();
                    value.LB = local3;
                    continue;
                }

                // Field 101 means the object is really a DYD. With a null value, the cast below
                // yields null and CB(DYD) creates the DYD itself. With a value that is already a
                // DYD, it is filled in place.
                if (num == 101)
                {
                    // A non-null value of another type, such as a plain CYD built from base fields
                    // read earlier, gets a new DYD. The reader's Merge is given both objects, and
                    // reading continues with the object Merge returns.
                    if (value != null && !(value is DYD))
                    {
                        DYD tempDYD = new DYD();
                        ProtoBuf.ProtoReader.NoteObject(tempDYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempDYD);
                    }
                    DYD local4 = (DYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    DYD local7 = CB(local4, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The object returned by the subtype reader becomes the current value, so
                    // later base fields land on the DYD rather than on the object that was
                    // replaced.
                    value = local7;
                    continue;
                }

                if (num == 102)
                {
                    if (value != null && !(value is EYD))
                    {
                        EYD tempEYD = new EYD();
                        ProtoBuf.ProtoReader.NoteObject(tempEYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempEYD);
                    }
                    EYD local8 = (EYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    EYD local9 = CB(local8, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local9;
                    continue;
                }

                if (num == 103)
                {
                    if (value != null && !(value is GYD))
                    {
                        GYD tempGYD = new GYD();
                        ProtoBuf.ProtoReader.NoteObject(tempGYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempGYD);
                    }
                    GYD local10 = (GYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    GYD local11 = CB(local10, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local11;
                    continue;
                }

                if (num == 104)
                {
                    if (value != null && !(value is IYD))
                    {
                        IYD tempIYD = new IYD();
                        ProtoBuf.ProtoReader.NoteObject(tempIYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempIYD);
                    }
                    IYD local12 = (IYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    IYD local13 = CB(local12, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local13;
                    continue;
                }

                if (num == 105)
                {
                    if (value != null && !(value is JYD))
                    {
                        JYD tempJYD = new JYD();
                        ProtoBuf.ProtoReader.NoteObject(tempJYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempJYD);
                    }
                    JYD local14 = (JYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    JYD local15 = CB(local14, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local15;
                    continue;
                }

                if (num == 106)
                {
                    if (value != null && !(value is LYD))
                    {
                        LYD tempLYD = new LYD();
                        ProtoBuf.ProtoReader.NoteObject(tempLYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempLYD);
                    }
                    LYD local16 = (LYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    LYD local17 = CB(local16, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local17;
                    continue;
                }

                if (num == 107)
                {
                    if (value != null && !(value is KYD))
                    {
                        KYD tempKYD = new KYD();
                        ProtoBuf.ProtoReader.NoteObject(tempKYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempKYD);
                    }
                    KYD local18 = (KYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    KYD local19 = CB(local18, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local19;
                    continue;
                }

                if (num == 108)
                {
                    if (value != null && !(value is FYD))
                    {
                        FYD tempFYD = new FYD();
                        ProtoBuf.ProtoReader.NoteObject(tempFYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempFYD);
                    }
                    FYD local20 = (FYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    FYD local21 = CB(local20, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local21;
                    continue;
                }

                if (num == 109)
                {
                    if (value != null && !(value is HYD))
                    {
                        HYD tempHYD = new HYD();
                        ProtoBuf.ProtoReader.NoteObject(tempHYD, reader);
                        value = (CYD)ProtoBuf.ProtoReader.Merge(reader, value, tempHYD);
                    }
                    HYD local22 = (HYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    HYD local23 = CB(local22, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local23;
                    continue;
                }

                // Any other field number is skipped, after making sure an object exists.
                if (value == null) { CYD loc92B = new CYD(); ProtoBuf.ProtoReader.NoteObject(loc92B, reader); value = loc92B; }
                reader.SkipField();
            }

            // Guarantees a non-null result even for an empty message.
            if (value == null) { CYD tempCYD2 = new CYD(); ProtoBuf.ProtoReader.NoteObject(tempCYD2, reader); value = tempCYD2; }
            return value;
        }

        /// <summary>
        /// Writes the root of the hierarchy. The subtype goes under fields 101 to 105 and OXD's own
        /// fields under 1 to 3. A DYD reached through OXD nests twice: field 102 holds the CYD
        /// sub-message, which holds field 101 with DYD's fields, and the CYD and OXD fields follow
        /// at their own levels.
        /// </summary>
        private static void BB(OXD value, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.SubItemToken subToken;

            VYD local8 = value as VYD;
            if (value is VYD)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.String, writer);
                subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                BB(local8, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
            }
            else
            {
                // A CYD of any kind is written under 102. BB(CYD) then writes its own inner
                // envelope for deeper subtypes such as DYD or EYD.
                CYD local8b = value as CYD;
                if (value is CYD)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(102, ProtoBuf.WireType.String, writer);
                    subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                    BB(local8b, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                }
                else
                {
                    RXD local8c = value as RXD;
                    if (value is RXD)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(103, ProtoBuf.WireType.String, writer);
                        subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                        BB(local8c, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                    }
                    else
                    {
                        WXD local91 = value as WXD;
                        if (value is WXD)
                        {
                            ProtoBuf.ProtoWriter.WriteFieldHeader(104, ProtoBuf.WireType.String, writer);
                            subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                            BB(local91, writer);
                            ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                        }
                        else
                        {
                            PXD local8d = value as PXD;
                            if (value is PXD)
                            {
                                ProtoBuf.ProtoWriter.WriteFieldHeader(105, ProtoBuf.WireType.String, writer);
                                subToken = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
                                BB(local8d, writer);
                                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                            }
                            else
                            {
                                // A plain OXD passes. An unlisted derived type throws rather than
                                // being written as a bare OXD.
                                if (value.GetType() != typeof(OXD))
                                {
                                    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(OXD), value.GetType());
                                }
                            }
                        }
                    }
                }
            }

            // Nested messages are written only when non-null, so null members cost no bytes.
            MYD local5 = value.AB;
            if (local5 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                subToken = ProtoBuf.ProtoWriter.StartSubItem(local5, writer);
                BB(local5, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
            }

            NYD local6 = value.BB;
            if (local6 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                subToken = ProtoBuf.ProtoWriter.StartSubItem(local6, writer);
                BB(local6, writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
            }

            // Only a null string is omitted. An empty string is still written, with a header and a
            // zero length.
            string local3 = value.CB;
            if (local3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(local3, writer);
            }
        }

        /// <summary>
        /// Reads an OXD or any subtype, following the same rules as CB(CYD). Nothing is created
        /// before the first field arrives, a subtype field switches the concrete type, and the
        /// method never returns null.
        /// </summary>
        private static OXD CB(OXD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                ProtoBuf.SubItemToken token;

                if (num == 1)
                {
                    if (value == null) { OXD tempOXD = new OXD(); ProtoBuf.ProtoReader.NoteObject(tempOXD, reader); value = tempOXD; }
                    MYD local5 = value.AB;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    MYD local1 = CB(local5, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    MYD local1A = local1;
                    if (local1A != null) value.AB = local1A;
                    continue;
                }

                if (num == 2)
                {
                    if (value == null) { OXD tempOXD = new OXD(); ProtoBuf.ProtoReader.NoteObject(tempOXD, reader); value = tempOXD; }
                    NYD local6 = value.BB;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    NYD local2 = CB(local6, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    NYD local2A = local2;
                    if (local2A != null) value.BB = local2A;
                    continue;
                }

                if (num == 3)
                {
                    if (value == null) { OXD loc5A = new OXD(); ProtoBuf.ProtoReader.NoteObject(loc5A, reader); value = loc5A; }
                    // A null string from the reader leaves CB unchanged, so only a string that was
                    // read replaces the current value.
                    string local3 = reader.ReadString();
                    if (local3 != null) value.CB = local3;
                    continue;
                }

                // Subtype fields can arrive after base fields. In that case the plain OXD built so
                // far is handed to Merge together with the new subtype instance, and the returned
                // object replaces it.
                if (num == 101)
                {
                    if (value != null && !(value is VYD))
                    {
                        VYD tempVYD = new VYD();
                        ProtoBuf.ProtoReader.NoteObject(tempVYD, reader);
                        value = (OXD)ProtoBuf.ProtoReader.Merge(reader, value, tempVYD);
                    }
                    VYD local4 = (VYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    VYD local7 = CB(local4, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local7;
                    continue;
                }

                if (num == 102)
                {
                    // For a CYD envelope, CB(CYD) receives the current object, or null. Inside it,
                    // field 101 to 109 may upgrade the object again, to a DYD for instance, and
                    // that deeper object is what ends up here.
                    if (value != null && !(value is CYD))
                    {
                        CYD tempCYD = new CYD();
                        ProtoBuf.ProtoReader.NoteObject(tempCYD, reader);
                        value = (OXD)ProtoBuf.ProtoReader.Merge(reader, value, tempCYD);
                    }
                    CYD local8 = (CYD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    CYD local9 = CB(local8, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local9;
                    continue;
                }

                if (num == 103)
                {
                    if (value != null && !(value is RXD))
                    {
                        RXD tempRXD = new RXD();
                        ProtoBuf.ProtoReader.NoteObject(tempRXD, reader);
                        value = (OXD)ProtoBuf.ProtoReader.Merge(reader, value, tempRXD);
                    }
                    RXD local10 = (RXD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    RXD local11 = CB(local10, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local11;
                    continue;
                }

                if (num == 104)
                {
                    if (value != null && !(value is WXD))
                    {
                        WXD tempWXD = new WXD();
                        ProtoBuf.ProtoReader.NoteObject(tempWXD, reader);
                        value = (OXD)ProtoBuf.ProtoReader.Merge(reader, value, tempWXD);
                    }
                    WXD local12 = (WXD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    WXD local13 = CB(local12, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local13;
                    continue;
                }

                if (num == 105)
                {
                    if (value != null && !(value is PXD))
                    {
                        PXD tempPXD = new PXD();
                        ProtoBuf.ProtoReader.NoteObject(tempPXD, reader);
                        value = (OXD)ProtoBuf.ProtoReader.Merge(reader, value, tempPXD);
                    }
                    PXD local14 = (PXD)value;
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PXD local15 = CB(local14, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    value = local15;
                    continue;
                }

                // Unknown fields are skipped, so data with extra fields still reads. An OXD is
                // still created first.
                if (value == null) { OXD loc93A = new OXD(); ProtoBuf.ProtoReader.NoteObject(loc93A, reader); value = loc93A; }
                reader.SkipField();
            }

            // Always returns an object, even when the message had no fields.
            if (value == null) { OXD tempOXD2 = new OXD(); ProtoBuf.ProtoReader.NoteObject(tempOXD2, reader); value = tempOXD2; }
            return value;
        }

        /// <summary>
        /// Writes PXD's own fields, the inner part of the field 105 envelope opened by BB(OXD). An
        /// exact type check comes first, as in BB(DYD).
        /// </summary>
        private static void BB(PXD value, ProtoBuf.ProtoWriter writer)
        {
            if (value.GetType() != typeof(PXD))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PXD), value.GetType());
            }

            TYD local8 = value.EB;
            if (local8 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoWriter.StartSubItem(local8, writer);
                BB(local8, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token9, writer);
            }

            // Each array element is written as its own field 2 entry, with no count or wrapper. A
            // null array writes nothing.
            DZD[] local74 = value.PB;
            if (local74 != null)
            {
                foreach (DZD local1 in local74)
                {
                    // Null elements are left out. An array [a, null, b] writes two field 2 entries
                    // and reads back with length 2, so positions after a null shift down.
                    if (local1 != null)
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoWriter.StartSubItem(local1, writer);
                        BB(local1, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token10, writer);
                    }
                }
            }

            NXD local6 = value.FB;
            if (local6 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoWriter.StartSubItem(local6, writer);
                BB(local6, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token11, writer);
            }

            UXD local5 = value.GB;
            if (local5 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoWriter.StartSubItem(local5, writer);
                BB(local5, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token12, writer);
            }

            // HB is written only when true, as with LB on CYD.
            bool local3 = value.HB;
            if (local3)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(local3, writer);
            }
        }

        /// <summary>
        /// Reads PXD's own fields. The checks test field numbers from 1 upward through nested
        /// conditions, so field 1 is handled at the bottom of the loop and field 5 and unknown
        /// fields in the innermost branch.
        /// </summary>
        private static PXD CB(PXD value, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                ProtoBuf.SubItemToken token;
                if (num != 1)
                {
                    if (num != 2)
                    {
                        if (num != 3)
                        {
                            if (num != 4)
                            {
                                // Field 5 sets HB directly. Any number above 5, or 0 through 4 not
                                // matched above, falls through to SkipField.
                                if (num == 5)
                                {
                                    if (value == null) { PXD loc89C = new PXD(); ProtoBuf.ProtoReader.NoteObject(loc89C, reader); value = loc89C; }
                                    bool local3 = reader.ReadBoolean();
                                    value.HB = local3;
                                    continue;
                                }
                                if (value == null) { PXD tempPXD = new PXD(); ProtoBuf.ProtoReader.NoteObject(tempPXD, reader); value = tempPXD; }
                                reader.SkipField();
                                continue;
                            }

                            // Field 4: the existing GB is passed in so the nested reader can fill
                            // it, and it is replaced only by a non-null result.
                            if (value == null) { PXD loc89F = new PXD(); ProtoBuf.ProtoReader.NoteObject(loc89F, reader); value = loc89F; }
                            UXD local5 = value.GB;
                            token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            UXD local1B = CB(local5, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            UXD local1 = local1B;
                            if (local1 != null) value.GB = local1;
                            continue;
                        }

                        // Field 3: the same pattern as field 4, applied to FB.
                        if (value == null) { PXD loc881 = new PXD(); ProtoBuf.ProtoReader.NoteObject(loc881, reader); value = loc881; }
                        NXD local6 = value.FB;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        NXD local1C = CB(local6, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        NXD local2 = local1C;
                        if (local2 != null) value.FB = local2;
                        continue;
                    }

                    // Field 2: the whole run of consecutive field 2 entries is gathered into a
                    // list, then appended to any existing PB array.
                    if (value == null) { PXD loc89B = new PXD(); ProtoBuf.ProtoReader.NoteObject(loc89B, reader); value = loc89B; }
                    DZD[] local74 = value.PB;
                    List<DZD> loc8A = new List<DZD>();
                    // The current field number is saved so that TryReadFieldHeader below consumes
                    // the next header only when it is the same field. A different header is left
                    // for the outer loop.
                    int num2 = reader.FieldNumber;
                    do
                    {
                        List<DZD> tempList = loc8A;
                        token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read into a new object (null is passed in), so array
                        // elements are never merged with existing ones.
                        DZD loc3 = CB((DZD)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        tempList.Add(loc3);
                    }
                    while (reader.TryReadFieldHeader(num2));
                    DZD[] local87 = local74;
                    int local7;
                    // A null existing array counts as length 0, so appending to nothing creates an
                    // array of just the new elements.
                    if (local74 == null) local7 = 0; else local7 = local87.Length;
                    int num3 = local7;
                    // The existing elements keep their positions and the new ones follow. Existing
                    // length 3 plus 2 new gives length 5, with the old elements at 0 to 2 and the
                    // new ones at 3 and 4. A later, separate run of field 2 entries appends again
                    // the same way.
                    DZD[] local8A = new DZD[local7 + loc8A.Count];
                    if (num3 != 0)
                    {
                        local74.CopyTo(local8A, 0);
                    }
                    loc8A.CopyTo(local8A, num3);
                    if (local8A != null) value.PB = local8A;
                    continue;
                }

                // Reached only for field 1, after every other branch has continued. The existing
                // EB is filled through CB(TYD) and replaced only when the result is non-null.
                if (value == null) { PXD loc87C = new PXD(); ProtoBuf.ProtoReader.NoteObject(loc87C, reader); value = loc87C; }
                TYD local8_2 = value.EB;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                TYD loc4 = CB(local8_2, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                TYD local1_2 = loc4;
                if (local1_2 != null) value.EB = local1_2;
            }

            // An empty sub-message still produces a registered PXD instead of null.
            if (value == null) { PXD tempPXD3 = new PXD(); ProtoBuf.ProtoReader.NoteObject(tempPXD3, reader); value = tempPXD3; }
            return value;
        }
    }
}
