/*
 * Converts a set of level, page, text, block and steering data objects to and from the Protocol
 * Buffers wire format through protobuf-net's ProtoWriter and ProtoReader, with one hand-written
 * Write and Read per type. Each Write emits the non-default properties in ascending field-number
 * order. Nested objects are wrapped in a length-delimited sub-item and handled by the matching
 * overload of the same class. Each Read loops over field headers until the reader reports the end
 * of the current message, so the caller must have opened the sub-item before calling it. Reads
 * merge into the instance passed in, and a new one is created if none is given. Objects nest as
 * Level2DTO holding Level1DTO, BlockDTO holding Level3DTO and SteeringDTO, TranslationDTO holding
 * two Vector2DTO, PageDTO holding LineDTO, and DataElementDTO holding DataFileDTO and DataDTO.
 */
using System;
using System.Collections.Generic;
namespace Dalvitro.Unity.TTT.Runtime {
  public sealed partial class Serializer1 : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads a Level1DTO whose three fields are all nested messages: 1 is Data, 2 is Translation
    /// and 3 is Motion. When instance is non-null the values are merged into it rather than
    /// replacing it, and a missing field leaves the existing property as it was. The result is
    /// never null: the object is created on the first field of any number, or after the loop when
    /// the message is empty.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.Runtime.Level1DTO Read(global::Dalvitro.Unity.TTT.Runtime.Level1DTO instance, global::ProtoBuf.ProtoReader source) {
      int num;
      // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, so this
      // loop stops at the boundary the caller set with StartSubItem. Fields may arrive in any
      // order and may repeat; a repeated nested field is merged again into the same child.
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            // The object is created lazily and only here, on the first field actually read.
            // NoteObject registers the new object with the reader before any child is read.
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level1DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level1DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            // The current child, which may be null, is passed to the nested Read so that a second
            // occurrence of field 1, or a preset Data, is extended rather than discarded.
            global::Dalvitro.Unity.TTT.Runtime.LevelDataDTO tmp1 = instance.Data;
            // StartSubItem reads the length prefix and limits the nested Read to exactly that many
            // bytes. The returned token has to be passed back to EndSubItem in the same order, or
            // the reader's position and bounds no longer match.
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Dalvitro.Unity.TTT.Runtime.LevelDataDTO tmpR1 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read(tmp1, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
            global::Dalvitro.Unity.TTT.Runtime.LevelDataDTO val = tmpR1;
            // The nested Read shown in this class always returns an object, so Data is in effect
            // always overwritten with the merged result. The null check only keeps an existing
            // value if a null ever came back.
            if(val != null) instance.Data = val;
            break;
          }
          case 2: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level1DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level1DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            global::Dalvitro.Unity.TTT.Runtime.TranslationDTO tmp2 = instance.Translation;
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Dalvitro.Unity.TTT.Runtime.TranslationDTO tmpR2 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read(tmp2, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
            global::Dalvitro.Unity.TTT.Runtime.TranslationDTO val = tmpR2;
            if(val != null) instance.Translation = val;
            break;
          }
          case 3: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level1DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level1DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            global::Dalvitro.Unity.TTT.Runtime.MotionDTO tmp3 = instance.Motion;
            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Dalvitro.Unity.TTT.Runtime.MotionDTO tmpR3 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read(tmp3, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
            global::Dalvitro.Unity.TTT.Runtime.MotionDTO val = tmpR3;
            if(val != null) instance.Motion = val;
            break;
          }
          // Unknown field numbers are skipped rather than rejected, so data carrying fields newer
          // than this model still loads. Even an unknown field causes the object to be created.
          default:
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level1DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level1DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            // SkipField uses the wire type from the header that was just read to decide how many
            // bytes to pass over. It must be called, because leaving the payload unread would make
            // the next ReadFieldHeader parse data bytes as a header.
            source.SkipField();
            break;
          }
      }
      // An empty message (zero bytes inside the sub-item) still yields a fresh default object,
      // never null. This is why every nested property that is present on the wire ends up non-null
      // after a read.
      if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level1DTO result_of_null = new global::Dalvitro.Unity.TTT.Runtime.Level1DTO(); global::ProtoBuf.ProtoReader.NoteObject(result_of_null, source); instance = result_of_null;}
      return instance;
    }
    /// <summary>
    /// Writes a Level3DTO. TextIds goes out as field 1, repeated and unpacked, and FromBlock,
    /// ToBlock and Type go out as fields 2 to 4, each omitted when zero.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.Runtime.Level3DTO instance, global::ProtoBuf.ProtoWriter dest) {
      // Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype throw,
      // because this method would silently drop any extra members a subclass carries.
      if(instance.GetType() != typeof(global::Dalvitro.Unity.TTT.Runtime.Level3DTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.Runtime.Level3DTO), instance.GetType());
      int[] tmp1 = instance.TextIds;
      // Each element is written as its own field-1 header plus varint, with no packing and no
      // filtering of zeros. For example, TextIds = [5, 0, 7] produces three field-1 entries
      // carrying 5, 0 and 7. A null array writes nothing, and so does an empty one, so after a
      // round trip both come back as whatever TextIds was before the read.
      if(tmp1 != null)
      for(int i1=0; i1<tmp1.Length; i1++)
      {
            int value = tmp1[i1];
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp2 = instance.FromBlock;
      // A zero value is not written, and the reader then leaves the property untouched, so zero
      // round-trips only because it is the default of a freshly created object. Negative ints are
      // legal but, under the standard int32 varint encoding, take ten bytes each.
      if(tmp2 != 0)
      {
            int value = tmp2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp3 = instance.ToBlock;
      if(tmp3 != 0)
      {
            int value = tmp3;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp4 = instance.Type;
      if(tmp4 != 0)
      {
            int value = tmp4;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
    }
    /// <summary>
    /// Reads a Level3DTO, mirroring the field numbers of the Write above. Repeated TextIds entries
    /// are appended to any array already on the instance instead of replacing it.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.Runtime.Level3DTO Read(global::Dalvitro.Unity.TTT.Runtime.Level3DTO instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level3DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level3DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int[] oldValue = instance.TextIds;
            int[] newValue;
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
            // Both protobuf encodings of a repeated int are accepted. In unpacked form each value
            // has its own varint header. In packed form one length-delimited block
            // (WireType.String) holds all the varints. The Write above always produces the
            // unpacked form.
            if(source.WireType != global::ProtoBuf.WireType.String)
            {
              // The field number is captured so that the loop below only consumes headers with the
              // same number.
              int field = source.FieldNumber;
              // The first value belongs to the header already read by the outer loop.
              // TryReadFieldHeader then consumes the next header only if it carries the same field
              // number, so a run of consecutive field-1 entries is gathered in one pass. Any other
              // header is left for the outer loop.
              do {list.Add(source.ReadInt32());}
              while (source.TryReadFieldHeader(field));
            }
            else
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // HasSubValue reports whether bytes remain inside the packed block. For example, a
              // block of three one-byte varints yields three ReadInt32 calls before it returns
              // false.
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Varint, source)) {list.Add(source.ReadInt32());}
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            }
            // The new values are appended after the existing ones. For example, existing [1, 2]
            // plus a run of [5, 0, 7] gives an array of length 2 + 3 = 5 holding [1, 2, 5, 0, 7].
            // If field 1 appears in two separate runs, the second run appends to the result of the
            // first.
            int oldLen = oldValue == null ? 0 : oldValue.Length;
            newValue = new int[oldLen + list.Count];
            if(oldLen != 0) oldValue.CopyTo(newValue, 0);
            list.CopyTo(newValue, oldLen);
            if(newValue != null) instance.TextIds = newValue;
            break;
          }
          case 2: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level3DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level3DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            // A plain scalar read overwrites the property, so if field 2 occurs twice the last
            // value wins.
            int tmpR4 = source.ReadInt32();
            instance.FromBlock = tmpR4;
            break;
          }
          case 3: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level3DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level3DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR5 = source.ReadInt32();
            instance.ToBlock = tmpR5;
            break;
          }
          case 4: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level3DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level3DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR6 = source.ReadInt32();
            instance.Type = tmpR6;
            break;
          }
          default:
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level3DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level3DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            source.SkipField();
            break;
          }
      }
      if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level3DTO result_of_null = new global::Dalvitro.Unity.TTT.Runtime.Level3DTO(); global::ProtoBuf.ProtoReader.NoteObject(result_of_null, source); instance = result_of_null;}
      return instance;
    }
    /// <summary>
    /// Writes a BlockDTO: Id as field 1 (omitted when zero), Data as nested field 2 and Steering as
    /// nested field 3. Both nested fields are skipped entirely when null.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.Runtime.BlockDTO instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Dalvitro.Unity.TTT.Runtime.BlockDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.Runtime.BlockDTO), instance.GetType());
      int tmp1 = instance.Id;
      if(tmp1 != 0)
      {
            int value = tmp1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      global::Dalvitro.Unity.TTT.Runtime.Level3DTO tmp2 = instance.Data;
      // A null child writes no header at all, so the reader sees no field 2 and keeps whatever
      // Data the target instance already had.
      if(tmp2 != null)
      {
            // Nested messages use WireType.String, meaning length-delimited, so a reader can find
            // the end of the child without knowing its layout.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // StartSubItem reserves room for the length prefix, the nested Write fills in the
            // body, and EndSubItem completes the length. The three calls must stay in this order
            // and be paired per child, or the length written will not match the bytes that follow
            // it.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
            global::Dalvitro.Unity.TTT.Runtime.Serializer1.Write(tmp2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      global::Dalvitro.Unity.TTT.Runtime.SteeringDTO tmp3 = instance.Steering;
      if(tmp3 != null)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
            global::Dalvitro.Unity.TTT.Runtime.Serializer1.Write(tmp3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    /// <summary>
    /// Reads a BlockDTO. Nested Data and Steering are merged into the existing children, and every
    /// other field number is skipped.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.Runtime.BlockDTO Read(global::Dalvitro.Unity.TTT.Runtime.BlockDTO instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.BlockDTO r = new global::Dalvitro.Unity.TTT.Runtime.BlockDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR1 = source.ReadInt32();
            instance.Id = tmpR1;
            break;
          }
          case 2: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.BlockDTO r = new global::Dalvitro.Unity.TTT.Runtime.BlockDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            // Passing the current Data lets the Level3DTO reader append TextIds to an existing
            // array instead of starting over.
            global::Dalvitro.Unity.TTT.Runtime.Level3DTO tmp2 = instance.Data;
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Dalvitro.Unity.TTT.Runtime.Level3DTO tmpR2 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read(tmp2, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
            global::Dalvitro.Unity.TTT.Runtime.Level3DTO val = tmpR2;
            if(val != null) instance.Data = val;
            break;
          }
          case 3: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.BlockDTO r = new global::Dalvitro.Unity.TTT.Runtime.BlockDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            global::Dalvitro.Unity.TTT.Runtime.SteeringDTO tmp3 = instance.Steering;
            global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // The SteeringDTO Read below creates a child when tmp3 is null, so after this case
            // Steering is always set.
            global::Dalvitro.Unity.TTT.Runtime.SteeringDTO tmpR3 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read(tmp3, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token3, source);
            global::Dalvitro.Unity.TTT.Runtime.SteeringDTO val = tmpR3;
            if(val != null) instance.Steering = val;
            break;
          }
          default:
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.BlockDTO r = new global::Dalvitro.Unity.TTT.Runtime.BlockDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            source.SkipField();
            break;
          }
      }
      if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.BlockDTO result_of_null = new global::Dalvitro.Unity.TTT.Runtime.BlockDTO(); global::ProtoBuf.ProtoReader.NoteObject(result_of_null, source); instance = result_of_null;}
      return instance;
    }
    /// <summary>
    /// Writes a SteeringDTO: Empty as field 1 and Start, Stop, Type, Step, Begin and End as varint
    /// fields 2 to 7. Each is omitted when false or zero.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.Runtime.SteeringDTO instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Dalvitro.Unity.TTT.Runtime.SteeringDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.Runtime.SteeringDTO), instance.GetType());
      bool tmp1 = instance.Empty;
      // A bool is written only when true. A false Empty is left off the wire and comes back as
      // false only if the target object starts with false.
      if(tmp1)
      {
            bool value = tmp1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
            // WriteBoolean emits a one-byte varint under the header just written.
            global::ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
      }
      int tmp2 = instance.Start;
      if(tmp2 != 0)
      {
            int value = tmp2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp3 = instance.Stop;
      if(tmp3 != 0)
      {
            int value = tmp3;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp4 = instance.Type;
      if(tmp4 != 0)
      {
            int value = tmp4;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp5 = instance.Step;
      if(tmp5 != 0)
      {
            int value = tmp5;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp6 = instance.Begin;
      if(tmp6 != 0)
      {
            int value = tmp6;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp7 = instance.End;
      if(tmp7 != 0)
      {
            int value = tmp7;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
    }
    /// <summary>
    /// Reads a SteeringDTO field by field. Each case overwrites exactly one property, and fields
    /// missing from the data keep their current values.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.Runtime.SteeringDTO Read(global::Dalvitro.Unity.TTT.Runtime.SteeringDTO instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO r = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            // ReadBoolean reads a varint, so this case expects field 1 to be varint-encoded as the
            // Write above produces it.
            bool tmpR7 = source.ReadBoolean();
            instance.Empty = tmpR7;
            break;
          }
          case 2: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO r = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR8 = source.ReadInt32();
            instance.Start = tmpR8;
            break;
          }
          case 3: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO r = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR9 = source.ReadInt32();
            instance.Stop = tmpR9;
            break;
          }
          case 4: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO r = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR10 = source.ReadInt32();
            instance.Type = tmpR10;
            break;
          }
          case 5: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO r = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR11 = source.ReadInt32();
            instance.Step = tmpR11;
            break;
          }
          case 6: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO r = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR12 = source.ReadInt32();
            instance.Begin = tmpR12;
            break;
          }
          case 7: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO r = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR13 = source.ReadInt32();
            instance.End = tmpR13;
            break;
          }
          default:
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO r = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            source.SkipField();
            break;
          }
      }
      if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.SteeringDTO result_of_null = new global::Dalvitro.Unity.TTT.Runtime.SteeringDTO(); global::ProtoBuf.ProtoReader.NoteObject(result_of_null, source); instance = result_of_null;}
      return instance;
    }
    /// <summary>
    /// Writes a TranslationDTO: Item1 and Item2 as nested Vector2DTO messages (fields 1 and 2),
    /// Item3 as a 32-bit float (field 3) and Item4 as a bool (field 4). Null children, a zero float
    /// and false are omitted.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.Runtime.TranslationDTO instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Dalvitro.Unity.TTT.Runtime.TranslationDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.Runtime.TranslationDTO), instance.GetType());
      global::Dalvitro.Unity.TTT.Runtime.Vector2DTO tmp1 = instance.Item1;
      if(tmp1 != null)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, dest);
            global::Dalvitro.Unity.TTT.Runtime.Serializer1.Write(tmp1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      global::Dalvitro.Unity.TTT.Runtime.Vector2DTO tmp2 = instance.Item2;
      if(tmp2 != null)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
            global::Dalvitro.Unity.TTT.Runtime.Serializer1.Write(tmp2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      float tmp3 = instance.Item3;
      // The comparison treats -0.0f as equal to zero, so negative zero is not written and reads
      // back as whatever the object already holds. NaN compares unequal to zero, so it is written.
      if(tmp3 != (float)(0))
      {
            float value = tmp3;
            // Floats use Fixed32, meaning exactly four little-endian bytes, instead of a varint.
            // ReadSingle on the reading side expects the same wire type.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, dest);
      }
      bool tmp4 = instance.Item4;
      if(tmp4)
      {
            bool value = tmp4;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
      }
    }
    /// <summary>
    /// Reads a TranslationDTO. The two vector fields are merged into existing Vector2DTO children,
    /// while the float and bool fields overwrite their properties directly.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.Runtime.TranslationDTO Read(global::Dalvitro.Unity.TTT.Runtime.TranslationDTO instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TranslationDTO r = new global::Dalvitro.Unity.TTT.Runtime.TranslationDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            global::Dalvitro.Unity.TTT.Runtime.Vector2DTO tmp1 = instance.Item1;
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // The existing Item1, possibly null, is handed to the Vector2DTO reader, which fills
            // it in or supplies a new object.
            global::Dalvitro.Unity.TTT.Runtime.Vector2DTO tmpR14 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read(tmp1, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
            global::Dalvitro.Unity.TTT.Runtime.Vector2DTO val = tmpR14;
            if(val != null) instance.Item1 = val;
            break;
          }
          case 2: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TranslationDTO r = new global::Dalvitro.Unity.TTT.Runtime.TranslationDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            global::Dalvitro.Unity.TTT.Runtime.Vector2DTO tmp2 = instance.Item2;
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            global::Dalvitro.Unity.TTT.Runtime.Vector2DTO tmpR15 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read(tmp2, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
            global::Dalvitro.Unity.TTT.Runtime.Vector2DTO val = tmpR15;
            if(val != null) instance.Item2 = val;
            break;
          }
          case 3: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TranslationDTO r = new global::Dalvitro.Unity.TTT.Runtime.TranslationDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            // ReadSingle consumes the four Fixed32 bytes written for field 3.
            float tmpR16 = source.ReadSingle();
            instance.Item3 = tmpR16;
            break;
          }
          case 4: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TranslationDTO r = new global::Dalvitro.Unity.TTT.Runtime.TranslationDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            bool tmpR17 = source.ReadBoolean();
            instance.Item4 = tmpR17;
            break;
          }
          default:
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TranslationDTO r = new global::Dalvitro.Unity.TTT.Runtime.TranslationDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            source.SkipField();
            break;
          }
      }
      if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TranslationDTO result_of_null = new global::Dalvitro.Unity.TTT.Runtime.TranslationDTO(); global::ProtoBuf.ProtoReader.NoteObject(result_of_null, source); instance = result_of_null;}
      return instance;
    }
    /// <summary>
    /// Writes a TextDTO. Id, Size, Color and Style are varint fields 1, 3, 4 and 6, Text is string
    /// field 2, and Scale is Fixed32 field 5. Zero numbers and a null Text are omitted.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.Runtime.TextDTO instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Dalvitro.Unity.TTT.Runtime.TextDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.Runtime.TextDTO), instance.GetType());
      int tmp1 = instance.Id;
      if(tmp1 != 0)
      {
            int value = tmp1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      string tmp2 = instance.Text;
      // Only null is skipped, so an empty string is still written as field 2 with length 0. It
      // therefore reads back as an empty string and not as the prior value.
      if(tmp2 != null)
      {
            string value = tmp2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // WriteString writes the length prefix followed by the UTF-8 bytes of the text.
            global::ProtoBuf.ProtoWriter.WriteString(value, dest);
      }
      int tmp3 = instance.Size;
      if(tmp3 != 0)
      {
            int value = tmp3;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp4 = instance.Color;
      if(tmp4 != 0)
      {
            int value = tmp4;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      float tmp5 = instance.Scale;
      if(tmp5 != (float)(0))
      {
            float value = tmp5;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
            global::ProtoBuf.ProtoWriter.WriteSingle(value, dest);
      }
      int tmp6 = instance.Style;
      if(tmp6 != 0)
      {
            int value = tmp6;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
    }
    /// <summary>
    /// Reads a TextDTO. Each of the six known fields overwrites one property, and unknown fields
    /// are skipped.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.Runtime.TextDTO Read(global::Dalvitro.Unity.TTT.Runtime.TextDTO instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TextDTO r = new global::Dalvitro.Unity.TTT.Runtime.TextDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR1 = source.ReadInt32();
            instance.Id = tmpR1;
            break;
          }
          case 2: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TextDTO r = new global::Dalvitro.Unity.TTT.Runtime.TextDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            // ReadString consumes the length-prefixed UTF-8 payload. The null check below keeps
            // the current Text if no string object is produced.
            string tmpR2 = source.ReadString();
            if(tmpR2 != null) instance.Text = tmpR2;
            break;
          }
          case 3: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TextDTO r = new global::Dalvitro.Unity.TTT.Runtime.TextDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR3 = source.ReadInt32();
            instance.Size = tmpR3;
            break;
          }
          case 4: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TextDTO r = new global::Dalvitro.Unity.TTT.Runtime.TextDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR4 = source.ReadInt32();
            instance.Color = tmpR4;
            break;
          }
          case 5: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TextDTO r = new global::Dalvitro.Unity.TTT.Runtime.TextDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            // Field 5 must be Fixed32, matching the WriteSingle in the Write above.
            float tmpR5 = source.ReadSingle();
            instance.Scale = tmpR5;
            break;
          }
          case 6: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TextDTO r = new global::Dalvitro.Unity.TTT.Runtime.TextDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR6 = source.ReadInt32();
            instance.Style = tmpR6;
            break;
          }
          default:
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TextDTO r = new global::Dalvitro.Unity.TTT.Runtime.TextDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            source.SkipField();
            break;
          }
      }
      if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.TextDTO result_of_null = new global::Dalvitro.Unity.TTT.Runtime.TextDTO(); global::ProtoBuf.ProtoReader.NoteObject(result_of_null, source); instance = result_of_null;}
      return instance;
    }
    /// <summary>
    /// Writes a PageDTO: each non-null Lines entry as nested field 1, Width and Height as fields 2
    /// and 3, each TextIds element as unpacked field 4 and Type as field 5.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.Runtime.PageDTO instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Dalvitro.Unity.TTT.Runtime.PageDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.Runtime.PageDTO), instance.GetType());
      global::Dalvitro.Unity.TTT.Runtime.LineDTO[] tmp1 = instance.Lines;
      if(tmp1 != null)
      for(int i1=0; i1<tmp1.Length; i1++)
      {
            // Each array element gets its own field-1 header and its own sub-item, which is how a
            // repeated message is encoded.
            global::Dalvitro.Unity.TTT.Runtime.LineDTO loopValue = tmp1[i1];
            if(loopValue == null) continue; // don't write nulls
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // A separate sub-item token is opened and closed for every line, so the length of each
            // line is fixed independently of the others.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(loopValue, dest);
            global::Dalvitro.Unity.TTT.Runtime.Serializer1.Write(loopValue, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      int tmp2 = instance.Width;
      if(tmp2 != 0)
      {
            int value = tmp2;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp3 = instance.Height;
      if(tmp3 != 0)
      {
            int value = tmp3;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      // As with Level3DTO, zeros inside the array are still written, since only the array
      // reference is checked for null. For example, [0, 3] produces two field-4 entries.
      int[] tmp4 = instance.TextIds;
      if(tmp4 != null)
      for(int i4=0; i4<tmp4.Length; i4++)
      {
            int value = tmp4[i4];
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
      int tmp5 = instance.Type;
      if(tmp5 != 0)
      {
            int value = tmp5;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Varint, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
      }
    }
    /// <summary>
    /// Reads a PageDTO. Repeated Lines and TextIds are appended to any existing arrays, and the
    /// scalars Width, Height and Type are overwritten.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.Runtime.PageDTO Read(global::Dalvitro.Unity.TTT.Runtime.PageDTO instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.PageDTO r = new global::Dalvitro.Unity.TTT.Runtime.PageDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            global::Dalvitro.Unity.TTT.Runtime.LineDTO[] oldArr = instance.Lines;
            global::Dalvitro.Unity.TTT.Runtime.LineDTO loopValue;
            global::Dalvitro.Unity.TTT.Runtime.LineDTO[] newArr;
            System.Collections.Generic.List<global::Dalvitro.Unity.TTT.Runtime.LineDTO> list = new System.Collections.Generic.List<global::Dalvitro.Unity.TTT.Runtime.LineDTO>();
            // The field number is saved so that TryReadFieldHeader only keeps consuming
            // consecutive line entries and stops at the first header with another number.
            int field = source.FieldNumber;
            do {
            // Each line is its own length-delimited sub-item, opened and closed inside the loop.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Every line is read into a fresh object by passing null, unlike the single nested
            // fields elsewhere, so existing lines are never merged with incoming ones.
            global::Dalvitro.Unity.TTT.Runtime.LineDTO tmpR21 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read((global::Dalvitro.Unity.TTT.Runtime.LineDTO)null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            loopValue = tmpR21;
                    // The value returned by the LineDTO reader is added as it is, with no null
                    // filter.
                    list.Add(loopValue);
                }
                while (source.TryReadFieldHeader(field));
            // The lines read here are appended after the existing ones. For example, 2 old lines
            // plus 3 read give a 5-element array with the old lines first. Lines are never packed,
            // so there is no packed branch here.
            int oldLen = oldArr == null ? 0 : oldArr.Length;
            newArr = new global::Dalvitro.Unity.TTT.Runtime.LineDTO[oldLen + list.Count];
            if(oldLen != 0) oldArr.CopyTo(newArr, 0);
            list.CopyTo(newArr, oldLen);
            if(newArr != null) instance.Lines = newArr;
            break;
          }
          case 2: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.PageDTO r = new global::Dalvitro.Unity.TTT.Runtime.PageDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR2 = source.ReadInt32();
            instance.Width = tmpR2;
            break;
          }
          case 3: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.PageDTO r = new global::Dalvitro.Unity.TTT.Runtime.PageDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR3 = source.ReadInt32();
            instance.Height = tmpR3;
            break;
          }
          case 4: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.PageDTO r = new global::Dalvitro.Unity.TTT.Runtime.PageDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int[] oldValue = instance.TextIds;
            int[] newValue;
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
            // The TextIds field accepts both the packed and unpacked forms, exactly as in the
            // Level3DTO reader, and appends the values to the current array.
            if(source.WireType != global::ProtoBuf.WireType.String)
            {
              int field = source.FieldNumber;
              do {list.Add(source.ReadInt32());}
              while (source.TryReadFieldHeader(field));
            }
            else
            {
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Varint, source)) {list.Add(source.ReadInt32());}
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            }
            int oldLen = oldValue == null ? 0 : oldValue.Length;
            newValue = new int[oldLen + list.Count];
            if(oldLen != 0) oldValue.CopyTo(newValue, 0);
            list.CopyTo(newValue, oldLen);
            if(newValue != null) instance.TextIds = newValue;
            break;
          }
          case 5: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.PageDTO r = new global::Dalvitro.Unity.TTT.Runtime.PageDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            int tmpR5 = source.ReadInt32();
            instance.Type = tmpR5;
            break;
          }
          default:
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.PageDTO r = new global::Dalvitro.Unity.TTT.Runtime.PageDTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            source.SkipField();
            break;
          }
      }
      if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.PageDTO result_of_null = new global::Dalvitro.Unity.TTT.Runtime.PageDTO(); global::ProtoBuf.ProtoReader.NoteObject(result_of_null, source); instance = result_of_null;}
      return instance;
    }
    /// <summary>
    /// Writes a Level2DTO, which carries only a nested Level1DTO as field 1. A null Level produces
    /// an empty message.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.Runtime.Level2DTO instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Dalvitro.Unity.TTT.Runtime.Level2DTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.Runtime.Level2DTO), instance.GetType());
      global::Dalvitro.Unity.TTT.Runtime.Level1DTO tmp1 = instance.Level;
      if(tmp1 != null)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // The Level1DTO is written inside its own length-delimited sub-item, and the token is
            // closed as soon as its Write returns.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp1, dest);
            global::Dalvitro.Unity.TTT.Runtime.Serializer1.Write(tmp1, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    /// <summary>
    /// Reads a Level2DTO. Field 1 is merged into any existing Level, and everything else is
    /// skipped.
    /// </summary>
    private static global::Dalvitro.Unity.TTT.Runtime.Level2DTO Read(global::Dalvitro.Unity.TTT.Runtime.Level2DTO instance, global::ProtoBuf.ProtoReader source) {
      int num;
      while((num = source.ReadFieldHeader()) > 0) {
        switch (num) {
          case 1: {
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level2DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level2DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            global::Dalvitro.Unity.TTT.Runtime.Level1DTO tmp1 = instance.Level;
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // The existing Level is passed in so that the Level1DTO reader merges Data,
            // Translation and Motion into it. That reader always returns an object, so Level is
            // always set once field 1 is present.
            global::Dalvitro.Unity.TTT.Runtime.Level1DTO tmpR18 = global::Dalvitro.Unity.TTT.Runtime.Serializer1.Read(tmp1, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
            global::Dalvitro.Unity.TTT.Runtime.Level1DTO val = tmpR18;
            if(val != null) instance.Level = val;
            break;
          }
          default:
            if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level2DTO r = new global::Dalvitro.Unity.TTT.Runtime.Level2DTO(); global::ProtoBuf.ProtoReader.NoteObject(r, source); instance = r;}
            source.SkipField();
            break;
          }
      }
      if(instance == null) {global::Dalvitro.Unity.TTT.Runtime.Level2DTO result_of_null = new global::Dalvitro.Unity.TTT.Runtime.Level2DTO(); global::ProtoBuf.ProtoReader.NoteObject(result_of_null, source); instance = result_of_null;}
      return instance;
    }
    /// <summary>
    /// Writes a DataElementDTO: Key as string field 1, Item1 as a nested DataFileDTO in field 2 and
    /// Item2 as a nested DataDTO in field 3. Null entries are omitted.
    /// </summary>
    private static void Write(global::Dalvitro.Unity.TTT.Runtime.DataElementDTO instance, global::ProtoBuf.ProtoWriter dest) {
      if(instance.GetType() != typeof(global::Dalvitro.Unity.TTT.Runtime.DataElementDTO)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.Runtime.DataElementDTO), instance.GetType());
      // A null Key writes nothing, while an empty Key still writes a zero-length string.
      string tmp1 = instance.Key;
      if(tmp1 != null)
      {
            string value = tmp1;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(value, dest);
      }
      // Both child objects follow the same sequence of header, StartSubItem, nested Write and
      // EndSubItem, using the DataFileDTO and DataDTO overloads of Write.
      global::Dalvitro.Unity.TTT.Runtime.DataFileDTO tmp2 = instance.Item1;
      if(tmp2 != null)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp2, dest);
            global::Dalvitro.Unity.TTT.Runtime.Serializer1.Write(tmp2, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
      global::Dalvitro.Unity.TTT.Runtime.DataDTO tmp3 = instance.Item2;
      if(tmp3 != null)
      {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, dest);
            global::Dalvitro.Unity.TTT.Runtime.Serializer1.Write(tmp3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
  }
}
