/*
 * Converts several game-state objects to and from the protobuf wire format using protobuf-net's
 * low-level ProtoReader and ProtoWriter. Each Write method first rejects derived runtime types. It
 * then emits each field that does not hold its default value, tagged with a fixed field number and
 * wire type. Each Read method loops over field headers until the message ends and creates the
 * target object on first need. It assigns each decoded value and skips any field number it does
 * not know. Nested messages and sub-objects are bracketed by StartSubItem/EndSubItem around a call
 * to the overloaded Read or Write for the nested type, so the field numbers used by each Write
 * must match those its Read switches on.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Serializer;

public sealed partial class TTTSerializer : TypeModel
{
    /// <summary>
    /// Merges a message into value, or into a new SkittlesGameState when value is null. The only
    /// field it understands is field 1, the nested Scorer message. The result is never null, even
    /// for an empty message.
    /// </summary>
    private static SkittlesGameState Read(SkittlesGameState value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Inside a nested call this is the sub-item boundary that StartSubItem set, not the
        // end of the whole stream.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The object is only created once a field arrives, so a caller-supplied
                    // instance is filled in place instead of being replaced. NoteObject registers
                    // the new instance with the reader so reference-tracked data can resolve to
                    // it.
                    if ((value == null))
                    {
                        value = new SkittlesGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    // The current Scorer is passed down so the nested Read merges incoming fields
                    // into it. Fields absent from the stream keep their existing values.
                    SkittlesScorerGameState scorer = value.Scorer;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. EndSubItem must be called with the same token to restore the outer
                    // limit; skipping it would leave the outer loop reading inside the wrong
                    // bounds.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    SkittlesScorerGameState newScorer = TTTSerializer.Read(scorer, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The nested Read never returns null, so this assigns either the merged
                    // existing scorer or a newly created one.
                    if (newScorer != null)
                    {
                        value.Scorer = newScorer;
                    }
                    break;
                }
                default:
                {
                    // Unknown field numbers still cause the object to be created, then SkipField
                    // discards the field's payload according to its wire type so the next header
                    // is read correctly.
                    if ((value == null))
                    {
                        value = new SkittlesGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    source.SkipField();
                    break;
                }
            }
            
            continue;
        }
        
        // A message with no fields at all reaches here with value still null; creating it here is
        // what makes the return value non-null in every case.
        if ((value == null))
        {
                value = new SkittlesGameState();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        
        return (SkittlesGameState)value;
    }
    /// <summary>
    /// Writes the six AccuracyZonesScorerGameState fields in ascending field-number order 1 to 6.
    /// Zero numbers and null strings are left out. Because Read leaves a property untouched when
    /// its field is absent, a zero written here comes back as whatever the target already held. For
    /// a fresh object, that is its initial value.
    /// </summary>
    private static void Write(AccuracyZonesScorerGameState value, global::ProtoBuf.ProtoWriter dest)
    {
        // The check uses exact type equality rather than "is", so any subclass instance throws.
        // Its extra members have no field numbers in this layout and would otherwise be lost
        // silently.
        if (value.GetType() != typeof(AccuracyZonesScorerGameState))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AccuracyZonesScorerGameState), value.GetType());
        }
        
        int contiguousHits = value.ContiguousHits;
        // Ints go out as Variant (varint) values. A negative int32 is encoded in ten bytes by
        // standard protobuf varint rules, while small positives take one byte.
        if (contiguousHits != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(contiguousHits, dest);
        }
        
        int finish = value.Finish;
        if (finish != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(finish, dest);
        }
        
        string finishText = value.FinishText;
        if (finishText != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(finishText, dest);
        }
        
        int hits = value.Hits;
        if (hits != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(hits, dest);
        }
        
        int medalAwarded = value.MedalAwarded;
        if (medalAwarded != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(medalAwarded, dest);
        }
        
        // The float comparison treats -0f as equal to 0f, so negative zero is omitted and reads
        // back as the target's existing value. NaN is not equal to 0f, so NaN is written. Fixed32
        // stores the 4-byte IEEE single directly.
        float normalisedFinish = value.NormalisedFinish;
        if (normalisedFinish != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(normalisedFinish, dest);
        }
    }
    /// <summary>
    /// Inverse of the Write above. It switches on field numbers 1 to 6 and merges them into value,
    /// creating the object on the first field. The last occurrence wins if a field number repeats,
    /// since each case simply overwrites the property.
    /// </summary>
    private static AccuracyZonesScorerGameState Read(AccuracyZonesScorerGameState value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if ((value == null))
                    {
                        value = new AccuracyZonesScorerGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    int contiguousHits = source.ReadInt32();
                    value.ContiguousHits = contiguousHits;
                    break;
                }
                case 2:
                {
                    if ((value == null))
                    {
                        value = new AccuracyZonesScorerGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    int finish = source.ReadInt32();
                    value.Finish = finish;
                    break;
                }
                case 3:
                {
                    if ((value == null))
                    {
                        value = new AccuracyZonesScorerGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    // ReadString does not yield null for a present field in standard protobuf-net.
                    // The null test keeps any existing FinishText if it ever did.
                    string finishText = source.ReadString();
                    if (finishText != null)
                    {
                        value.FinishText = finishText;
                    }
                    
                    break;
                }
                case 4:
                {
                    if ((value == null))
                    {
                        value = new AccuracyZonesScorerGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    int hits = source.ReadInt32();
                    value.Hits = hits;
                    break;
                }
                case 5:
                {
                    if ((value == null))
                    {
                        value = new AccuracyZonesScorerGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    int medalAwarded = source.ReadInt32();
                    value.MedalAwarded = medalAwarded;
                    break;
                }
                case 6:
                {
                    if ((value == null))
                    {
                        value = new AccuracyZonesScorerGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    // Field 6 is read as a 4-byte single, matching the Fixed32 wire type the
                    // writer uses for NormalisedFinish.
                    float normalisedFinish = source.ReadSingle();
                    value.NormalisedFinish = normalisedFinish;
                    break;
                }
                default:
                {
                    if ((value == null))
                    {
                        value = new AccuracyZonesScorerGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    source.SkipField();
                    break;
                }
            }
        }
        
        if ((value == null))
        {
                value = new AccuracyZonesScorerGameState();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        
        return (AccuracyZonesScorerGameState)value;
    }
    /// <summary>
    /// Writes two ints (fields 1 and 2) and four strings (fields 3 to 6), omitting zeros and nulls.
    /// A non-null zero-length string is still written, as a String field of length 0, so it reads
    /// back as an empty string rather than staying absent.
    /// </summary>
    private static void Write(CareerDetailsGameState value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(CareerDetailsGameState))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CareerDetailsGameState), value.GetType());
        }
        
        int careerLevel = value.CareerLevel;
        if (careerLevel != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(careerLevel, dest);
        }
        
        int id = value.Id;
        if (id != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        }
        
        string name = value.Name;
        if (name != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // String fields use the String (length-delimited) wire type: a varint byte count
            // followed by the UTF-8 bytes.
            global::ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        
        string nameWithoutArticle = value.NameWithoutArticle;
        if (nameWithoutArticle != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(nameWithoutArticle, dest);
        }
        
        string prosName = value.ProsName;
        if (prosName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(prosName, dest);
        }
        
        string type = value.Type;
        if (type != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(type, dest);
        }
    }
    /// <summary>
    /// Reads the six CareerDetailsGameState fields that the Write above produces, merging into
    /// value or a new instance, and skips any other field number.
    /// </summary>
    private static CareerDetailsGameState Read(CareerDetailsGameState value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if ((value == null))
                    {
                        value = new CareerDetailsGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    int careerLevel = source.ReadInt32();
                    value.CareerLevel = careerLevel;
                    break;
                }
                case 2:
                {
                    if ((value == null))
                    {
                        value = new CareerDetailsGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    int id = source.ReadInt32();
                    value.Id = id;
                    break;
                }
                case 3:
                {
                    if ((value == null))
                    {
                        value = new CareerDetailsGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    // A string field read here replaces the current property value; string fields
                    // never append even when repeated in the stream.
                    string name = source.ReadString();
                    if (name != null)
                    {
                        value.Name = name;
                    }
                    
                    break;
                }
                case 4:
                {
                    if ((value == null))
                    {
                        value = new CareerDetailsGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    string nameWithoutArticle = source.ReadString();
                    if (nameWithoutArticle != null)
                    {
                        value.NameWithoutArticle = nameWithoutArticle;
                    }
                    
                    break;
                }
                case 5:
                {
                    if ((value == null))
                    {
                        value = new CareerDetailsGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    string prosName = source.ReadString();
                    if (prosName != null)
                    {
                        value.ProsName = prosName;
                    }
                    
                    break;
                }
                case 6:
                {
                    if ((value == null))
                    {
                        value = new CareerDetailsGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    string type = source.ReadString();
                    if (type != null)
                    {
                        value.Type = type;
                    }
                    
                    break;
                }
                default:
                {
                    if ((value == null))
                    {
                        value = new CareerDetailsGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    source.SkipField();
                    break;
                }
            }
        }
        
        if ((value == null))
        {
                value = new CareerDetailsGameState();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        
        return (CareerDetailsGameState)value;
    }
    /// <summary>
    /// Field 1 is not used here. TrophyIds is written as an unpacked repeated field: every element
    /// gets its own field-2 header, zeros included, and an empty or null array writes nothing. For
    /// example [5, 0] becomes header 2, varint 5, header 2, varint 0. ViewModel follows as nested
    /// message field 3.
    /// </summary>
    private static void Write(CareerProgressGameState value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(CareerProgressGameState))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CareerProgressGameState), value.GetType());
        }
        
        // Because an empty array and a null array both write nothing, a round trip cannot tell
        // them apart. Reading back into a fresh object leaves TrophyIds at that object's initial
        // value.
        int[] trophyIds = value.TrophyIds;
        if (trophyIds != null)
        {
            foreach (int trophyId in trophyIds)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(trophyId, dest);
            }
        }
        
        CareerProgressViewModelGameState viewModel = value.ViewModel;
        if (viewModel != null)
        {
            // Field 3 is length-delimited. StartSubItem/EndSubItem bracket the nested Write so the
            // writer can place the nested message's byte length before its content.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(viewModel, dest);
            TTTSerializer.Write(viewModel, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
    /// <summary>
    /// Merges a CareerProgressGameState message into value. Trophy ids from field 2 are appended to
    /// any existing array rather than replacing it. ViewModel from field 3 is merged into any
    /// existing view model, and other fields, including field 1, are skipped.
    /// </summary>
    private static CareerProgressGameState Read(CareerProgressGameState value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 2:
                {
                    if ((value == null))
                    {
                        value = new CareerProgressGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    // The existing array is captured before reading so new elements can be
                    // appended after it, following protobuf's merge rule for repeated fields.
                    int[] oldTrophyIds = value.TrophyIds;
                    List<System.Int32> trophyIds = new List<System.Int32>();
                    // Both encodings of a repeated int are accepted. Unpacked uses a Variant
                    // header per element; packed uses a single String-type field holding a run of
                    // varints. The writer above only produces the unpacked form.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        // In the unpacked form, TryReadFieldHeader consumes the next header only
                        // when it carries the same field number. A run of field-2 entries is
                        // therefore gathered in one pass, and a different header is left for the
                        // outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            trophyIds.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // In the packed form, HasSubValue keeps returning true until the
                        // sub-item's byte length is used up, so the loop reads exactly the varints
                        // inside the block.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            trophyIds.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    
                    // Concatenation example: an existing array [1, 2] plus newly read [3] gives
                    // oldLength 2, a new array of length 3, and the result [1, 2, 3]. A null
                    // existing array counts as length 0.
                    int oldLength = oldTrophyIds == null ? 0 : oldTrophyIds.Length;
                    // A field-2 run is rebuilt into a fresh array each time. If field 2 appears in
                    // several separate runs, each run copies all earlier elements again.
                    int[] newTrophyIds = new int[oldLength + trophyIds.Count];
                    if (oldLength != 0)
                    {
                        oldTrophyIds.CopyTo(newTrophyIds, 0);
                    }
                    trophyIds.CopyTo(newTrophyIds, oldLength);
                    
                    if (newTrophyIds != null)
                    {
                        value.TrophyIds = newTrophyIds;
                    }
                    break;
                }
                case 3:
                {
                    if ((value == null))
                    {
                        value = new CareerProgressGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    // The current ViewModel is handed to the nested Read so present fields update
                    // it in place and absent ones keep their values.
                    CareerProgressViewModelGameState viewModel = value.ViewModel;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    CareerProgressViewModelGameState newViewModel = TTTSerializer.Read(viewModel, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (newViewModel != null)
                    {
                        value.ViewModel = newViewModel;
                    }
                    break;
                }
                default:
                {
                    if ((value == null))
                    {
                        value = new CareerProgressGameState();
                        global::ProtoBuf.ProtoReader.NoteObject(value, source);
                    }
                    
                    source.SkipField();
                    break;
                }
            }
        }
        
        if ((value == null))
        {
                value = new CareerProgressGameState();
                global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        
        return (CareerProgressGameState)value;
    }
    /// <summary>
    /// Writes up to twenty CareerProgressViewModelGameState fields numbered 1 to 20 in ascending
    /// order. Strings are written only when non-null, floats only when not equal to 0f, and bools
    /// only when true. MedalSprite is written as nested message field 11. Its matching Read must
    /// use the same numbers for the values to land in the right properties.
    /// </summary>
    private static void Write(CareerProgressViewModelGameState value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(CareerProgressViewModelGameState))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CareerProgressViewModelGameState), value.GetType());
        }
        
        string blackPanelLine2 = value.BlackPanelLine2;
        if (blackPanelLine2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(blackPanelLine2, dest);
        }
        
        string blackPanelLine2Value = value.BlackPanelLine2Value;
        if (blackPanelLine2Value != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(blackPanelLine2Value, dest);
        }
        
        float blackPanelLine2ValueX = value.BlackPanelLine2ValueX;
        if (blackPanelLine2ValueX != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(blackPanelLine2ValueX, dest);
        }
        
        string blackPanelLine3 = value.BlackPanelLine3;
        if (blackPanelLine3 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(blackPanelLine3, dest);
        }
        
        string blackPanelLine3Value = value.BlackPanelLine3Value;
        if (blackPanelLine3Value != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(blackPanelLine3Value, dest);
        }
        
        float blackPanelLine3ValueX = value.BlackPanelLine3ValueX;
        if (blackPanelLine3ValueX != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(blackPanelLine3ValueX, dest);
        }
        
        // A false flag writes nothing, so on read it keeps the target's existing value. Only a
        // true value travels on the wire, as a one-byte varint.
        bool displayTrophyBonus = value.DisplayTrophyBonus;
        if (displayTrophyBonus)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(displayTrophyBonus, dest);
        }
        
        string eventFinish = value.EventFinish;
        if (eventFinish != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(eventFinish, dest);
        }
        
        // The float fields with an X suffix follow the same rule as the other floats: 0f and -0f
        // are omitted, while any other value, NaN included, is written as Fixed32.
        float eventFinishX = value.EventFinishX;
        if (eventFinishX != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(eventFinishX, dest);
        }
        
        bool hasMedal = value.HasMedal;
        if (hasMedal)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(hasMedal, dest);
        }
        
        // The sprite is nested inside this message's own sub-item. The writer therefore tracks two
        // levels of length-delimited brackets here, and each StartSubItem must be closed by its
        // own EndSubItem before the next field.
        SpriteDto medalSprite = value.MedalSprite;
        if (medalSprite != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(medalSprite, dest);
            TTTSerializer.Write(medalSprite, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        
        bool newLevelUnlocked = value.NewLevelUnlocked;
        if (newLevelUnlocked)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(newLevelUnlocked, dest);
        }
        
        // Both normalised reputation values are plain floats here. No range is enforced when
        // writing, so any float is sent as-is apart from the zero omission.
        float normalisedReputation = value.NormalisedReputation;
        if (normalisedReputation != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(normalisedReputation, dest);
        }
        
        float normalisedStartingReputation = value.NormalisedStartingReputation;
        if (normalisedStartingReputation != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(normalisedStartingReputation, dest);
        }
        
        string prosOpinion = value.ProsOpinion;
        if (prosOpinion != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(prosOpinion, dest);
        }
        
        string prosOpinionStrap = value.ProsOpinionStrap;
        if (prosOpinionStrap != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(prosOpinionStrap, dest);
        }
        
        string prosOpinionTitle = value.ProsOpinionTitle;
        if (prosOpinionTitle != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(prosOpinionTitle, dest);
        }
        
        bool requiresFade = value.RequiresFade;
        if (requiresFade)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(requiresFade, dest);
        }
        
        // TotalReputation is carried as a string, field 19, not as a number; it is written
        // whenever it is non-null, empty included.
        string totalReputation = value.TotalReputation;
        if (totalReputation != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(totalReputation, dest);
        }
        
        // Field 20 is the last field of this message; the sub-item bracket opened by the caller
        // ends after this method returns.
        float totalReputationX = value.TotalReputationX;
        if (totalReputationX != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(totalReputationX, dest);
        }
    }
}
