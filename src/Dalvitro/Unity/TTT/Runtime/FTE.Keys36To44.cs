/*
 * Reads and writes several message types in the protocol buffers wire format by hand, using static
 * Read and Write overloads chosen by parameter type inside the FTE type model. Each Write puts
 * every member under a fixed field number with a matching wire type and leaves out zeros, false
 * and nulls. Each Read loops over field headers, dispatches on the field number and merges into
 * the instance it was given, creating one when it got null. It skips field numbers it does not
 * know. A nested message is framed by StartSubItem and EndSubItem around a call to the overload
 * for the nested type, so the overloads call one another recursively. For data to round-trip, a
 * type's Write and Read must agree on every field number and wire type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed partial class FTE : TypeModel
	{
		/// <summary>
		/// Merges the current message into value and returns it. The instance is created on the
		/// first header of any kind, or after the loop if there were none, so a caller that passes
		/// null gets a non-null object back.
		/// </summary>
		private static KZD Read(KZD value, ProtoReader reader) {
			int field;
			// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
			// and that is the only exit from the loop.
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new KZD();
						// NoteObject registers the new instance with the reader right after
						// construction, before any of its fields are read. Every creation site in
						// this file follows that order.
						ProtoReader.NoteObject(value, reader);
					}
					PZD current;
					// The existing AB is passed into the nested Read, so a second field 1 in the
					// same stream merges into the same object instead of replacing it.
					current = value.AB;
					// StartSubItem limits the reader to the length-prefixed nested message.
					// EndSubItem must be paired with it to return to the outer message at the
					// right position.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PZD item = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					// AB is replaced only by a non-null result, so a failed or empty nested read
					// leaves the current object in place.
					if (item!=null)
					{
						value.AB = item;
					}
					continue;
				}
				if(field == 2) {
					if(value == null) {
						value=new KZD();
						ProtoReader.NoteObject(value, reader);
					}
					PZD current;
					current = value.BB;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PZD item = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (item!=null)
					{
						value.BB = item;
					}
					continue;
				}
				if(field == 3) {
					if(value == null) {
						value=new KZD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					// ReadSingle takes the four-byte fixed32 payload that Write methods produce
					// with WireType.Fixed32.
					number = reader.ReadSingle();
					value.CB = number;
					continue;
				}
				if(field == 4) {
					if(value == null) {
						value=new KZD();
						ProtoReader.NoteObject(value, reader);
					}
					bool flag;
					flag = reader.ReadBoolean();
					value.DB = flag;
					continue;
				}
				// The instance is still created for an unknown field number, and SkipField
				// discards that field's payload so the next header is read from the correct
				// offset.
				if(value == null) {
					value=new KZD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			// For a zero-length message the loop never runs, and the result is a fresh KZD with
			// default members.
			if (value==null)
			{
				value=new KZD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes YXD members in ascending field order. A member equal to zero or null is not
		/// written, and Read leaves a missing field untouched. When bytes are merged into an
		/// existing instance that holds AB = 5, a written AB of 0 therefore leaves it at 5.
		/// </summary>
		private static void Write(YXD value, ProtoWriter writer) {
			// Only the exact type is accepted. A derived instance would lose its extra members, so
			// ThrowUnexpectedSubtype is called instead.
			if (value.GetType() != typeof(YXD)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(YXD), value.GetType());
			}
			int first = value.AB;
			if(first != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				// WriteInt32 uses a varint. Small non-negative values take one or two bytes, and
				// any negative value takes ten.
				ProtoWriter.WriteInt32(first,writer);
			}
			string text = value.BB;
			if (text!=null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(text, writer);
			}
			int third = value.CB;
			if(third != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(third,writer);
			}
			int fourth = value.DB;
			if(fourth != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fourth,writer);
			}
			float fifth = value.EB;
			// Negative zero compares equal to 0F, so it is omitted and reads back as the default.
			// NaN compares unequal and is written.
			if(fifth != 0F) {
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(fifth, writer);
			}
			int sixth = value.FB;
			if(sixth != 0) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(sixth,writer);
			}
		}
		/// <summary>
		/// Mirrors Write(YXD): int fields 1, 3, 4 and 6, a string at 2 and a fixed32 float at 5.
		/// </summary>
		private static YXD Read(YXD value, ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new YXD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.AB = number;
					continue;
				}
				if(field == 2) {
					if(value == null) {
						value=new YXD();
						ProtoReader.NoteObject(value, reader);
					}
					string text;
					text = reader.ReadString();
					// BB is replaced only by a non-null string. An empty string written by Write
					// still arrives here as a present field and is assigned.
					if (text!=null)
					{
						value.BB = text;
					}
					continue;
				}
				if(field == 3) {
					if(value == null) {
						value=new YXD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.CB = number;
					continue;
				}
				if(field == 4) {
					if(value == null) {
						value=new YXD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.DB = number;
					continue;
				}
				if(field == 5) {
					if(value == null) {
						value=new YXD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					number = reader.ReadSingle();
					value.EB = number;
					continue;
				}
				if(field == 6) {
					if(value == null) {
						value=new YXD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.FB = number;
					continue;
				}
				if(value == null) {
					value=new YXD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value==null)
			{
				value=new YXD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes BZD. FB becomes one length-delimited field 1 per element and GB becomes one
		/// varint field 4 per element, with no packing. Null elements of FB are skipped, so [a,
		/// null, b] is written as two field-1 entries and reads back as [a, b].
		/// </summary>
		private static void Write(BZD value, ProtoWriter writer) {
			if (value.GetType() != typeof(BZD)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(BZD), value.GetType());
			}
			AZD[] items = value.FB;
			if (items!=null) {
				foreach(AZD item in items) {
					if (item!=null) {
						ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
						// StartSubItem reserves room for the length prefix, and EndSubItem fills
						// it in once the nested Write has finished.
						SubItemToken token = ProtoWriter.StartSubItem(item, writer);
						Write(item, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
			int second = value.CB;
			if(second != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(second,writer);
			}
			int third = value.DB;
			if(third != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(third,writer);
			}
			int[] numbers = value.GB;
			// A null GB writes nothing and an empty GB writes nothing either, so a reader cannot
			// tell them apart.
			if (numbers!=null) {
				foreach(int number in numbers) {
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(number,writer);
				}
			}
			int fifth = value.EB;
			if(fifth != 0) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fifth,writer);
			}
		}
		/// <summary>
		/// Repeated fields 1 and 4 are appended to any arrays value already holds rather than
		/// replacing them. The scalar fields overwrite.
		/// </summary>
		private static BZD Read(BZD value, ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new BZD();
						ProtoReader.NoteObject(value, reader);
					}
					AZD[] existing;
					existing = value.FB;
					// Collects this run of consecutive field-1 entries before they are merged into
					// FB.
					List<AZD>  items = new List<AZD> ();
					int fieldNumber = reader.FieldNumber;
					// The header of the first element has already been consumed, so a do-while
					// reads it before TryReadFieldHeader checks whether the next header has the
					// same field number. That check consumes the header only when it matches.
					// Field-1 entries split by other fields come back through this branch as
					// separate runs.
					do {
						SubItemToken token= ProtoReader.StartSubItem(reader);
						// Each element is read into a new AZD, with null passed in, rather than
						// merged into an existing element.
						AZD item = Read((AZD)null, reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					} while( reader.TryReadFieldHeader(fieldNumber) );
					int count;
					if (existing == null) {
						count = 0;
					} else {
						count = existing.Length;
					}
					// Existing elements come first and new ones after. With 2 existing and 3 read,
					// merged has length 5 and the new items sit at indexes 2 to 4.
					AZD[]  merged = new AZD[count+items.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					items.CopyTo(merged, count);
					// merged is never null here, so FB is always assigned.
					if (merged!=null)
					{
						value.FB = merged;
					}
					continue;
				}
				if(field == 2) {
					if(value == null) {
						value=new BZD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.CB = number;
					continue;
				}
				if(field == 3) {
					if(value == null) {
						value=new BZD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.DB = number;
					continue;
				}
				if(field == 4) {
					if(value == null) {
						value=new BZD();
						ProtoReader.NoteObject(value, reader);
					}
					int[] existing;
					existing = value.GB;
					List<int>  numbers = new List<int> ();
					// WireType.String marks the packed form, a single length-delimited block of
					// varints. Any other wire type means one varint per header. Both forms are
					// accepted even though Write produces only the unpacked one.
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							numbers.Add(reader.ReadInt32());
						} while( reader.TryReadFieldHeader(fieldNumber) );
					} else {
						SubItemToken token= ProtoReader.StartSubItem(reader);
						// HasSubValue stays true while bytes remain inside the packed block.
						while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
							numbers.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					int count;
					if (existing == null) {
						count = 0;
					} else {
						count = existing.Length;
					}
					// The same append rule as field 1: with existing [7] and a run of [8, 9], GB
					// becomes [7, 8, 9].
					int[]  merged = new int[count+numbers.Count];
					if (count != 0) {
						existing.CopyTo(merged, 0);
					}
					numbers.CopyTo(merged, count);
					if (merged!=null)
					{
						value.GB = merged;
					}
					continue;
				}
				if(field == 5) {
					if(value == null) {
						value=new BZD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.EB = number;
					continue;
				}
				if(value == null) {
					value=new BZD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value==null)
			{
				value=new BZD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes the single nested TYD as field 1 and writes nothing when it is null, so an LZD
		/// without AB serializes to zero bytes.
		/// </summary>
		private static void Write(LZD value, ProtoWriter writer) {
			if (value.GetType() != typeof(LZD)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(LZD), value.GetType());
			}
			TYD item = value.AB;
			if (item!=null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		/// <summary>
		/// Field 1 is merged into the current AB through the TYD overload, and other fields are
		/// skipped.
		/// </summary>
		private static LZD Read(LZD value, ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new LZD();
						ProtoReader.NoteObject(value, reader);
					}
					TYD current;
					current = value.AB;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					TYD item = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (item!=null)
					{
						value.AB = item;
					}
					continue;
				}
				if(value == null) {
					value=new LZD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value==null)
			{
				value=new LZD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes a string at field 1 and nested RYD and PYD messages at 2 and 3. A non-null empty
		/// string is still written as a header with zero length, which keeps it distinct from null
		/// after a round trip.
		/// </summary>
		private static void Write(QYD value, ProtoWriter writer) {
			if (value.GetType() != typeof(QYD)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(QYD), value.GetType());
			}
			string text = value.AB;
			if (text!=null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(text, writer);
			}
			RYD second = value.BB; 
			if (second!=null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(second, writer);
				Write(second, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			PYD third = value.CB; 
			if (third!=null) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(third, writer);
				Write(third, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		/// <summary>
		/// Mirrors Write(QYD). Nested fields merge into the current BB and CB, and a string
		/// replaces AB only when it is non-null.
		/// </summary>
		private static QYD Read(QYD value, ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new QYD();
						ProtoReader.NoteObject(value, reader);
					}
					string text;
					text = reader.ReadString();
					if (text!=null)
					{
						value.AB = text;
					}
					continue;
				}
				if(field == 2) {
					if(value == null) {
						value=new QYD();
						ProtoReader.NoteObject(value, reader);
					}
					RYD current;
					current = value.BB;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					RYD item = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (item!=null)
					{
						value.BB = item;
					}
					continue;
				}
				if(field == 3) {
					if(value == null) {
						value=new QYD();
						ProtoReader.NoteObject(value, reader);
					}
					PYD current;
					current = value.CB;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PYD item = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (item!=null)
					{
						value.CB = item;
					}
					continue;
				}
				if(value == null) {
					value=new QYD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value==null)
			{
				value=new QYD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Same rule as the other scalar writers. The layout is int, int, string, int, fixed32
		/// float and int at fields 1 to 6, which differs from YXD at fields 2 and 3.
		/// </summary>
		private static void Write(AYD value, ProtoWriter writer) {
			if (value.GetType() != typeof(AYD)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(AYD), value.GetType());
			}
			int first = value.AB;
			if(first != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(first,writer);
			}
			int second = value.BB;
			if(second != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(second,writer);
			}
			string text = value.CB;
			if (text!=null) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(text, writer);
			}
			int fourth = value.DB;
			if(fourth != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fourth,writer);
			}
			float fifth = value.EB;
			if(fifth != 0F) {
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(fifth, writer);
			}
			int sixth = value.FB;
			if(sixth != 0) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(sixth,writer);
			}
		}
		/// <summary>
		/// Mirrors Write(AYD) field for field. A header with an unexpected wire type for a known
		/// number is handed to the typed read call rather than skipped.
		/// </summary>
		private static AYD Read(AYD value, ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new AYD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.AB = number;
					continue;
				}
				if(field == 2) {
					if(value == null) {
						value=new AYD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.BB = number;
					continue;
				}
				if(field == 3) {
					if(value == null) {
						value=new AYD();
						ProtoReader.NoteObject(value, reader);
					}
					string text;
					text = reader.ReadString();
					if (text!=null)
					{
						value.CB = text;
					}
					continue;
				}
				if(field == 4) {
					if(value == null) {
						value=new AYD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.DB = number;
					continue;
				}
				if(field == 5) {
					if(value == null) {
						value=new AYD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					number = reader.ReadSingle();
					value.EB = number;
					continue;
				}
				if(field == 6) {
					if(value == null) {
						value=new AYD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.FB = number;
					continue;
				}
				if(value == null) {
					value=new AYD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value==null)
			{
				value=new AYD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes four fixed32 floats at fields 1 to 4 and a boolean at field 5.
		/// </summary>
		private static void Write(UYD value, ProtoWriter writer) {
			if (value.GetType() != typeof(UYD)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(UYD), value.GetType());
			}
			float first = value.AB;
			if(first != 0F) {
				ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(first, writer);
			}
			float second = value.BB;
			if(second != 0F) {
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(second, writer);
			}
			float third = value.CB;
			if(third != 0F) {
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(third, writer);
			}
			float fourth = value.DB;
			if(fourth != 0F) {
				ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(fourth, writer);
			}
			bool flag = value.EB;
			// A false flag is omitted, so merging into an instance whose EB is true leaves it
			// true.
			if(flag) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(flag,writer);
			}
		}
		/// <summary>
		/// Mirrors Write(UYD). Any of the five fields may be missing, and each missing one keeps
		/// the value the instance already had.
		/// </summary>
		private static UYD Read(UYD value, ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new UYD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					number = reader.ReadSingle();
					value.AB = number;
					continue;
				}
				if(field == 2) {
					if(value == null) {
						value=new UYD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					number = reader.ReadSingle();
					value.BB = number;
					continue;
				}
				if(field == 3) {
					if(value == null) {
						value=new UYD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					number = reader.ReadSingle();
					value.CB = number;
					continue;
				}
				if(field == 4) {
					if(value == null) {
						value=new UYD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					number = reader.ReadSingle();
					value.DB = number;
					continue;
				}
				if(field == 5) {
					if(value == null) {
						value=new UYD();
						ProtoReader.NoteObject(value, reader);
					}
					bool flag;
					// ReadBoolean decodes the varint that WriteBoolean produced.
					flag = reader.ReadBoolean();
					value.EB = flag;
					continue;
				}
				if(value == null) {
					value=new UYD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value==null)
			{
				value=new UYD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Layout is int, int, string, int, int and fixed32 float at fields 1 to 6. The float here
		/// sits at field 6 and not field 5 as in AYD.
		/// </summary>
		private static void Write(BYD value, ProtoWriter writer) {
			if (value.GetType() != typeof(BYD)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(BYD), value.GetType());
			}
			int first = value.AB;
			if(first != 0) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(first,writer);
			}
			int second = value.BB;
			if(second != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(second,writer);
			}
			string text = value.CB;
			if (text!=null) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(text, writer);
			}
			int fourth = value.DB;
			if(fourth != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fourth,writer);
			}
			int fifth = value.EB;
			if(fifth != 0) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fifth,writer);
			}
			float sixth = value.FB;
			if(sixth != 0F) {
				ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(sixth, writer);
			}
		}
		/// <summary>
		/// Mirrors Write(BYD). The types read for fields 5 and 6 must stay in step with that
		/// writer.
		/// </summary>
		private static BYD Read(BYD value, ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new BYD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.AB = number;
					continue;
				}
				if(field == 2) {
					if(value == null) {
						value=new BYD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.BB = number;
					continue;
				}
				if(field == 3) {
					if(value == null) {
						value=new BYD();
						ProtoReader.NoteObject(value, reader);
					}
					string text;
					text = reader.ReadString();
					if (text!=null)
					{
						value.CB = text;
					}
					continue;
				}
				if(field == 4) {
					if(value == null) {
						value=new BYD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.DB = number;
					continue;
				}
				if(field == 5) {
					if(value == null) {
						value=new BYD();
						ProtoReader.NoteObject(value, reader);
					}
					int number;
					number = reader.ReadInt32();
					value.EB = number;
					continue;
				}
				if(field == 6) {
					if(value == null) {
						value=new BYD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					number = reader.ReadSingle();
					value.FB = number;
					continue;
				}
				if(value == null) {
					value=new BYD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value==null)
			{
				value=new BYD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
		/// <summary>
		/// Writes two nested PZD messages at fields 1 and 2 and a fixed32 float at 3. Each part is
		/// left out when it is null or zero.
		/// </summary>
		private static void Write(WYD value, ProtoWriter writer) {
			if (value.GetType() != typeof(WYD)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(WYD), value.GetType());
			}
			PZD first = value.AB; 
			if (first!=null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(first, writer);
				Write(first, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			PZD second = value.BB; 
			if (second!=null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(second, writer);
				Write(second, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			float third = value.CB;
			if(third != 0F) {
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(third, writer);
			}
		}
		/// <summary>
		/// Mirrors Write(WYD). Both nested fields merge into the PZD instances already held, and
		/// field 3 overwrites CB.
		/// </summary>
		private static WYD Read(WYD value, ProtoReader reader) {
			int field;
			while ((field = reader.ReadFieldHeader()) > 0) {
				if(field == 1) {
					if(value == null) {
						value=new WYD();
						ProtoReader.NoteObject(value, reader);
					}
					PZD current;
					current = value.AB;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PZD item = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (item!=null)
					{
						value.AB = item;
					}
					continue;
				}
				if(field == 2) {
					if(value == null) {
						value=new WYD();
						ProtoReader.NoteObject(value, reader);
					}
					PZD current;
					current = value.BB;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PZD item = Read(current, reader);
					ProtoReader.EndSubItem(token, reader);
					if (item!=null)
					{
						value.BB = item;
					}
					continue;
				}
				if(field == 3) {
					if(value == null) {
						value=new WYD();
						ProtoReader.NoteObject(value, reader);
					}
					float number;
					number = reader.ReadSingle();
					value.CB = number;
					continue;
				}
				if(value == null) {
					value=new WYD();
					ProtoReader.NoteObject(value, reader);
				}
				reader.SkipField();
			}
			if (value==null)
			{
				value=new WYD();
				ProtoReader.NoteObject(value, reader);
			}
			return value;
		}
	}
}
