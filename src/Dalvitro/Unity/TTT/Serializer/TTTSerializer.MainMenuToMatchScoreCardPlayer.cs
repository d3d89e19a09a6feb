/*
 * Encodes and decodes five game-state types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one Write and one Read overload per type. Each
 * Write emits fields in ascending field-number order and leaves out values equal to their default.
 * Each Read loops over field headers, creates its instance only when it needs one, merges into any
 * instance passed in and skips unknown fields. Nested types are written and read as
 * length-delimited sub-items by calling the matching overload between a start token and an end
 * token, so the player score card reaches the match score card, and the match event reaches the
 * details state.
 */
using System;
namespace Dalvitro.Unity.TTT.Serializer;

public sealed partial class TTTSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes up to six boolean fields, numbered 1 to 6, and writes each one only when it is true,
    /// so an instance with all six flags false produces an empty message.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.DTO.MainMenuGameState obj, global::ProtoBuf.ProtoWriter dest)
    {
        // Accepts only exactly MainMenuGameState; an instance of a derived type throws here rather
        // than being written with only the base fields.
        if(obj.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.MainMenuGameState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.MainMenuGameState), obj.GetType());
        bool val;

        val = obj.Arcade;
        // A true flag costs two bytes: the header byte, which is field 1 shifted left three bits
        // with wire type 0, giving 8, and the value byte 1.
        if (val) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        val = obj.BinderClub;
        if (val) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        val = obj.BinderNational;
        if (val) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        val = obj.BinderInternational;
        if (val) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        val = obj.QuickGame;
        if (val) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        val = obj.Workbench;
        if (val) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns zero, which marks the end of the message or of
    /// the current sub-item, and sets each flag it finds on obj. Flags that are not in the stream
    /// keep whatever value obj already has, so passing an existing instance merges the data into
    /// it.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.DTO.MainMenuGameState Read(global::Dalvitro.Unity.TTT.DTO.MainMenuGameState obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1: { 
                // The instance is created on the first field seen and registered with the reader
                // through NoteObject before any value is assigned to it.
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MainMenuGameState(), source);
                bool val = source.ReadBoolean();
                obj.Arcade = val;
                break;
            }
            case 2: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MainMenuGameState(), source);
                bool val = source.ReadBoolean();
                obj.BinderClub = val;
                break;
            }
            case 3: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MainMenuGameState(), source);
                bool val = source.ReadBoolean();
                obj.BinderNational = val;
                break;
            }
            case 4: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MainMenuGameState(), source);
                bool val = source.ReadBoolean();
                obj.BinderInternational = val;
                break;
            }
            case 5: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MainMenuGameState(), source);
                bool val = source.ReadBoolean();
                obj.QuickGame = val;
                break;
            }
            case 6: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MainMenuGameState(), source);
                bool val = source.ReadBoolean();
                obj.Workbench = val;
                break;
            }
            // Unknown field numbers, such as a 7 in this message, are skipped according to their
            // wire type instead of failing the read.
            default: {
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MainMenuGameState(), source);
                source.SkipField(); break;
            }
        }
        // An empty message still yields a new instance, so this method never returns null.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MainMenuGameState(), source);
        return obj;
    }
    /// <summary>
    /// Writes fourteen fields in number order. Ints and the flag are left out when they are zero or
    /// false, floats use the fixed 32-bit encoding, the nullable MaxBatId is written whenever it
    /// has a value, and strings are written whenever they are not null.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState), obj.GetType());
        int val;

        val = obj.ArenaIndex;
        // Int32 values go out as varints: 300 takes two bytes, while a negative value such as -1
        // is sign-extended to 64 bits and takes ten bytes.
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        val = obj.BallColour;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        val = obj.BestOf;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        float fval;

        fval = obj.CameraRetreat;
        // Both 0f and -0f are skipped because they compare equal to the default. NaN never equals
        // 0 and is therefore written. Each float that is written takes four bytes after its
        // header.
        if (fval != default(float)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(fval, dest);
        }
        val = obj.FirstTo;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        val = obj.HumanBatIndex;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        fval = obj.MaxBallBounciness;
        if (fval != default(float)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(fval, dest);
        }
        global::System.Int32? val2;

        val2 = obj.MaxBatId;
        // This nullable is tested for presence rather than for zero, so a MaxBatId of 0 is written
        // and reads back as 0, while null writes nothing at all.
        if (val2 != null) {
            global::System.Int32 x = val2.GetValueOrDefault();
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(x, dest);
        }
        string sval;

        sval = obj.Player1MatchPointText;
        // Only null is skipped; an empty string is written as a header followed by a length byte
        // of zero.
        if (sval != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(sval, dest);
        }
        val = obj.Player2;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        sval = obj.Player2MatchPointText;
        if (sval != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(sval, dest);
        }
        val = obj.TableIndex;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        sval = obj.Title;
        if (sval != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(sval, dest);
        }
        bool bval;

        bval = obj.TrackTrophies;
        if (bval) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(bval, dest);
        }
    }
    /// <summary>
    /// Decodes the same fourteen fields into obj and creates it on the first field. A field that is
    /// absent from the stream leaves its property untouched, so a property that Write left out
    /// because it was zero, false or null reads back as whatever a new instance starts with.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState Read(global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                int val = source.ReadInt32();
                obj.ArenaIndex = val;
                break;
            }
            case 2: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                int val = source.ReadInt32();
                obj.BallColour = val;
                break;
            }
            case 3: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                int val = source.ReadInt32();
                obj.BestOf = val;
                break;
            }
            case 4: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                // Field 4 is read as a four-byte float, which matches the Fixed32 wire type used
                // by Write.
                float val = source.ReadSingle();
                obj.CameraRetreat = val;
                break;
            }
            case 5: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                int val = source.ReadInt32();
                obj.FirstTo = val;
                break;
            }
            case 6: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                int val = source.ReadInt32();
                obj.HumanBatIndex = val;
                break;
            }
            case 7: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                float val = source.ReadSingle();
                obj.MaxBallBounciness = val;
                break;
            }
            case 8: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                // The int that is read is wrapped into the nullable, so any occurrence of field 8,
                // including a 0, produces a non-null MaxBatId.
                global::System.Int32? val = source.ReadInt32();
                obj.MaxBatId = val;
                break;
            }
            case 9: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                string val = source.ReadString();
                // The null check keeps the property's current value whenever the reader yields
                // null.
                if (val != null) obj.Player1MatchPointText = val;
                break;
            }
            case 10: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                int val = source.ReadInt32();
                obj.Player2 = val;
                break;
            }
            case 11: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                string val = source.ReadString();
                if (val != null) obj.Player2MatchPointText = val;
                break;
            }
            case 12: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                int val = source.ReadInt32();
                obj.TableIndex = val;
                break;
            }
            case 13: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                string val = source.ReadString();
                if (val != null) obj.Title = val;
                break;
            }
            case 14: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                bool val = source.ReadBoolean();
                obj.TrackTrophies = val;
                break;
            }
            default: {
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
                source.SkipField(); break;
            }
        }
        // An empty details message still returns a new instance.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState(), source);
        return obj;
    }
    /// <summary>
    /// Writes three nested messages as fields 1 to 3. Each is length-delimited and written only
    /// when its reference is not null. The overload used for each nested call is chosen by the
    /// static type of the property.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.DTO.MatchEventGameState obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.MatchEventGameState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.MatchEventGameState), obj.GetType());
        {
            global::Dalvitro.Unity.TTT.DTO.MatchDetailsGameState val = obj.Details;
            if (val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so that the nested bytes
                // end up behind a length prefix. The token must be handed back to EndSubItem on
                // the same writer, in nesting order.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            global::Dalvitro.Unity.TTT.DTO.MatchViewGameState val = obj.View;
            if (val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            global::Dalvitro.Unity.TTT.DTO.UmpireGameState val = obj.Umpire;
            if (val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// For each nested field, the current property value is passed to the nested Read. A second
    /// occurrence of the same field number therefore merges into the object built by the first
    /// occurrence instead of replacing it.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.DTO.MatchEventGameState Read(global::Dalvitro.Unity.TTT.DTO.MatchEventGameState obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchEventGameState(), source);
                var tmp = obj.Details;
                // StartSubItem limits the nested Read to the length of the sub-message, so the
                // loop inside it sees ReadFieldHeader return zero at the end of the sub-message.
                // EndSubItem then returns the reader to the outer message.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                obj.Details = Read(tmp, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                break;
            }
            case 2: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchEventGameState(), source);
                var tmp = obj.View;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                obj.View = Read(tmp, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                break;
            }
            case 3: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchEventGameState(), source);
                var tmp = obj.Umpire;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                obj.Umpire = Read(tmp, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                break;
            }
            default: {
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchEventGameState(), source);
                source.SkipField(); break;
            }
        }
        // A match event with none of its three fields still comes back as a new instance whose
        // nested references are unchanged from construction.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchEventGameState(), source);
        return obj;
    }
    /// <summary>
    /// Writes PointsWonPerGame as one unpacked field 1 entry per element, then three int fields
    /// that are left out when they are zero.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState), obj.GetType());
        int[] arrValues;

        arrValues = obj.PointsWonPerGame;
        // A null or empty array writes nothing. An array such as [11, 9, 0] writes three headers
        // and three values, the zero included, because elements are never filtered.
        if (arrValues != null)
            foreach (int arrVal in arrValues)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(arrVal, dest);
            }

        int val;

        val = obj.GamesLost;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        val = obj.GamesWon;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        val = obj.TotalPointsWon;
        if (val != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
    }
    /// <summary>
    /// Decodes the score card for a match. Repeated or packed occurrences of field 1 are collected
    /// into the array, and the three counters are set directly.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState Read(global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState(), source);
                // Each occurrence of field 1 appends to the existing array rather than replacing
                // it. With obj.PointsWonPerGame already [11, 9] and one new value 7, the result is
                // a new array [11, 9, 7].
                int[] old = obj.PointsWonPerGame, tmp;
                global::System.Collections.Generic.List<int> list = new global::System.Collections.Generic.List<int>();
                // Two encodings are accepted. The unpacked form is a run of varints read one after
                // another while the next header repeats the same field number. The packed form is
                // a single length-delimited block of varints.
                if (source.WireType != global::ProtoBuf.WireType.String) {
                    Int32 field = source.FieldNumber;
                    // TryReadFieldHeader consumes the next header only when it carries this field
                    // number. Otherwise it leaves the header for the outer loop, which then
                    // dispatches it normally.
                    do { list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(field));
                }
                else {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The packed branch stops once the block has no bytes left. An empty packed
                    // block adds no values but still turns a null array into an empty one further
                    // down.
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                    {
                    list.Add(source.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                }

                // A new array of the combined length is built each time. When old is null, oldLen
                // is 0 and only the list contents are copied, starting at index 0.
                Int32 oldLen = old == null ? 0 : old.Length;
                tmp = new int[oldLen + list.Count];
                if (oldLen != 0) old.CopyTo(tmp, 0);
                list.CopyTo(tmp, oldLen);
                // A later run of field 1, separated by other fields, enters this case again and
                // appends once more to the array assigned here.
                obj.PointsWonPerGame = tmp;
                break;
            }
            case 2: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState(), source);
                int val = source.ReadInt32();
                obj.GamesLost = val;
                break;
            }
            case 3: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState(), source);
                int val = source.ReadInt32();
                obj.GamesWon = val;
                break;
            }
            case 4: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState(), source);
                int val = source.ReadInt32();
                obj.TotalPointsWon = val;
                break;
            }
            default: {
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState(), source);
                source.SkipField(); break;
            }
        }
        // An empty match score card still returns a new instance.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState(), source);
        return obj;
    }
    /// <summary>
    /// Writes Points as field 1 when it is non-zero, then the nested match score card and the stats
    /// as length-delimited fields 2 and 3 when they are not null.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState), obj.GetType());
        {
            int val = obj.Points;
            if (val != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            // The nested Match goes through the MatchScoreCardMatchGameState overload above, so
            // its points array is written unpacked inside this sub-item.
            global::Dalvitro.Unity.TTT.DTO.MatchScoreCardMatchGameState val = obj.Match;
            if (val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        {
            global::Dalvitro.Unity.TTT.DTO.MatchScoreCardStatsGameState val = obj.Stats;
            if (val != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
                Write(val, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    /// <summary>
    /// Field 1 overwrites Points, while fields 2 and 3 pass the existing Match and Stats objects
    /// into their Read overloads so that the nested data merges into them. The Match overload above
    /// creates the object when the current value is null.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState Read(global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState obj, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState(), source);
                int val = source.ReadInt32();
                obj.Points = val;
                break;
            }
            case 2: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState(), source);
                var tmp = obj.Match;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                obj.Match = Read(tmp, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                break;
            }
            case 3: { 
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState(), source);
                var tmp = obj.Stats;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                obj.Stats = Read(tmp, source);
                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                break;
            }
            default: {
                if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState(), source);
                source.SkipField(); break;
            }
        }
        // A player message with no fields returns a new instance whose Match and Stats are left as
        // construction set them.
        if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Dalvitro.Unity.TTT.DTO.MatchScoreCardPlayerGameState(), source);
        return obj;
    }
}
