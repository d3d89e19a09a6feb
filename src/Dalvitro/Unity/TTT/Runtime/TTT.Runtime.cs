/*
 * Serializes and deserializes a set of DTO types for protobuf-net through a TypeModel subclass.
 * GetKeyImpl maps a CLR type to an integer key, and the library then calls the Serialize or
 * Deserialize override with that key; its switch casts the object and forwards it to a typed
 * static overload. Each typed Serialize writes non-default members as numbered protobuf fields and
 * recurses into nested messages inside length-delimited sub-item blocks. Each typed Deserialize
 * loops over field headers, creates the instance lazily, merges values into any instance it was
 * given, and skips unknown fields.
 */
using Dalvitro.Unity.TTT.DTO;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed partial class TTT : TypeModel
    {
		/// <summary>
		/// Reads a Runner message from the current position until ReadFieldHeader returns 0, which
		/// marks the end of the message or sub-item, merging into the given instance when one is
		/// supplied. The int arrays in fields 1, 2, 3, 5 and 6 are appended to, field 4 overwrites
		/// WhiteCount, and any other field number is skipped. The result is never null: an empty
		/// payload yields a fresh Runner with its default members.
		/// </summary>
		static Runner Deserialize(Runner instance, ProtoBuf.ProtoReader source)
		{
			int num;
			// Each pass consumes one field header; num is the field number, and 0 ends the loop.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
				{
					// The instance is created only once a field is seen, and NoteObject registers
					// the new object with the reader right after construction, before any member
					// is set; every case repeats this guard.
					if (instance == null)
					{
						instance = new Runner();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
                    // Grid is captured before the new values are read so they can be appended to
                    // whatever it already holds rather than replacing it.
                    int[] grid = instance.Grid;
                    List<int> list = new List<int>();
                    // Repeated int32 values can arrive unpacked, with one Variant header per
                    // value, or packed, as a single length-delimited block (WireType.String); both
                    // layouts are accepted.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        // Unpacked form: the first value belongs to the header already read, and
                        // TryReadFieldHeader keeps consuming headers only while they repeat this
                        // same field number, so a consecutive run is gathered in one pass and a
                        // different field ends it.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed form: StartSubItem opens the length-delimited block, HasSubValue
                        // keeps returning true until the block's declared length is used up, and
                        // EndSubItem closes it so reading resumes after the block.
                        ProtoBuf.SubItemToken key = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(key, source);
                    }
                    // Builds a new array sized for the old plus the new elements, with a null Grid
                    // counted as length 0. Example: Grid [7, 8] and a packed block holding 1, 2, 3
                    // give length 2, a 5-element array, and a result of [7, 8, 1, 2, 3].
                    int[] array = grid;
                    int length = (array == null) ? 0 : array.Length;
                    int offset = length;
                    int[] array2 = new int[length + list.Count];
                    // Skips the copy when there are no existing elements, which also avoids
                    // calling CopyTo on a null Grid.
                    if (offset != 0)
                    {
                        grid.CopyTo(array2, 0);
                    }
                    // The new values start at offset, right after the existing ones. If field 1
                    // occurs again later in the stream, the next pass appends to this result in
                    // turn.
                    list.CopyTo(array2, offset);
                    int[] value = array2;
                    if (value != null)
                    {
                        instance.Grid = value;
                    }
					continue;
				}
				// WhiteHints goes through the same merge-and-append steps as Grid: both wire
				// layouts are accepted, null counts as empty, and new values are placed after the
				// existing ones.
				case 2:
				{
					if (instance == null)
					{
						instance = new Runner();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
                    int[] whiteHints = instance.WhiteHints;
                    List<int> list2 = new List<int>();
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber2 = source.FieldNumber;
                        do
                        {
                            list2.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber2));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken key2 = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list2.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(key2, source);
                    }
                    int[] array3 = whiteHints;
                    int length2 = (array3 == null) ? 0 : array3.Length;
                    int offset2 = length2;
                    int[] array4 = new int[length2 + list2.Count];
                    if (offset2 != 0)
                    {
                        whiteHints.CopyTo(array4, 0);
                    }
                    list2.CopyTo(array4, offset2);
                    int[] value2 = array4;
                    if (value2 != null)
                    {
                        instance.WhiteHints = value2;
                    }
					continue;
				}
				// Piximals uses the same append logic. For example, an existing [4] plus unpacked
				// values 5 and 6 becomes [4, 5, 6].
				case 3:
				{
					if (instance == null)
					{
						instance = new Runner();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
                    int[] piximals = instance.Piximals;
                    List<int> list3 = new List<int>();
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber3 = source.FieldNumber;
                        do
                        {
                            list3.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber3));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken key3 = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list3.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(key3, source);
                    }
                    int[] array5 = piximals;
                    int length3 = (array5 == null) ? 0 : array5.Length;
                    int offset3 = length3;
                    int[] array6 = new int[length3 + list3.Count];
                    if (offset3 != 0)
                    {
                        piximals.CopyTo(array6, 0);
                    }
                    list3.CopyTo(array6, offset3);
                    int[] value3 = array6;
                    if (value3 != null)
                    {
                        instance.Piximals = value3;
                    }
					continue;
				}
				// WhiteCount is a single value, so a later occurrence of field 4 overwrites an
				// earlier one rather than accumulating.
				case 4:
				{
					if (instance == null)
					{
						instance = new Runner();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int value4 = source.ReadInt32();
					instance.WhiteCount = value4;
					continue;
				}
				// NotPiximalsWhite is merged the same way as the other int arrays, so existing
				// elements come first.
				case 5:
				{
					if (instance == null)
					{
						instance = new Runner();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
                    int[] notPiximalsWhite = instance.NotPiximalsWhite;
                    List<int> list4 = new List<int>();
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber4 = source.FieldNumber;
                        do
                        {
                            list4.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber4));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken key4 = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list4.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(key4, source);
                    }
                    int[] array7 = notPiximalsWhite;
                    int length4 = (array7 == null) ? 0 : array7.Length;
                    int offset4 = length4;
                    int[] array8 = new int[length4 + list4.Count];
                    if (offset4 != 0)
                    {
                        notPiximalsWhite.CopyTo(array8, 0);
                    }
                    list4.CopyTo(array8, offset4);
                    int[] value5 = array8;
                    if (value5 != null)
                    {
                        instance.NotPiximalsWhite = value5;
                    }
					continue;
				}
				// VanishedWhite uses the same append logic, so a stream that repeats field 6
				// yields the concatenation of all its occurrences.
				case 6:
				{
					if (instance == null)
					{
						instance = new Runner();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
                    int[] vanishedWhite = instance.VanishedWhite;
                    List<int> list5 = new List<int>();
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber5 = source.FieldNumber;
                        do
                        {
                            list5.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber5));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken key5 = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                        {
                            list5.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(key5, source);
                    }
                    int[] array9 = vanishedWhite;
                    int length5 = (array9 == null) ? 0 : array9.Length;
                    int offset5 = length5;
                    int[] array10 = new int[length5 + list5.Count];
                    if (offset5 != 0)
                    {
                        vanishedWhite.CopyTo(array10, 0);
                    }
                    list5.CopyTo(array10, offset5);
                    int[] value6 = array10;
                    if (value6 != null)
                    {
                        instance.VanishedWhite = value6;
                    }
					continue;
				}
				}
				// Reached only for field numbers without a case. The instance is still created so
				// that a message made only of unknown fields returns a non-null object.
				if (instance == null)
				{
					instance = new Runner();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Discards the unknown field's payload according to its wire type, so fields this
				// code does not know are tolerated rather than rejected.
				source.SkipField();
			}
			// Covers a message with no fields at all, where the loop body never ran.
			if (instance == null)
			{
				instance = new Runner();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes a BoolData as at most one field. The exact runtime type is required, and a
		/// derived type is rejected through ThrowUnexpectedSubtype. instance must be non-null
		/// because GetType is called on it.
		/// </summary>
		static void Serialize(BoolData instance, ProtoBuf.ProtoWriter dest)
		{
			if (instance.GetType() != typeof(BoolData))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(BoolData), instance.GetType());
			}
			// false is the protobuf default and is omitted entirely, so a false BoolData
			// serializes to zero bytes. On reading, it then keeps whatever Bool the receiving
			// instance already holds.
			bool value = instance.Bool;
			if (value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
			}
		}

		/// <summary>
		/// Reads BoolData field 1 into Bool and skips anything else. An empty block, as written for
		/// a false value, returns an instance whose Bool was never assigned by this method.
		/// </summary>
		static BoolData Deserialize(BoolData instance, ProtoBuf.ProtoReader source)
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
						instance = new BoolData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// A later field 1 overwrites an earlier one, so the last value in the stream
					// wins.
					bool @bool = source.ReadBoolean();
					instance.Bool = @bool;
					continue;
				}
				}
				if (instance == null)
				{
					instance = new BoolData();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.SkipField();
			}
			if (instance == null)
			{
				instance = new BoolData();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes a KeyValue: the string key, three optional nested messages and a flag. Null
		/// members and a false IsPiximal are left out. Each nested message is framed by a
		/// WireType.String field header plus StartSubItem/EndSubItem, which together produce the
		/// length prefix the reader later uses to bound the nested Deserialize.
		/// </summary>
		static void Serialize(KeyValue instance, ProtoBuf.ProtoWriter dest)
		{
			if (instance.GetType() != typeof(KeyValue))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(KeyValue), instance.GetType());
			}
			// A null Key writes nothing. An empty string is not null, so it is still written as
			// field 1 with zero length.
			string text = instance.Key;
			if (text != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(text, dest);
			}
			BoolData boolData = instance.BoolData;
			if (boolData != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				// The StartSubItem token must be passed back to the matching EndSubItem. The
				// overload chosen by the static type BoolData writes only the inner fields.
				ProtoBuf.SubItemToken key = ProtoBuf.ProtoWriter.StartSubItem(boolData, dest);
                Serialize(boolData, dest);
				ProtoBuf.ProtoWriter.EndSubItem(key, dest);
			}
			// PointData and SegmentData below repeat this framing under field numbers 3 and 4.
			PointData pointData = instance.PointData;
			if (pointData != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken key2 = ProtoBuf.ProtoWriter.StartSubItem(pointData, dest);
                Serialize(pointData, dest);
				ProtoBuf.ProtoWriter.EndSubItem(key2, dest);
			}
			SegmentData segmentData = instance.SegmentData;
			if (segmentData != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken key3 = ProtoBuf.ProtoWriter.StartSubItem(segmentData, dest);
                Serialize(segmentData, dest);
				ProtoBuf.ProtoWriter.EndSubItem(key3, dest);
			}
			// Written only when true, matching the default-omission BoolData uses.
			bool value = instance.IsPiximal;
			if (value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
			}
		}

		/// <summary>
		/// Reads a KeyValue, merging into the given instance. Each nested field hands its current
		/// member to the nested Deserialize, which updates it in place or creates one when it is
		/// null, and the result is assigned back. The loop ends at the end of this message or of
		/// the enclosing sub-item.
		/// </summary>
		static KeyValue Deserialize(KeyValue instance, ProtoBuf.ProtoReader source)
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
						instance = new KeyValue();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// A string field that decodes to null leaves the existing Key untouched.
					string text = source.ReadString();
					if (text != null)
					{
						instance.Key = text;
					}
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new KeyValue();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Passing the existing BoolData lets repeated occurrences of field 2 merge
					// into one object instead of each replacing the last.
					BoolData boolData = instance.BoolData;
					// StartSubItem limits the reader to the nested block's length, so the nested
					// loop stops at the block's end instead of consuming the rest of the KeyValue.
					ProtoBuf.SubItemToken key = ProtoBuf.ProtoReader.StartSubItem(source);
					BoolData boolData2 = Deserialize(boolData, source);
					ProtoBuf.ProtoReader.EndSubItem(key, source);
					BoolData value = boolData2;
					if (value != null)
					{
						instance.BoolData = value;
					}
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new KeyValue();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Same bounded nested merge as BoolData, here for PointData under field 3.
					PointData pointData = instance.PointData;
					ProtoBuf.SubItemToken key2 = ProtoBuf.ProtoReader.StartSubItem(source);
					PointData pointData2 = Deserialize(pointData, source);
					ProtoBuf.ProtoReader.EndSubItem(key2, source);
					PointData value2 = pointData2;
					if (value2 != null)
					{
						instance.PointData = value2;
					}
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new KeyValue();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// SegmentData nests one level further: its own Deserialize in turn reads
					// FilterEntityKeys sub-messages.
					SegmentData segmentData = instance.SegmentData;
					ProtoBuf.SubItemToken key3 = ProtoBuf.ProtoReader.StartSubItem(source);
					SegmentData segmentData2 = Deserialize(segmentData, source);
					ProtoBuf.ProtoReader.EndSubItem(key3, source);
					SegmentData value3 = segmentData2;
					if (value3 != null)
					{
						instance.SegmentData = value3;
					}
					continue;
				}
				case 5:
				{
					if (instance == null)
					{
						instance = new KeyValue();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// IsPiximal is overwritten, not merged. If field 5 is absent, the current
					// value is kept.
					bool isPiximal = source.ReadBoolean();
					instance.IsPiximal = isPiximal;
					continue;
				}
				}
				// Unknown field numbers create the instance if needed and are then skipped.
				if (instance == null)
				{
					instance = new KeyValue();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.SkipField();
			}
			if (instance == null)
			{
				instance = new KeyValue();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes PointData's three ints and its flag, omitting each one that holds its default (0
		/// or false). Example: X = 3, Y = 0, Index = 5 and IsEven = false write only fields 1 and
		/// 3.
		/// </summary>
		static void Serialize(PointData instance, ProtoBuf.ProtoWriter dest)
		{
			if (instance.GetType() != typeof(PointData))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PointData), instance.GetType());
			}
			int x = instance.X;
			if (x != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				// WriteInt32 uses the Variant wire type, so a negative value is encoded in the
				// full ten-byte form rather than zigzag.
				ProtoBuf.ProtoWriter.WriteInt32(x, dest);
			}
			int y = instance.Y;
			if (y != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(y, dest);
			}
			// An Index of 0 is never written, so on the wire it cannot be told apart from an
			// absent field.
			int index = instance.Index;
			if (index != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(index, dest);
			}
			bool value = instance.IsEven;
			if (value)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
			}
		}

		/// <summary>
		/// Reads PointData. Zero-valued members are never written, so a missing field leaves that
		/// member as it already is on the instance passed in or freshly created.
		/// </summary>
		static PointData Deserialize(PointData instance, ProtoBuf.ProtoReader source)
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
						instance = new PointData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// Each int field overwrites its member; if a field number repeats, the last
					// value is kept.
					int x = source.ReadInt32();
					instance.X = x;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new PointData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int y = source.ReadInt32();
					instance.Y = y;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new PointData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int index = source.ReadInt32();
					instance.Index = index;
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new PointData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					bool isEven = source.ReadBoolean();
					instance.IsEven = isEven;
					continue;
				}
				}
				// Unknown fields are discarded after the instance has been created if needed.
				if (instance == null)
				{
					instance = new PointData();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.SkipField();
			}
			// An empty block, such as a PointData whose members were all default when written,
			// returns a new PointData from this branch.
			if (instance == null)
			{
				instance = new PointData();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes SegmentData: two indices, omitted when 0, and two FilterEntityKeys sub-messages,
		/// omitted when null. Each sub-message is framed as a length-delimited block and written by
		/// the FilterEntityKeys overload of Serialize.
		/// </summary>
		static void Serialize(SegmentData instance, ProtoBuf.ProtoWriter dest)
		{
			if (instance.GetType() != typeof(SegmentData))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(SegmentData), instance.GetType());
			}
			int startIndex = instance.StartIndex;
			// A StartIndex of 0 is not written, so on reading, 0 and absent look the same and both
			// leave the member unchanged.
			if (startIndex != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(startIndex, dest);
			}
			int endIndex = instance.EndIndex;
			if (endIndex != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(endIndex, dest);
			}
			FilterEntityKeys start = instance.Start;
			if (start != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken key = ProtoBuf.ProtoWriter.StartSubItem(start, dest);
				// Overload resolution picks the FilterEntityKeys writer, the same one the key
				// dispatch uses for key 34.
				Serialize(start, dest);
				ProtoBuf.ProtoWriter.EndSubItem(key, dest);
			}
			FilterEntityKeys end = instance.End;
			if (end != null)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken key2 = ProtoBuf.ProtoWriter.StartSubItem(end, dest);
				Serialize(end, dest);
				ProtoBuf.ProtoWriter.EndSubItem(key2, dest);
			}
		}

		/// <summary>
		/// Reads SegmentData. The index fields are merged by overwrite, and the Start and End
		/// sub-messages by passing their current values to the FilterEntityKeys reader.
		/// </summary>
		static SegmentData Deserialize(SegmentData instance, ProtoBuf.ProtoReader source)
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
						instance = new SegmentData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int startIndex = source.ReadInt32();
					instance.StartIndex = startIndex;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new SegmentData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					int endIndex = source.ReadInt32();
					instance.EndIndex = endIndex;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new SegmentData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// The existing Start is handed to the nested reader so a repeated field 3
					// updates the same object. StartSubItem and EndSubItem bound that read to the
					// block's length.
					FilterEntityKeys start = instance.Start;
					ProtoBuf.SubItemToken key = ProtoBuf.ProtoReader.StartSubItem(source);
					FilterEntityKeys start2 = Deserialize(start, source);
					ProtoBuf.ProtoReader.EndSubItem(key, source);
					FilterEntityKeys value = start2;
					if (value != null)
					{
						instance.Start = value;
					}
					continue;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new SegmentData();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// End is read with the same bounded nested merge, under field 4.
					FilterEntityKeys end = instance.End;
					ProtoBuf.SubItemToken key2 = ProtoBuf.ProtoReader.StartSubItem(source);
					FilterEntityKeys end2 = Deserialize(end, source);
					ProtoBuf.ProtoReader.EndSubItem(key2, source);
					FilterEntityKeys value2 = end2;
					if (value2 != null)
					{
						instance.End = value2;
					}
					continue;
				}
				}
				// Unknown fields are skipped after the instance has been created if needed.
				if (instance == null)
				{
					instance = new SegmentData();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.SkipField();
			}
			if (instance == null)
			{
				instance = new SegmentData();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

		/// <summary>
		/// Writes Vector3Data's three floats as 4-byte Fixed32 fields, leaving out each one that
		/// compares equal to 0f. Because -0f == 0f in C#, a negative zero is also omitted and reads
		/// back as the receiving instance's current value, while NaN compares unequal and is
		/// written.
		/// </summary>
		static void Serialize(Vector3Data instance, ProtoBuf.ProtoWriter dest)
		{
			if (instance.GetType() != typeof(Vector3Data))
			{
				ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Vector3Data), instance.GetType());
			}
			float x = instance.X;
			if (x != 0f)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(x, dest);
			}
			float y = instance.Y;
			if (y != 0f)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(y, dest);
			}
			float z = instance.Z;
			if (z != 0f)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
				ProtoBuf.ProtoWriter.WriteSingle(z, dest);
			}
		}

		/// <summary>
		/// Reads the three Fixed32 floats into X, Y and Z. Any component missing from the stream
		/// keeps the value the instance already had.
		/// </summary>
		static Vector3Data Deserialize(Vector3Data instance, ProtoBuf.ProtoReader source)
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
						instance = new Vector3Data();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					// ReadSingle consumes the 4-byte value that the Fixed32 header announced.
					float x = source.ReadSingle();
					instance.X = x;
					continue;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new Vector3Data();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					float y = source.ReadSingle();
					instance.Y = y;
					continue;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new Vector3Data();
						ProtoBuf.ProtoReader.NoteObject(instance, source);
					}
					float z = source.ReadSingle();
					instance.Z = z;
					continue;
				}
				}
				// Field numbers other than 1 to 3 are skipped after the instance has been created
				// if needed.
				if (instance == null)
				{
					instance = new Vector3Data();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.SkipField();
			}
			if (instance == null)
			{
				instance = new Vector3Data();
				ProtoBuf.ProtoReader.NoteObject(instance, source);
			}
			return instance;
		}

        /// <summary>
        /// Maps a type to the integer key used by the dispatching Serialize and Deserialize below.
        /// A type not found in the lookup gets -1, which tells the base TypeModel that this model
        /// does not handle the type.
        /// </summary>
        protected override int GetKeyImpl(Type type)
        {
            int result;
			if (TTT.AB.TryGetValue(type, out result))
            {
                return result;
            }
            return -1;
        }

        /// <summary>
        /// Dispatches on the key from GetKeyImpl. The cast selects the matching typed static
        /// Serialize, so the object must be of that case's type or the cast throws
        /// InvalidCastException. Keys 0 to 57 are handled, and any other key falls out of the
        /// switch and writes nothing.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
        {
            switch (key)
            {
                case 0:
                    // The TTT qualifier reaches the static overloads, and the cast's static type
                    // decides which of them overload resolution picks.
                    TTT.Serialize((FilterBasic)value, dest);
                    return;
                case 1:
                    TTT.Serialize((FilterSP)value, dest);
                    return;
                case 2:
                    TTT.Serialize((DataKeyPoint)value, dest);
                    return;
                case 3:
                    TTT.Serialize((DataKeyFeedback)value, dest);
                    return;
                case 4:
                    TTT.Serialize((PropDynamicPropertyListFeedback)value, dest);
                    return;
                case 5:
                    TTT.Serialize((DataKeyEntity)value, dest);
                    return;
                case 6:
                    TTT.Serialize((PropDynamicProperty)value, dest);
                    return;
                case 7:
                    TTT.Serialize((DataKeyComment)value, dest);
                    return;
                case 8:
                    TTT.Serialize((DataEntityCommentList)value, dest);
                    return;
                case 9:
                    TTT.Serialize((DataComment)value, dest);
                    return;
                case 10:
                    TTT.Serialize((DataEntityTextCommentList)value, dest);
                    return;
                case 11:
                    TTT.Serialize((DataKeyProgram)value, dest);
                    return;
                case 12:
                    TTT.Serialize((DataKeyProgramList)value, dest);
                    return;
                case 13:
                    TTT.Serialize((DataKeySubscription)value, dest);
                    return;
                case 14:
                    TTT.Serialize((FilterAgentProgram)value, dest);
                    return;
                case 15:
                    TTT.Serialize((FilterAgentCommentProgram)value, dest);
                    return;
                case 16:
                    TTT.Serialize((DataKeyEntityProgram)value, dest);
                    return;
                case 17:
                    TTT.Serialize((DataKeyEntityCommentProgram)value, dest);
                    return;
                case 18:
                    TTT.Serialize((DataKeyEntityList)value, dest);
                    return;
                case 19:
                    TTT.Serialize((FilterAgentSubscriptionProgram)value, dest);
                    return;
                case 20:
                    TTT.Serialize((FilterAgentSubscriptionOutputProgram)value, dest);
                    return;
                case 21:
                    TTT.Serialize((DataPair30x30)value, dest);
                    return;
                case 22:
                    TTT.Serialize((DataKeyEntityPropertyList)value, dest);
                    return;
                case 23:
                    TTT.Serialize((DataKeyEntityComment)value, dest);
                    return;
                case 24:
                    TTT.Serialize((FilterKeyProgram)value, dest);
                    return;
                case 25:
                    TTT.Serialize((FilterKeyEntityProgram)value, dest);
                    return;
                case 26:
                    TTT.Serialize((FilterKeyCommentProgram)value, dest);
                    return;
                case 27:
                    TTT.Serialize((FilterKeyEntityCommentProgram)value, dest);
                    return;
                case 28:
                    TTT.Serialize((FilterSubscriptionOutput)value, dest);
                    return;
                case 29:
                    TTT.Serialize((FilterSubscriptionKeys)value, dest);
                    return;
                case 30:
                    TTT.Serialize((DataPaginationProgram)value, dest);
                    return;
                case 31:
                    TTT.Serialize((DataEntityListProgram)value, dest);
                    return;
                case 32:
                    TTT.Serialize((DataEntityPropertyListProgram)value, dest);
                    return;
                case 33:
                    TTT.Serialize((FilterEntityProgram)value, dest);
                    return;
                case 34:
                    TTT.Serialize((FilterEntityKeys)value, dest);
                    return;
                case 35:
                    TTT.Serialize((ListPropDynamicPropertiesFilter)value, dest);
                    return;
                case 36:
                    TTT.Serialize((ListKeyCommentsFilter)value, dest);
                    return;
                case 37:
                    TTT.Serialize((DataFlag)value, dest);
                    return;
                case 38:
                    TTT.Serialize((DataEntity)value, dest);
                    return;
                case 39:
                    TTT.Serialize((LstDataEntityPropertyProgram)value, dest);
                    return;
                case 40:
                    TTT.Serialize((PropDynamicPropertyFeedback)value, dest);
                    return;
                case 41:
                    TTT.Serialize((PaginationProgram)value, dest);
                    return;
                case 42:
                    TTT.Serialize((DataKeyProgramEntityListTuple)value, dest);
                    return;
                case 43:
                    TTT.Serialize((DataSubscriptionOutputProgram)value, dest);
                    return;
                case 44:
                    TTT.Serialize((DataKeyProgramEntityTuple)value, dest);
                    return;
                case 45:
                    TTT.Serialize((DataKeyEntityCommentProgramList)value, dest);
                    return;
                case 46:
                    TTT.Serialize((DataKeyEntityCommentProgramTuple)value, dest);
                    return;
                case 47:
                    TTT.Serialize((DataKeyPointProgram)value, dest);
                    return;
                case 48:
                    TTT.Serialize((DataKeyPointProgramList)value, dest);
                    return;
                case 49:
                    TTT.Serialize((DataKeyPointProgramTuple)value, dest);
                    return;
                case 50:
                    TTT.Serialize((DataPair)value, dest);
                    return;
                case 51:
                    TTT.Serialize((DataListPair)value, dest);
                    return;
                // Runner goes to its writer here. Its reader is the array-appending Deserialize at
                // the top of this class.
                case 52:
                    TTT.Serialize((Runner)value, dest);
                    return;
                // Keys 53 to 57 route to the BoolData, KeyValue, PointData, SegmentData and
                // Vector3Data writers defined above.
                case 53:
                    TTT.Serialize((BoolData)value, dest);
                    return;
                case 54:
                    TTT.Serialize((KeyValue)value, dest);
                    return;
                case 55:
                    TTT.Serialize((PointData)value, dest);
                    return;
                case 56:
                    TTT.Serialize((SegmentData)value, dest);
                    return;
                case 57:
                    TTT.Serialize((Vector3Data)value, dest);
                    return;
            }
        }

        /// <summary>
        /// Reads one object for the given key, passing value as the instance to merge into. Casting
        /// a null value succeeds, and each typed reader then creates a new instance and never
        /// returns null itself.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
        {
            switch (key)
            {
                case 0:
                    return TTT.Deserialize((FilterBasic)value, source);
                case 1:
                    return TTT.Deserialize((FilterSP)value, source);
                case 2:
                    return TTT.Deserialize((DataKeyPoint)value, source);
                case 3:
                    return TTT.Deserialize((DataKeyFeedback)value, source);
                case 4:
                    return TTT.Deserialize((PropDynamicPropertyListFeedback)value, source);
                case 5:
                    return TTT.Deserialize((DataKeyEntity)value, source);
                case 6:
                    return TTT.Deserialize((PropDynamicProperty)value, source);
                case 7:
                    return TTT.Deserialize((DataKeyComment)value, source);
                case 8:
                    return TTT.Deserialize((DataEntityCommentList)value, source);
                case 9:
                    return TTT.Deserialize((DataComment)value, source);
                case 10:
                    return TTT.Deserialize((DataEntityTextCommentList)value, source);
                case 11:
                    return TTT.Deserialize((DataKeyProgram)value, source);
                case 12:
                    return TTT.Deserialize((DataKeyProgramList)value, source);
                case 13:
                    return TTT.Deserialize((DataKeySubscription)value, source);
                case 14:
                    return TTT.Deserialize((FilterAgentProgram)value, source);
                case 15:
                    return TTT.Deserialize((FilterAgentCommentProgram)value, source);
                case 16:
                    return TTT.Deserialize((DataKeyEntityProgram)value, source);
                case 17:
                    return TTT.Deserialize((DataKeyEntityCommentProgram)value, source);
                case 18:
                    return TTT.Deserialize((DataKeyEntityList)value, source);
                case 19:
                    return TTT.Deserialize((FilterAgentSubscriptionProgram)value, source);
                case 20:
                    return TTT.Deserialize((FilterAgentSubscriptionOutputProgram)value, source);
                case 21:
                    return TTT.Deserialize((DataPair30x30)value, source);
                case 22:
                    return TTT.Deserialize((DataKeyEntityPropertyList)value, source);
                case 23:
                    return TTT.Deserialize((DataKeyEntityComment)value, source);
                case 24:
                    return TTT.Deserialize((FilterKeyProgram)value, source);
                case 25:
                    return TTT.Deserialize((FilterKeyEntityProgram)value, source);
                case 26:
                    return TTT.Deserialize((FilterKeyCommentProgram)value, source);
                case 27:
                    return TTT.Deserialize((FilterKeyEntityCommentProgram)value, source);
                case 28:
                    return TTT.Deserialize((FilterSubscriptionOutput)value, source);
                case 29:
                    return TTT.Deserialize((FilterSubscriptionKeys)value, source);
                case 30:
                    return TTT.Deserialize((DataPaginationProgram)value, source);
                case 31:
                    return TTT.Deserialize((DataEntityListProgram)value, source);
                case 32:
                    return TTT.Deserialize((DataEntityPropertyListProgram)value, source);
                case 33:
                    return TTT.Deserialize((FilterEntityProgram)value, source);
                case 34:
                    return TTT.Deserialize((FilterEntityKeys)value, source);
                case 35:
                    return TTT.Deserialize((ListPropDynamicPropertiesFilter)value, source);
                case 36:
                    return TTT.Deserialize((ListKeyCommentsFilter)value, source);
                case 37:
                    return TTT.Deserialize((DataFlag)value, source);
                case 38:
                    return TTT.Deserialize((DataEntity)value, source);
                case 39:
                    return TTT.Deserialize((LstDataEntityPropertyProgram)value, source);
                case 40:
                    return TTT.Deserialize((PropDynamicPropertyFeedback)value, source);
                case 41:
                    return TTT.Deserialize((PaginationProgram)value, source);
                case 42:
                    return TTT.Deserialize((DataKeyProgramEntityListTuple)value, source);
                case 43:
                    return TTT.Deserialize((DataSubscriptionOutputProgram)value, source);
                case 44:
                    return TTT.Deserialize((DataKeyProgramEntityTuple)value, source);
                case 45:
                    return TTT.Deserialize((DataKeyEntityCommentProgramList)value, source);
                case 46:
                    return TTT.Deserialize((DataKeyEntityCommentProgramTuple)value, source);
                case 47:
                    return TTT.Deserialize((DataKeyPointProgram)value, source);
                case 48:
                    return TTT.Deserialize((DataKeyPointProgramList)value, source);
                case 49:
                    return TTT.Deserialize((DataKeyPointProgramTuple)value, source);
                case 50:
                    return TTT.Deserialize((DataPair)value, source);
                case 51:
                    return TTT.Deserialize((DataListPair)value, source);
                case 52:
                    // Runner input goes to the reader that appends to the instance's existing
                    // arrays rather than replacing them.
                    return TTT.Deserialize((Runner)value, source);
                case 53:
                    return TTT.Deserialize((BoolData)value, source);
                case 54:
                    return TTT.Deserialize((KeyValue)value, source);
                case 55:
                    return TTT.Deserialize((PointData)value, source);
                case 56:
                    return TTT.Deserialize((SegmentData)value, source);
                case 57:
                    return TTT.Deserialize((Vector3Data)value, source);
            }
            // Only a key outside 0 to 57 reaches here, and it returns null instead of throwing.
            return null;
        }
    }
}
