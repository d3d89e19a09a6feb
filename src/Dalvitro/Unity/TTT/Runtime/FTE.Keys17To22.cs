/*
 * Reads and writes several message types in the protobuf wire format through a TypeModel. Each
 * type has a BB writer and a CB reader overload, and the overload is chosen by the static type of
 * its first argument. A writer emits only non-default members, in ascending field-number order.
 * Nested messages go inside a StartSubItem/EndSubItem pair, and the body is filled by the child
 * type's own BB overload. A reader loops over field headers and merges into the instance it was
 * given, or creates one on first need. When it meets a nested field it calls the child type's CB
 * inside a matching sub-item pair.
 */
using System;

using ProtoBuf.Meta;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed partial class FTE : TypeModel
	{
		/// <summary>
		/// Writes an NYD: the exact-type guard runs first, then field 2 as repeated ints, then
		/// field 3 as a nested OYD message.
		/// </summary>
		private static void BB(NYD value, global::ProtoBuf.ProtoWriter writer)
		{
			// A derived type would have members this writer does not know about, so any runtime
			// type other than NYD itself goes to ThrowUnexpectedSubtype and is not written with
			// NYD's field set.
			if (value.GetType() != typeof(NYD))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NYD), value.GetType());
			}
			// A null array and an empty array both write nothing. Each element gets its own
			// field-2 header (unpacked form), so {5, 7} becomes header 2 with varint 5, then
			// header 2 with varint 7.
			int[] items = value.CB;
			if (items != null)
			{
				foreach (int item in items)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
					global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
			// Field 3 is length-delimited. StartSubItem opens the nested block, the OYD overload
			// writes its body, and EndSubItem closes it with the token. The three calls must stay
			// in this order and stay paired.
			OYD child = value.BB;
			if (child != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(child, writer);
				BB(child, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		/// <summary>
		/// Merges the incoming fields into value when it is an existing instance, or builds a new
		/// NYD when value is null. The loop stops when ReadFieldHeader returns zero or less, which
		/// marks the end of the input or of the enclosing sub-item. On every path the result is
		/// non-null.
		/// </summary>
		private static NYD CB(NYD value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 2)
				{
					// The instance is created lazily, only when a field arrives. NoteObject
					// registers the new object with the reader before any member is filled in.
					if (value == null)
					{
						NYD created = new NYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Elements that are already present are kept and the new ones are appended
					// after them, so reading into an existing NYD extends its array instead of
					// replacing its contents.
					int[] existing = value.CB;
					global::System.Collections.Generic.List<int> list = new global::System.Collections.Generic.List<int>();
					// Both encodings of a repeated int are accepted. In the unpacked form each
					// value is a Variant with its own header. In the packed form one String-typed
					// field holds a length-delimited run of varints.
					if (reader.WireType != global::ProtoBuf.WireType.String)
					{
						// The value whose header was just read is consumed first.
						// TryReadFieldHeader then advances only while the next header has the same
						// field number, so a run such as 2,2,2 is gathered into one batch.
						int fieldNumber = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// HasSubValue stays true while bytes remain inside the packed block, so a
						// packed field of length zero adds nothing and still closes cleanly.
						global::ProtoBuf.SubItemToken packedToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(packedToken, reader);
					}
					// The array is reallocated, not grown in place. For example, existing {1, 2}
					// plus a batch {3} gives offset 2 and a merged length of 3, producing {1, 2,
					// 3}. Every separate run of field 2 allocates a new array of the running total
					// length.
					int offset = existing == null ? 0 : existing.Length;
					int[] merged = new int[offset + list.Count];
					if (offset != 0)
					{
						existing.CopyTo(merged, 0);
					}
					list.CopyTo(merged, offset);
					value.CB = merged;
					continue;
				}
				if (field == 3)
				{
					if (value == null)
					{
						NYD created = new NYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// The current child is passed down so the OYD reader merges into it. When it
					// is null, that reader creates a fresh OYD.
					OYD current = value.BB;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					OYD read = CB(current, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (read != null)
					{
						value.BB = read;
					}
					continue;
				}
				// An unknown field still forces an NYD into existence before SkipField discards
				// the field's bytes. Input holding only unknown fields therefore yields a fresh,
				// default-valued NYD.
				if (value == null)
				{
					NYD created = new NYD();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.SkipField();
			}
			// With no fields at all, as in an empty message, a default NYD is created here so
			// callers never receive null.
			if (value == null)
			{
				NYD created = new NYD();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes the 20 OYD members. Null strings, 0f floats and false booleans are omitted, so a
		/// reader merging this data into an existing OYD keeps whatever values it already held for
		/// those members.
		/// </summary>
		private static void BB(OYD value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(OYD))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(OYD), value.GetType());
			}
			// Only null is skipped for strings, so an empty string is still written as a
			// zero-length field 1 and survives a round trip.
			string field1 = value.AB;
			if (field1 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field1, writer);
			}
			string field2 = value.BB;
			if (field2 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field2, writer);
			}
			float field3 = value.CB;
			// Because -0f equals 0f, negative zero is not written. NaN compares unequal to 0f, so
			// a NaN value is written.
			if (field3 != 0f)
			{
				// Fixed32 is the four-byte wire type that WriteSingle expects for a float.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field3, writer);
			}
			string field4 = value.DB;
			if (field4 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field4, writer);
			}
			string field5 = value.EB;
			if (field5 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field5, writer);
			}
			float field6 = value.FB;
			if (field6 != 0f)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field6, writer);
			}
			bool field7 = value.GB;
			// Only true is written, because false is the default and a missing field already reads
			// back as false on a fresh object.
			if (field7)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(field7, writer);
			}
			string field8 = value.HB;
			if (field8 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field8, writer);
			}
			float field9 = value.IB;
			if (field9 != 0f)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field9, writer);
			}
			bool field10 = value.JB;
			if (field10)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(field10, writer);
			}
			// The nested UYD is written through the UYD overload inside its own length-delimited
			// block, which has the same shape as field 3 of NYD.
			UYD field11 = value.KB;
			if (field11 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(field11, writer);
				BB(field11, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			bool field12 = value.LB;
			if (field12)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(field12, writer);
			}
			float field13 = value.MB;
			if (field13 != 0f)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field13, writer);
			}
			float field14 = value.NB;
			if (field14 != 0f)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field14, writer);
			}
			string field15 = value.OB;
			if (field15 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field15, writer);
			}
			string field16 = value.PB;
			if (field16 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field16, writer);
			}
			string field17 = value.QB;
			if (field17 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field17, writer);
			}
			bool field18 = value.RB;
			if (field18)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(field18, writer);
			}
			string field19 = value.SB;
			if (field19 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field19, writer);
			}
			float field20 = value.TB;
			if (field20 != 0f)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field20, writer);
			}
		}
		/// <summary>
		/// Each known field number is assigned to its member as it arrives, so when a field
		/// repeats, the last occurrence wins. Members with no field on the wire keep their previous
		/// values when an existing OYD is passed in.
		/// </summary>
		private static OYD CB(OYD value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			// Field numbers not listed below, including numbers above 20, fall through to the
			// SkipField branch at the end of the loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// The member is overwritten only when ReadString yields a non-null string. An
					// empty string is non-null and does replace the current value.
					string text = reader.ReadString();
					if (text != null)
					{
						value.AB = text;
					}
					continue;
				}
				if (field == 2)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.BB = text;
					}
					continue;
				}
				if (field == 3)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Unlike strings, floats are assigned without a check, so a 0 read from the
					// wire overwrites a non-zero value already in the object.
					float number = reader.ReadSingle();
					value.CB = number;
					continue;
				}
				if (field == 4)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.DB = text;
					}
					continue;
				}
				if (field == 5)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.EB = text;
					}
					continue;
				}
				if (field == 6)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					float number = reader.ReadSingle();
					value.FB = number;
					continue;
				}
				if (field == 7)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Booleans are assigned without a check as well, so an explicit false on the
					// wire clears a true that was already set.
					bool flag = reader.ReadBoolean();
					value.GB = flag;
					continue;
				}
				if (field == 8)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.HB = text;
					}
					continue;
				}
				if (field == 9)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					float number = reader.ReadSingle();
					value.IB = number;
					continue;
				}
				if (field == 10)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					bool flag = reader.ReadBoolean();
					value.JB = flag;
					continue;
				}
				if (field == 11)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Field 11 merges into the existing KB. The nested CB call reads up to the end
					// of the sub-item, and EndSubItem then returns the reader to OYD's own fields.
					UYD current = value.KB;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					UYD read = CB(current, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (read != null)
					{
						value.KB = read;
					}
					continue;
				}
				if (field == 12)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					bool flag = reader.ReadBoolean();
					value.LB = flag;
					continue;
				}
				if (field == 13)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					float number = reader.ReadSingle();
					value.MB = number;
					continue;
				}
				if (field == 14)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					float number = reader.ReadSingle();
					value.NB = number;
					continue;
				}
				if (field == 15)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.OB = text;
					}
					continue;
				}
				if (field == 16)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.PB = text;
					}
					continue;
				}
				if (field == 17)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.QB = text;
					}
					continue;
				}
				if (field == 18)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					bool flag = reader.ReadBoolean();
					value.RB = flag;
					continue;
				}
				if (field == 19)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.SB = text;
					}
					continue;
				}
				if (field == 20)
				{
					if (value == null)
					{
						OYD created = new OYD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					float number = reader.ReadSingle();
					value.TB = number;
					continue;
				}
				// An unknown field still creates the OYD, and SkipField then moves past its bytes
				// whatever its wire type.
				if (value == null)
				{
					OYD created = new OYD();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.SkipField();
			}
			if (value == null)
			{
				OYD created = new OYD();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes the nine LXD members in field order. Ints go out as Variant through WriteInt32,
		/// and a member holding 0 is not sent, so 0 and "absent" look the same to a reader.
		/// </summary>
		private static void BB(LXD value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(LXD))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LXD), value.GetType());
			}
			// Zero is the default for each int member here, so only non-zero values produce bytes.
			// For example, AB = 3 writes header 1 followed by varint 3.
			int field1 = value.AB;
			if (field1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field1, writer);
			}
			int field2 = value.BB;
			if (field2 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field2, writer);
			}
			int field3 = value.CB;
			if (field3 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field3, writer);
			}
			string field4 = value.DB;
			if (field4 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field4, writer);
			}
			int field5 = value.EB;
			if (field5 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field5, writer);
			}
			int field6 = value.FB;
			if (field6 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field6, writer);
			}
			int field7 = value.GB;
			if (field7 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field7, writer);
			}
			// Field 8 is the only float in LXD, so it is the only member written as Fixed32.
			float field8 = value.HB;
			if (field8 != 0f)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field8, writer);
			}
			int field9 = value.IB;
			if (field9 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field9, writer);
			}
		}
		/// <summary>
		/// Reads LXD. As with the other readers, each field assigns its member, a repeated field
		/// keeps the last value, and the result is non-null even for empty input.
		/// </summary>
		private static LXD CB(LXD value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// The value is stored even when it is 0, so an explicit zero on the wire
					// overwrites a non-zero member of an existing instance.
					int number = reader.ReadInt32();
					value.AB = number;
					continue;
				}
				if (field == 2)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.BB = number;
					continue;
				}
				if (field == 3)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.CB = number;
					continue;
				}
				if (field == 4)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.DB = text;
					}
					continue;
				}
				if (field == 5)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.EB = number;
					continue;
				}
				if (field == 6)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.FB = number;
					continue;
				}
				if (field == 7)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.GB = number;
					continue;
				}
				if (field == 8)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					float single = reader.ReadSingle();
					value.HB = single;
					continue;
				}
				if (field == 9)
				{
					if (value == null)
					{
						LXD created = new LXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.IB = number;
					continue;
				}
				if (value == null)
				{
					LXD created = new LXD();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.SkipField();
			}
			if (value == null)
			{
				LXD created = new LXD();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes MXD's six members in field order, skipping 0 ints, null strings and 0f floats.
		/// </summary>
		private static void BB(MXD value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(MXD))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MXD), value.GetType());
			}
			int field1 = value.AB;
			if (field1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field1, writer);
			}
			int field2 = value.BB;
			if (field2 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field2, writer);
			}
			// Field 3 is the only string member of MXD, and only a null value is skipped.
			string field3 = value.CB;
			if (field3 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field3, writer);
			}
			int field4 = value.DB;
			if (field4 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field4, writer);
			}
			float field5 = value.EB;
			if (field5 != 0f)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field5, writer);
			}
			int field6 = value.FB;
			if (field6 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field6, writer);
			}
		}
		/// <summary>
		/// Reads MXD field by field into a new or existing instance. Unknown field numbers are
		/// skipped, and the lazy creation keeps the result non-null.
		/// </summary>
		private static MXD CB(MXD value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					if (value == null)
					{
						MXD created = new MXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.AB = number;
					continue;
				}
				if (field == 2)
				{
					if (value == null)
					{
						MXD created = new MXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.BB = number;
					continue;
				}
				if (field == 3)
				{
					if (value == null)
					{
						MXD created = new MXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// A null from ReadString leaves CB as it was. Any other string replaces it.
					string text = reader.ReadString();
					if (text != null)
					{
						value.CB = text;
					}
					continue;
				}
				if (field == 4)
				{
					if (value == null)
					{
						MXD created = new MXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.DB = number;
					continue;
				}
				if (field == 5)
				{
					if (value == null)
					{
						MXD created = new MXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					float single = reader.ReadSingle();
					value.EB = single;
					continue;
				}
				if (field == 6)
				{
					if (value == null)
					{
						MXD created = new MXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.FB = number;
					continue;
				}
				if (value == null)
				{
					MXD created = new MXD();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.SkipField();
			}
			if (value == null)
			{
				MXD created = new MXD();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes ZXD using the same field numbers, member order, wire types and default checks as
		/// the MXD writer, so the two types produce identical byte layouts for equal member values.
		/// </summary>
		private static void BB(ZXD value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(ZXD))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ZXD), value.GetType());
			}
			int field1 = value.AB;
			if (field1 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field1, writer);
			}
			int field2 = value.BB;
			if (field2 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field2, writer);
			}
			string field3 = value.CB;
			if (field3 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(field3, writer);
			}
			int field4 = value.DB;
			if (field4 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field4, writer);
			}
			float field5 = value.EB;
			if (field5 != 0f)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(field5, writer);
			}
			int field6 = value.FB;
			if (field6 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(field6, writer);
			}
		}
		/// <summary>
		/// Reads ZXD using the same field numbers and merge rules as the MXD reader.
		/// </summary>
		private static ZXD CB(ZXD value, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					if (value == null)
					{
						ZXD created = new ZXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.AB = number;
					continue;
				}
				if (field == 2)
				{
					if (value == null)
					{
						ZXD created = new ZXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.BB = number;
					continue;
				}
				if (field == 3)
				{
					if (value == null)
					{
						ZXD created = new ZXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					string text = reader.ReadString();
					if (text != null)
					{
						value.CB = text;
					}
					continue;
				}
				if (field == 4)
				{
					if (value == null)
					{
						ZXD created = new ZXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.DB = number;
					continue;
				}
				if (field == 5)
				{
					if (value == null)
					{
						ZXD created = new ZXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					// Field 5 is read as a four-byte float, matching the Fixed32 header that the
					// ZXD writer uses for EB.
					float single = reader.ReadSingle();
					value.EB = single;
					continue;
				}
				if (field == 6)
				{
					if (value == null)
					{
						ZXD created = new ZXD();
						global::ProtoBuf.ProtoReader.NoteObject(created, reader);
						value = created;
					}
					int number = reader.ReadInt32();
					value.FB = number;
					continue;
				}
				if (value == null)
				{
					ZXD created = new ZXD();
					global::ProtoBuf.ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.SkipField();
			}
			if (value == null)
			{
				ZXD created = new ZXD();
				global::ProtoBuf.ProtoReader.NoteObject(created, reader);
				value = created;
			}
			return value;
		}
		/// <summary>
		/// Writes PYD, whose members are all nested messages. Field 1 goes through the LZD
		/// overload, and fields 2 to 6 hold five different types that are each cast to OXD.
		/// </summary>
		private static void BB(PYD value, global::ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PYD))
			{
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PYD), value.GetType());
			}
			LZD field1 = value.AB;
			// One token variable serves all five fields because each Start/End pair closes before
			// the next one opens. The nested blocks are siblings, not nested inside each other.
			global::ProtoBuf.SubItemToken token;
			if (field1 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(field1, writer);
				BB(field1, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			VYD field2 = value.BB;
			if (field2 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(field2, writer);
				// The cast to OXD makes overload resolution pick BB(OXD, writer) at compile time,
				// so VYD, CYD, RXD, WXD and PXD values all share that single writer. The object
				// itself is passed with its runtime type unchanged.
				BB((OXD)field2, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			CYD field3 = value.CB;
			if (field3 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(field3, writer);
				BB((OXD)field3, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			RXD field4 = value.DB;
			if (field4 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(field4, writer);
				BB((OXD)field4, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			WXD field5 = value.EB;
			if (field5 != null)
			{
				// Field 5 follows the same bracket pattern. The header comes first, then
				// StartSubItem, then the body through the OXD writer, then EndSubItem with the
				// token returned by this field's StartSubItem.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(field5, writer);
				BB((OXD)field5, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			PXD field6 = value.FB;
			if (field6 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				token = global::ProtoBuf.ProtoWriter.StartSubItem(field6, writer);
				BB((OXD)field6, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}
}
