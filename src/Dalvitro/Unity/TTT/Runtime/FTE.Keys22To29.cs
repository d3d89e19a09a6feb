/*
 * Converts a group of message types to and from the protobuf wire format using static overloads:
 * BB writes an instance with a ProtoWriter, and CB reads one from a ProtoReader or merges into an
 * existing one. Each writer emits its fields in ascending field-number order. It leaves out null
 * references and plain value fields equal to their default, and recurses into nested messages
 * between StartSubItem and EndSubItem so each nested payload is length-prefixed. Each reader loops
 * over field headers until ReadFieldHeader returns zero. It creates its target object only when
 * the first field arrives or after the loop, and merges into any object the caller passed in.
 * Repeated fields are appended to existing arrays rather than replacing them, and unrecognised
 * field numbers are skipped, so they do not stop the read.
 */
namespace Dalvitro.Unity.TTT.Runtime {
  using global::ProtoBuf.Meta;
  public sealed partial class FTE : TypeModel {
    /// <summary>
    /// Reads a PYD, merging into obj when it is non-null. Fields 1 to 6 each hold one nested
    /// message, and any other field number is skipped. The returned object is never null, because
    /// the block after the loop creates one if no field did. Example: data holding only field 3
    /// yields a PYD whose CB is set and whose other properties keep their previous values, or their
    /// initial values when obj was null.
    /// </summary>
    private static PYD CB(PYD obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      // ReadFieldHeader returns the next field number and returns zero at the end of the current
      // message or sub-item, which ends the loop. The header's wire type stays on the reader for
      // the read call made inside the case.
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
              // The instance is created only when a field arrives, so a caller-supplied obj is
              // filled in place rather than replaced. NoteObject registers the new instance with
              // the reader before any of its nested content is read.
              if(obj == null) {
                  PYD created = new PYD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    // The current value is passed into the nested read, so a second occurrence of
                    // field 1 merges into the object built by the first instead of replacing it.
                    LZD current = obj.AB;
                    // StartSubItem reads the length prefix and confines the reader to that nested
                    // payload. EndSubItem must then be called with the same token to leave the
                    // payload and return to the outer message, so the two calls have to stay
                    // paired around the nested read.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      LZD read = CB(current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    LZD value = read;
                    // Assignment happens only for a non-null result, so a null would leave the
                    // existing property untouched.
                    if((value is object)) {
                      obj.AB = value;
                    }
                  }
                  // Here continue and break both lead back to the header loop, because break only
                  // leaves the switch.
                  continue;
          // Fields 2 to 6 follow the same merge pattern as field 1, but each reaches its type
          // through the CB overload that takes OXD.
          case 2:
              if(obj == null) {
                  PYD created = new PYD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    VYD current = obj.BB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // The current value is widened to OXD for the call, and the result is cast
                      // back to VYD. The cast throws InvalidCastException if that overload returns
                      // an object of a different type. A null result passes the cast and is
                      // filtered out below.
                      VYD read = (VYD)CB((OXD)current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    VYD value = read;
                    if((value is object)) {
                      obj.BB = value;
                    }
                  }
                  continue;
          case 3:
              if(obj == null) {
                  PYD created = new PYD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    CYD current = obj.CB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // Same OXD route as field 2, with the result cast to CYD.
                      CYD read = (CYD)CB((OXD)current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    CYD value = read;
                    if((value is object)) {
                      obj.CB = value;
                    }
                  }
                  continue;
          case 4:
              if(obj == null) {
                  PYD created = new PYD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    RXD current = obj.DB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // Same OXD route, with the result cast to RXD.
                      RXD read = (RXD)CB((OXD)current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    RXD value = read;
                    if((value is object)) {
                      obj.DB = value;
                    }
                  }
                  continue;
          case 5:
              if(obj == null) {
                  PYD created = new PYD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    WXD current = obj.EB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // Same OXD route, with the result cast to WXD.
                      WXD read = (WXD)CB((OXD)current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    WXD value = read;
                    if((value is object)) {
                      obj.EB = value;
                    }
                  }
                  continue;
          case 6:
              if(obj == null) {
                  PYD created = new PYD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    PXD current = obj.FB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // Same OXD route, with the result cast to PXD.
                      PXD read = (PXD)CB((OXD)current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    PXD value = read;
                    if((value is object)) {
                      obj.FB = value;
                    }
                  }
                  continue;
// Even an unrecognised field causes the instance to be created. SkipField then discards the
// payload according to its wire type, so data holding only unknown fields yields an empty PYD
// rather than null.
default:
              if(obj == null) {
                  PYD created = new PYD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                reader.SkipField();
                break;
        }
      }
      // Reached with obj still null only when the message had no fields and the caller passed
      // null. An empty payload therefore returns a fresh, registered instance.
      if(obj == null) {
        PYD created = new PYD();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes an NXD as up to three fields. Each non-null element of DB becomes its own field-1
    /// sub-message, BB becomes field 2, and CB becomes field 3 when it has a value. Null array
    /// entries are skipped, so an array [a, null, b] reads back as two elements and the indices
    /// after the null shift down by one.
    /// </summary>
    private static void BB(NXD obj, global::ProtoBuf.ProtoWriter writer) {
      // Only the exact type is accepted. An instance of a subclass makes ThrowUnexpectedSubtype
      // raise an exception before anything is written.
      if(obj.GetType() != typeof(NXD)) TypeModel.ThrowUnexpectedSubtype(typeof(NXD), obj.GetType());
      {
        ZYD[] items = obj.DB;
        // A null array writes nothing, and so does an empty one, so the two cannot be told apart
        // on the wire. After a read, the property keeps whatever it already held.
        if(items == null) {
        } else {
          for(int i = 0; i < items.Length; ++i) {
            ZYD item = items[i];
            if(item == null) {
            } else {
              // Each element gets its own header with wire type String, which marks a
              // length-delimited payload. The reader's TryReadFieldHeader loop collects these
              // repeated headers into one array.
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
              // StartSubItem and EndSubItem bracket the nested write so that its length prefix
              // matches what was written. They must stay balanced around the recursive BB call.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
              // Overload resolution on the static type ZYD chooses the writer used for each
              // element.
              BB(item, writer);
              global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
          }
        }
      }
      {
        // A null BB writes no field 2. A later read then leaves the target's BB unchanged, which
        // for a new instance means its initial value.
        BZD item = obj.BB;
        if(item == null) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          BB(item, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        // A nullable int is written whenever it has a value, zero included. This differs from the
        // plain int fields elsewhere, which skip zero, so a CB of 0 survives a round trip as 0
        // rather than coming back as absent.
        int? value = obj.CB;
        if(value != null) {
          int context = value.GetValueOrDefault();
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
    }
    /// <summary>
    /// Reads an NXD or merges into one. Field 1 appends ZYD elements to DB, field 2 merges into the
    /// existing BB, field 3 overwrites CB, and any other field is skipped.
    /// </summary>
    private static NXD CB(NXD obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
              if(obj == null) {
                  NXD created = new NXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    // Repeated field 1 is appended, not replaced: the elements read now are placed
                    // after those already in DB. Example: DB holding 2 items plus a run of 3
                    // field-1 entries gives a new array of 5 with the old 2 first.
                    ZYD[] existing = obj.DB;
                    ZYD[] merged;
                    System.Collections.Generic.List<ZYD> list = new System.Collections.Generic.List<ZYD>();
                    // The field number is taken from the reader so the do-while can keep consuming
                    // consecutive entries of this same field.
                    fieldNumber = reader.FieldNumber;
                    do {
                      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // Each element is read into a new object by passing null, so elements never
                      // merge into one another.
                      list.Add(CB((ZYD)null, reader));
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    int count;
                    // count holds the existing length, or 0 when DB is null, and serves as the
                    // offset where the new elements start.
                    merged = new ZYD[(count = (existing == null ? 0 : existing.Length)) + list.Count];
                    if(count != 0) existing.CopyTo(merged, 0);
                    list.CopyTo(merged, count);
                    if((merged is object)) {
                      obj.DB = merged;
                    }
                  }
                  continue;
          case 2:
              if(obj == null) {
                  NXD created = new NXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    // Passing the current BB lets repeated field-2 occurrences merge into a single
                    // object, following the protobuf rule for singular embedded messages.
                    BZD current = obj.BB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      BZD read = CB(current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    BZD value = read;
                    if((value is object)) {
                      obj.BB = value;
                    }
                  }
                  continue;
          case 3:
              if(obj == null) {
                  NXD created = new NXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                // For a scalar field the last occurrence wins: a later field 3 overwrites any
                // earlier value.
                obj.CB = reader.ReadInt32();
                break;
default:
              if(obj == null) {
                  NXD created = new NXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                reader.SkipField();
                break;
        }
      }
      if(obj == null) {
        NXD created = new NXD();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes QXD's nine members as fields 1 to 9 in order. An int is left out when it is zero, the
    /// float when it equals 0.0f, and the string when it is null, so the reader sees them as absent
    /// and leaves the target's current values in place.
    /// </summary>
    private static void BB(QXD obj, global::ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(QXD)) TypeModel.ThrowUnexpectedSubtype(typeof(QXD), obj.GetType());
      {
        int context = obj.AB;
        // Zero counts as absent here. A value of 0 writes nothing, and on read the property keeps
        // its previous value, which is 0 only for a newly created instance.
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        int context = obj.BB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        int context = obj.CB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        string context = obj.DB;
        // Only null is skipped; an empty string is still written as a zero-length field 4.
        if(context == null) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(context, writer);
        }
      }
      {
        int context = obj.EB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        int context = obj.FB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        int context = obj.GB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        float context = obj.HB;
        // The comparison uses float equality. So -0.0f equals the default and is not written,
        // while NaN never equals anything and is always written.
        if(context == default(float)) {
        } else {
          // The Fixed32 wire type stores the float as four little-endian bytes rather than as a
          // varint.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
          global::ProtoBuf.ProtoWriter.WriteSingle(context, writer);
        }
      }
      {
        int context = obj.IB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
    }
    /// <summary>
    /// Reads a QXD or merges into one. Each known field overwrites its property, so when merging,
    /// only fields present in the data change the existing instance.
    /// </summary>
    private static QXD CB(QXD obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.AB = reader.ReadInt32();
                break;
          case 2:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.BB = reader.ReadInt32();
                break;
          case 3:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.CB = reader.ReadInt32();
                break;
          case 4:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    // A present string, including an empty one, replaces DB. A null from the
                    // reader leaves DB as it was.
                    string s = reader.ReadString();
                    if((s is object)) {
                      obj.DB = s;
                    }
                  }
                  break;
          case 5:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.EB = reader.ReadInt32();
                break;
          case 6:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.FB = reader.ReadInt32();
                break;
          case 7:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.GB = reader.ReadInt32();
                break;
          case 8:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                // Field 8 is read as a single-precision float, matching the Fixed32 header the
                // writer puts on it.
                obj.HB = reader.ReadSingle();
                break;
          case 9:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.IB = reader.ReadInt32();
                break;
default:
              if(obj == null) {
                  QXD created = new QXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                reader.SkipField();
                break;
        }
      }
      if(obj == null) {
        QXD created = new QXD();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes SXD as follows: CB and DB go to fields 1 and 2 when non-zero, each non-null EB
    /// element becomes a field-3 sub-message, and every FB value is written as its own field-4
    /// entry.
    /// </summary>
    private static void BB(SXD obj, global::ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(SXD)) TypeModel.ThrowUnexpectedSubtype(typeof(SXD), obj.GetType());
      {
        int context = obj.CB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        int context = obj.DB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        EZD[] items = obj.EB;
        if(items == null) {
        } else {
          for(int i = 0; i < items.Length; ++i) {
            EZD item = items[i];
            if(item == null) {
            } else {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
              BB(item, writer);
              global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
          }
        }
      }
      {
        // A null FB writes nothing, and neither does an empty one.
        int[] values = obj.FB;
        if(values == null) {
        } else {
          // Array elements are written with one header each, unpacked, and zeros are not skipped.
          // So [0, 5] writes two entries and reads back as [0, 5].
          for(int i = 0; i < values.Length; ++i) {
            int value = values[i];
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
          }
        }
      }
    }
    /// <summary>
    /// Reads an SXD or merges into one. Fields 1 and 2 overwrite scalars, while fields 3 and 4
    /// append to the existing EB and FB arrays, and other fields are skipped.
    /// </summary>
    private static SXD CB(SXD obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
              if(obj == null) {
                  SXD created = new SXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.CB = reader.ReadInt32();
                break;
          case 2:
              if(obj == null) {
                  SXD created = new SXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.DB = reader.ReadInt32();
                break;
          case 3:
              if(obj == null) {
                  SXD created = new SXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    // Elements are appended after the existing EB elements, in the same way as
                    // NXD.DB.
                    EZD[] existing = obj.EB;
                    EZD[] merged;
                    System.Collections.Generic.List<EZD> list = new System.Collections.Generic.List<EZD>();
                    fieldNumber = reader.FieldNumber;
                    do {
                      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // Each EZD is read into a new instance by passing null.
                      list.Add(CB((EZD)null, reader));
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    int count;
                    merged = new EZD[(count = (existing == null ? 0 : existing.Length)) + list.Count];
                    if(count != 0) existing.CopyTo(merged, 0);
                    list.CopyTo(merged, count);
                    if((merged is object)) {
                      obj.EB = merged;
                    }
                  }
                  continue;
          case 4:
              if(obj == null) {
                  SXD created = new SXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    // FB accepts both layouts for a repeated field: separate Variant entries that
                    // each have their own header, and a packed block in which one length-delimited
                    // field holds the varints back to back. In both cases the values are appended
                    // after FB's existing ones.
                    int[] existing = obj.FB;
                    int[] merged;
                    System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
                    // A wire type other than String means unpacked entries, which is the form the
                    // writer above always produces.
                    if(reader.WireType != global::ProtoBuf.WireType.String) {
                      fieldNumber = reader.FieldNumber;
                      // Each pass reads one varint, and TryReadFieldHeader continues only while
                      // the next header is again field 4.
                      do list.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(fieldNumber));
                    } else {
                      // In the packed form, HasSubValue reports whether bytes remain inside the
                      // block. A block holding the varints for 1, 2 and 3 appends three values,
                      // and an empty block appends none.
                      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) list.Add(reader.ReadInt32());
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    int count;
                    // Example: an FB of [7] plus a packed block of [1, 2] yields the array [7, 1,
                    // 2].
                    merged = new int[(count = (existing == null ? 0 : existing.Length)) + list.Count];
                    if(count != 0) existing.CopyTo(merged, 0);
                    list.CopyTo(merged, count);
                    if((merged is object)) {
                      obj.FB = merged;
                    }
                  }
                  continue;
default:
              if(obj == null) {
                  SXD created = new SXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                reader.SkipField();
                break;
        }
      }
      if(obj == null) {
        SXD created = new SXD();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes TXD as an SXD sub-message in field 1 and a nullable int in field 2. The int is
    /// written whenever it has a value, zero included.
    /// </summary>
    private static void BB(TXD obj, global::ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(TXD)) TypeModel.ThrowUnexpectedSubtype(typeof(TXD), obj.GetType());
      {
        SXD item = obj.AB;
        if(item == null) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          BB(item, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        int? value = obj.BB;
        if(value != null) {
          int context = value.GetValueOrDefault();
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
    }
    /// <summary>
    /// Reads a TXD or merges into one. Field 1 merges into the SXD already held in AB, so two
    /// field-1 occurrences combine into one SXD, with its array fields concatenated across them.
    /// </summary>
    private static TXD CB(TXD obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
              if(obj == null) {
                  TXD created = new TXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    SXD current = obj.AB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      SXD read = CB(current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    SXD value = read;
                    if((value is object)) {
                      obj.AB = value;
                    }
                  }
                  continue;
          case 2:
              if(obj == null) {
                  TXD created = new TXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                // A present field 2 sets BB to the value read, zero included; an absent one leaves
                // BB as it was.
                obj.BB = reader.ReadInt32();
                break;
default:
              if(obj == null) {
                  TXD created = new TXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                reader.SkipField();
                break;
        }
      }
      if(obj == null) {
        TXD created = new TXD();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes the same first two fields as TXD, plus CB as field 3.
    /// </summary>
    private static void BB(UXD obj, global::ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(UXD)) TypeModel.ThrowUnexpectedSubtype(typeof(UXD), obj.GetType());
      {
        SXD item = obj.AB;
        if(item == null) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          BB(item, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        int? value = obj.BB;
        if(value != null) {
          int context = value.GetValueOrDefault();
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        bool context = obj.CB;
        // Booleans follow the same default rule as ints: only true is written. A false CB
        // therefore leaves the reader's current value untouched.
        if(context == default(bool)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteBoolean(context, writer);
        }
      }
    }
    /// <summary>
    /// Reads a UXD or merges into one. When field 3 is absent, CB keeps its current value, so
    /// merging into an instance whose CB is true leaves it true.
    /// </summary>
    private static UXD CB(UXD obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
              if(obj == null) {
                  UXD created = new UXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    SXD current = obj.AB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // The existing AB is merged into rather than replaced, as in the TXD reader.
                      SXD read = CB(current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    SXD value = read;
                    if((value is object)) {
                      obj.AB = value;
                    }
                  }
                  continue;
          case 2:
              if(obj == null) {
                  UXD created = new UXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.BB = reader.ReadInt32();
                break;
          case 3:
              if(obj == null) {
                  UXD created = new UXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.CB = reader.ReadBoolean();
                break;
default:
              if(obj == null) {
                  UXD created = new UXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                reader.SkipField();
                break;
        }
      }
      if(obj == null) {
        UXD created = new UXD();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes VXD as two optional sub-messages, a nullable int and a repeated DZD field. Field
    /// numbers do not follow the member letters here: BB is field 1, CB field 2, DB field 3 and EB
    /// field 4, matching the reader below.
    /// </summary>
    private static void BB(VXD obj, global::ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(VXD)) TypeModel.ThrowUnexpectedSubtype(typeof(VXD), obj.GetType());
      {
        ZYD item = obj.BB;
        if(item == null) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          BB(item, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        BZD item = obj.CB;
        if(item == null) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
          BB(item, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        // Written whenever it has a value, zero included, like the other nullable ints.
        int? value = obj.DB;
        if(value != null) {
          int context = value.GetValueOrDefault();
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        DZD[] items = obj.EB;
        if(items == null) {
        } else {
          // Null entries in EB are skipped, so they shift the indices of later elements after a
          // round trip.
          for(int i = 0; i < items.Length; ++i) {
            DZD item = items[i];
            if(item == null) {
            } else {
              global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
              BB(item, writer);
              global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
          }
        }
      }
    }
    /// <summary>
    /// Reads a VXD or merges into one. Fields 1 and 2 merge into the existing nested objects, field
    /// 3 overwrites DB, field 4 appends DZD elements to EB, and other fields are skipped.
    /// </summary>
    private static VXD CB(VXD obj, global::ProtoBuf.ProtoReader reader) {
      int fieldNumber;
      while((fieldNumber = reader.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
              if(obj == null) {
                  VXD created = new VXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    ZYD current = obj.BB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      ZYD read = CB(current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    ZYD value = read;
                    if((value is object)) {
                      obj.BB = value;
                    }
                  }
                  continue;
          case 2:
              if(obj == null) {
                  VXD created = new VXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    BZD current = obj.CB;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      BZD read = CB(current, reader);
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    BZD value = read;
                    if((value is object)) {
                      obj.CB = value;
                    }
                  }
                  continue;
          case 3:
              if(obj == null) {
                  VXD created = new VXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                obj.DB = reader.ReadInt32();
                break;
          case 4:
              if(obj == null) {
                  VXD created = new VXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                {
                    // Elements are appended after the existing EB entries, using the same
                    // run-by-run collection as NXD.DB.
                    DZD[] existing = obj.EB;
                    DZD[] merged;
                    System.Collections.Generic.List<DZD> list = new System.Collections.Generic.List<DZD>();
                    fieldNumber = reader.FieldNumber;
                    do {
                      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                      // Each DZD is read into a new instance by passing null.
                      list.Add(CB((DZD)null, reader));
                      global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    int count;
                    merged = new DZD[(count = (existing == null ? 0 : existing.Length)) + list.Count];
                    if(count != 0) existing.CopyTo(merged, 0);
                    list.CopyTo(merged, count);
                    if((merged is object)) {
                      obj.EB = merged;
                    }
                  }
                  continue;
default:
              if(obj == null) {
                  VXD created = new VXD();
                  global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                  obj = created;
                }
                reader.SkipField();
                break;
        }
      }
      if(obj == null) {
        VXD created = new VXD();
        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      return obj;
    }
    /// <summary>
    /// Writes XXD's six members as fields 1 to 6, leaving out zero ints, a float equal to 0.0f and
    /// a null string.
    /// </summary>
    private static void BB(XXD obj, global::ProtoBuf.ProtoWriter writer) {
      if(obj.GetType() != typeof(XXD)) TypeModel.ThrowUnexpectedSubtype(typeof(XXD), obj.GetType());
      {
        int context = obj.AB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        int context = obj.BB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        string context = obj.CB;
        // Only null is skipped, so an empty string is still written as field 3.
        if(context == null) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(context, writer);
        }
      }
      {
        int context = obj.DB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
      {
        float context = obj.EB;
        // This uses the same float comparison as QXD's field 8: -0.0f is skipped and NaN is
        // written.
        if(context == default(float)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
          global::ProtoBuf.ProtoWriter.WriteSingle(context, writer);
        }
      }
      {
        int context = obj.FB;
        if(context == default(int)) {
        } else {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(context, writer);
        }
      }
    }
  }
}
