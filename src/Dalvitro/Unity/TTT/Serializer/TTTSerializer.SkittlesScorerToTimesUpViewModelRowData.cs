/*
 * Converts six game-state and view-model types to and from the protobuf wire format by hand, with
 * one Write and one Read overload per type. Each Write emits numbered fields in ascending order
 * and leaves out fields that hold a default value. Each Read loops over field headers, creates the
 * target object only when it first needs one, and skips numbers it does not know. Nested types are
 * framed with StartSubItem and EndSubItem and delegate to the matching overload, so the Write and
 * Read field numbers and wire types for a type must stay in step. Repeated rows are appended to
 * any array the target already holds.
 */
using Dalvitro.Unity.TTT.DTO;
using ProtoBuf;
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace Dalvitro.Unity.TTT.Serializer
{
	public sealed partial class TTTSerializer : TypeModel
	{
		/// <summary>
		/// Emits the six scorer fields as tag 1 to 6; the caller must already have written any
		/// outer field header and opened a sub-item, because this method writes only the message
		/// body.
		/// </summary>
		private static void Write(global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState value, ProtoWriter writer)
		{
			// Only the exact type is accepted: a derived instance throws here rather than being
			// written with the base type's fields, which would drop anything the subclass adds.
			if (value.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState), value.GetType());
			}
			int ballsHit = value.BallsHit;
			// Zero is the default, so it is not written at all; a reader that finds no tag 1
			// leaves BallsHit at whatever the new or passed-in instance already holds.
			if (ballsHit != 0)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				// Variant encoding: small non-negative counts take one byte, while a negative
				// Int32 is sign-extended to 64 bits under the protobuf standard and takes ten
				// bytes.
				ProtoWriter.WriteInt32(ballsHit, writer);
			}
			int finish = value.Finish;
			if (finish != 0)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(finish, writer);
			}
			string finishText = value.FinishText;
			// A null string is left out entirely, and Read never assigns null back, so null and
			// "field absent" look the same after a round trip.
			if ((finishText != null))
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(finishText, writer);
			}
			int medalAwarded = value.MedalAwarded;
			if (medalAwarded != 0)
			{
				ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(medalAwarded, writer);
			}
			float normalisedFinish = value.NormalisedFinish;
			// The comparison uses float equality, so -0f counts as zero and is not written, while
			// NaN is unequal to zero and is written.
			if (normalisedFinish != 0f)
			{
				// Fixed32 stores the float as four raw bytes, which Read must consume with
				// ReadSingle under the same field number 5.
				ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(normalisedFinish, writer);
			}
			int tipped = value.Tipped;
			if (tipped != 0)
			{
				ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(tipped, writer);
			}
		}

		/// <summary>
		/// Fills value in place when one is passed and creates an instance otherwise; the result is
		/// never null, even for an empty message.
		/// </summary>
		private static global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState Read(global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState value, ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends
			// the loop; each pass handles one field.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if ((field == 1))
				{
					// The instance is created on the first field so that a caller's existing
					// object is reused; NoteObject registers the new object with the reader so
					// reference tracking sees it before its fields are set.
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					int ballsHit = reader.ReadInt32();
					// A later tag 1 in the same message overwrites this value, so the last
					// occurrence wins.
					value.BallsHit = ballsHit;
				}
				else if ((field == 2))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					int finish = reader.ReadInt32();
					value.Finish = finish;
				}
				else if ((field == 3))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					// The null check keeps any earlier FinishText when the reader yields null; an
					// empty string is still assigned.
					string text = reader.ReadString();
					if ((text != null))
					{
						value.FinishText = text;
					}
				}
				else if ((field == 4))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					int medalAwarded = reader.ReadInt32();
					value.MedalAwarded = medalAwarded;
				}
				else if ((field == 5))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					// Tag 5 must arrive as Fixed32, matching the Write side; changing either side
					// alone would misread every later field.
					float normalisedFinish = reader.ReadSingle();
					value.NormalisedFinish = normalisedFinish;
				}
				else if ((field == 6))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					int tipped = reader.ReadInt32();
					value.Tipped = tipped;
				}
				else
				{
					// Unknown field numbers still cause the instance to be created, so a message
					// holding only unknown fields returns a fresh object rather than the passed
					// null.
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					// SkipField consumes the unknown field by its wire type, which lets data
					// written with extra fields still be read.
					reader.SkipField();
				}
			}
			// Covers the empty message: with no fields at all the loop never runs, and this
			// creates the object that is returned.
			if (value == null)
			{
				global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SkittlesScorerGameState();
				ProtoReader.NoteObject(instance, reader);
				value = instance;
			}
			return value;
		}

		/// <summary>
		/// Writes a rectangle and a rotation flag as fields 1 to 5; each float is Fixed32 and is
		/// omitted when it equals 0f.
		/// </summary>
		private static void Write(global::Dalvitro.Unity.TTT.DTO.SpriteDto value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.SpriteDto))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.SpriteDto), value.GetType());
			}
			float x = value.X;
			if (x != 0f)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(x, writer);
			}
			float y = value.Y;
			if (y != 0f)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(y, writer);
			}
			float w = value.W;
			if (w != 0f)
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(w, writer);
			}
			float h = value.H;
			if (h != 0f)
			{
				ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(h, writer);
			}
			bool rotateCcw = value.RotateCcw;
			// Only true is written; false is the default and produces no bytes, so a sprite at X
			// 0, Y 0, W 0, H 0 without rotation is an empty message.
			if (rotateCcw)
			{
				ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				// WriteBoolean under a Variant header writes a single byte for true.
				ProtoWriter.WriteBoolean(rotateCcw, writer);
			}
		}

		/// <summary>
		/// Merges into value when the caller passes one, as the MedalSprite branch of the TimesUp
		/// reader does, so fields absent from the stream keep their existing values.
		/// </summary>
		private static global::Dalvitro.Unity.TTT.DTO.SpriteDto Read(global::Dalvitro.Unity.TTT.DTO.SpriteDto value, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if ((field == 1))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SpriteDto spriteDto = new global::Dalvitro.Unity.TTT.DTO.SpriteDto();
						ProtoReader.NoteObject(spriteDto, reader);
						value = spriteDto;
					}
					float x = reader.ReadSingle();
					value.X = x;
				}
				else if ((field == 2))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SpriteDto spriteDto = new global::Dalvitro.Unity.TTT.DTO.SpriteDto();
						ProtoReader.NoteObject(spriteDto, reader);
						value = spriteDto;
					}
					float y = reader.ReadSingle();
					value.Y = y;
				}
				else if ((field == 3))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SpriteDto spriteDto = new global::Dalvitro.Unity.TTT.DTO.SpriteDto();
						ProtoReader.NoteObject(spriteDto, reader);
						value = spriteDto;
					}
					float w = reader.ReadSingle();
					value.W = w;
				}
				else if ((field == 4))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SpriteDto spriteDto = new global::Dalvitro.Unity.TTT.DTO.SpriteDto();
						ProtoReader.NoteObject(spriteDto, reader);
						value = spriteDto;
					}
					float h = reader.ReadSingle();
					value.H = h;
				}
				else if ((field == 5))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SpriteDto spriteDto = new global::Dalvitro.Unity.TTT.DTO.SpriteDto();
						ProtoReader.NoteObject(spriteDto, reader);
						value = spriteDto;
					}
					// ReadBoolean reads the Variant written for field 5; since only true is ever
					// written, a false value here comes only from other writers.
					bool flag = reader.ReadBoolean();
					value.RotateCcw = flag;
				}
				else
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SpriteDto spriteDto = new global::Dalvitro.Unity.TTT.DTO.SpriteDto();
						ProtoReader.NoteObject(spriteDto, reader);
						value = spriteDto;
					}
					reader.SkipField();
				}
			}
			if (value == null)
			{
				global::Dalvitro.Unity.TTT.DTO.SpriteDto spriteDto = new global::Dalvitro.Unity.TTT.DTO.SpriteDto();
				ProtoReader.NoteObject(spriteDto, reader);
				value = spriteDto;
			}
			return value;
		}

		/// <summary>
		/// Same shape as the skittles scorer but with different numbering: MedalAwarded is tag 5
		/// here rather than 4 and NormalisedFinish is tag 6 rather than 5, so bytes from one type
		/// cannot be read as the other.
		/// </summary>
		private static void Write(global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState), value.GetType());
			}
			int faults = value.Faults;
			if (faults != 0)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				// Faults is field 1 and is omitted at zero, like each int in this method.
				ProtoWriter.WriteInt32(faults, writer);
			}
			int finish = value.Finish;
			if (finish != 0)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(finish, writer);
			}
			string finishText = value.FinishText;
			if ((finishText != null))
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(finishText, writer);
			}
			int longestRally = value.LongestRally;
			if (longestRally != 0)
			{
				ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(longestRally, writer);
			}
			int medalAwarded = value.MedalAwarded;
			if (medalAwarded != 0)
			{
				ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(medalAwarded, writer);
			}
			float normalisedFinish = value.NormalisedFinish;
			if (normalisedFinish != 0f)
			{
				ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(normalisedFinish, writer);
			}
		}

		/// <summary>
		/// Reads fields 1 to 6 of the squares scorer, creating the instance lazily and skipping
		/// unknown tags; every branch must keep the field numbers used by the matching Write.
		/// </summary>
		private static global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState Read(global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState value, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if ((field == 1))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					int faults = reader.ReadInt32();
					value.Faults = faults;
				}
				else if ((field == 2))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					int finish = reader.ReadInt32();
					value.Finish = finish;
				}
				else if ((field == 3))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					string text = reader.ReadString();
					if ((text != null))
					{
						value.FinishText = text;
					}
				}
				else if ((field == 4))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					// LongestRally is field 4, which the skittles reader would treat as
					// MedalAwarded.
					int longestRally = reader.ReadInt32();
					value.LongestRally = longestRally;
				}
				else if ((field == 5))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					int medalAwarded = reader.ReadInt32();
					value.MedalAwarded = medalAwarded;
				}
				else if ((field == 6))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					float normalisedFinish = reader.ReadSingle();
					value.NormalisedFinish = normalisedFinish;
				}
				else
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState();
						ProtoReader.NoteObject(instance, reader);
						value = instance;
					}
					reader.SkipField();
				}
			}
			if (value == null)
			{
				global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState instance = new global::Dalvitro.Unity.TTT.DTO.SquaresScorerGameState();
				ProtoReader.NoteObject(instance, reader);
				value = instance;
			}
			return value;
		}

		/// <summary>
		/// Writes two nested vectors and a float; the vectors are length-delimited sub-messages, so
		/// each must be opened and closed around its Write.
		/// </summary>
		private static void Write(global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState), value.GetType());
			}
			global::Dalvitro.Unity.TTT.DTO.Vector3Dto cameraPosition = value.CameraPosition;
			if ((cameraPosition != null))
			{
				// The String wire type marks a length-delimited payload; StartSubItem then
				// reserves room for the length that EndSubItem fills in, so the three calls must
				// stay in this order and be paired.
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				SubItemToken cameraToken = ProtoWriter.StartSubItem(cameraPosition, writer);
				// Dispatches to the Vector3Dto overload of Write by static type; a null vector
				// never gets here because of the check above.
				Write(cameraPosition, writer);
				ProtoWriter.EndSubItem(cameraToken, writer);
			}
			global::Dalvitro.Unity.TTT.DTO.Vector3Dto watchMePosition = value.WatchMePosition;
			if ((watchMePosition != null))
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				SubItemToken watchMeToken = ProtoWriter.StartSubItem(watchMePosition, writer);
				Write(watchMePosition, writer);
				ProtoWriter.EndSubItem(watchMeToken, writer);
			}
			float fieldOfView = value.FieldOfView;
			// A field of view of exactly 0f is treated as unset and is omitted.
			if (fieldOfView != 0f)
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(fieldOfView, writer);
			}
		}

		/// <summary>
		/// Reads the view state, handing any existing vectors to the nested reader so they are
		/// updated rather than replaced.
		/// </summary>
		private static global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState Read(global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState value, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if ((field == 1))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState timedEventViewGameState = new global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState();
						ProtoReader.NoteObject(timedEventViewGameState, reader);
						value = timedEventViewGameState;
					}
					// Passing the current CameraPosition into Read means a partial sub-message
					// only overwrites the coordinates it contains.
					global::Dalvitro.Unity.TTT.DTO.Vector3Dto cameraPosition = value.CameraPosition;
					// StartSubItem limits the nested Read to the length prefix, and EndSubItem
					// checks that it was consumed; skipping either would let the nested reader run
					// into the outer fields.
					SubItemToken cameraToken = ProtoReader.StartSubItem(reader);
					global::Dalvitro.Unity.TTT.DTO.Vector3Dto readCamera = Read(cameraPosition, reader);
					ProtoReader.EndSubItem(cameraToken, reader);
					global::Dalvitro.Unity.TTT.DTO.Vector3Dto newCamera = readCamera;
					// Only a non-null result is stored, so a null from the nested reader never
					// clears an existing camera position.
					if ((newCamera != null))
					{
						value.CameraPosition = newCamera;
					}
				}
				else if ((field == 2))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState timedEventViewGameState = new global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState();
						ProtoReader.NoteObject(timedEventViewGameState, reader);
						value = timedEventViewGameState;
					}
					global::Dalvitro.Unity.TTT.DTO.Vector3Dto watchMePosition = value.WatchMePosition;
					// Same merge pattern as field 1, applied to WatchMePosition.
					SubItemToken watchMeToken = ProtoReader.StartSubItem(reader);
					global::Dalvitro.Unity.TTT.DTO.Vector3Dto readWatchMe = Read(watchMePosition, reader);
					ProtoReader.EndSubItem(watchMeToken, reader);
					global::Dalvitro.Unity.TTT.DTO.Vector3Dto newWatchMe = readWatchMe;
					if ((newWatchMe != null))
					{
						value.WatchMePosition = newWatchMe;
					}
				}
				else if ((field == 3))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState timedEventViewGameState = new global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState();
						ProtoReader.NoteObject(timedEventViewGameState, reader);
						value = timedEventViewGameState;
					}
					// FieldOfView is read as Fixed32 to match the four-byte write.
					float fieldOfView = reader.ReadSingle();
					value.FieldOfView = fieldOfView;
				}
				else
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState timedEventViewGameState = new global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState();
						ProtoReader.NoteObject(timedEventViewGameState, reader);
						value = timedEventViewGameState;
					}
					reader.SkipField();
				}
			}
			if (value == null)
			{
				global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState timedEventViewGameState = new global::Dalvitro.Unity.TTT.DTO.TimedEventViewGameState();
				ProtoReader.NoteObject(timedEventViewGameState, reader);
				value = timedEventViewGameState;
			}
			return value;
		}

		/// <summary>
		/// Writes the results-screen state with 12 fields. Rows are written as repeated field 10,
		/// one sub-message per non-null row. The thresholds are not checked against each other
		/// here, so any ordering of bronze, silver and gold values is stored as given.
		/// </summary>
		private static void Write(global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState value, ProtoWriter writer)
		{
			// Derived types throw, as in every Write here, before any bytes are emitted.
			if (value.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState), value.GetType());
			}
			int bronzeThreshold = value.BronzeThreshold;
			if (bronzeThreshold != 0)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(bronzeThreshold, writer);
			}
			bool displayQuitButton = value.DisplayQuitButton;
			// DisplayQuitButton is written only when true; a reader sees false by default when tag
			// 2 is missing.
			if (displayQuitButton)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteBoolean(displayQuitButton, writer);
			}
			int goldThreshold = value.GoldThreshold;
			if (goldThreshold != 0)
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(goldThreshold, writer);
			}
			bool isPersonalBest = value.IsPersonalBest;
			if (isPersonalBest)
			{
				ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteBoolean(isPersonalBest, writer);
			}
			global::Dalvitro.Unity.TTT.DTO.SpriteDto medalSprite = value.MedalSprite;
			if ((medalSprite != null))
			{
				ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				// The medal sprite becomes a nested message under field 5; its own zero-valued
				// fields are omitted inside it.
				SubItemToken medalToken = ProtoWriter.StartSubItem(medalSprite, writer);
				Write(medalSprite, writer);
				ProtoWriter.EndSubItem(medalToken, writer);
			}
			float medalX = value.MedalX;
			if (medalX != 0f)
			{
				ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(medalX, writer);
			}
			// Message is omitted when null; MessageX at tag 8 is written on its own, so a position
			// can be stored without any text.
			string message = value.Message;
			if ((message != null))
			{
				ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(message, writer);
			}
			float messageX = value.MessageX;
			if (messageX != 0f)
			{
				ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(messageX, writer);
			}
			float rowXOffset = value.RowXOffset;
			if (rowXOffset != 0f)
			{
				ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(rowXOffset, writer);
			}
			global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState[] rows = value.Rows;
			if ((rows != null))
			{
				// Each element is written as its own field 10 record, one after another, which
				// Read gathers back with repeated TryReadFieldHeader calls.
				for (int i = 0; i < rows.Length; i++)
				{
					global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState row = rows[i];
					// Null elements are dropped rather than encoded, so an array of three where
					// the middle entry is null reads back as two rows and the indexes shift.
					if ((row != null))
					{
						ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
						SubItemToken rowToken = ProtoWriter.StartSubItem(row, writer);
						Write(row, writer);
						ProtoWriter.EndSubItem(rowToken, writer);
					}
				}
			}
			// SilverThreshold is tag 11 and is written after the rows so that fields stay in
			// ascending number order.
			int silverThreshold = value.SilverThreshold;
			if (silverThreshold != 0)
			{
				ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(silverThreshold, writer);
			}
			// EventIndex is field 12; zero is omitted, so index 0 and "no index" cannot be told
			// apart after reading.
			int eventIndex = value.EventIndex;
			if (eventIndex != 0)
			{
				ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(eventIndex, writer);
			}
		}

		/// <summary>
		/// Reads the twelve-field results state into value or a new instance; rows are appended to
		/// any array value already holds rather than replacing it.
		/// </summary>
		private static global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState Read(global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState value, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if ((field == 1))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					int bronzeThreshold = reader.ReadInt32();
					value.BronzeThreshold = bronzeThreshold;
				}
				else if ((field == 2))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					bool displayQuitButton = reader.ReadBoolean();
					value.DisplayQuitButton = displayQuitButton;
				}
				else if ((field == 3))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					int goldThreshold = reader.ReadInt32();
					value.GoldThreshold = goldThreshold;
				}
				else if ((field == 4))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					bool isPersonalBest = reader.ReadBoolean();
					value.IsPersonalBest = isPersonalBest;
				}
				else if ((field == 5))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					// The existing sprite is passed in so the nested reader merges into it, and
					// the property is set only when the result is non-null.
					global::Dalvitro.Unity.TTT.DTO.SpriteDto medalSprite = value.MedalSprite;
					SubItemToken medalToken = ProtoReader.StartSubItem(reader);
					global::Dalvitro.Unity.TTT.DTO.SpriteDto readSprite = Read(medalSprite, reader);
					ProtoReader.EndSubItem(medalToken, reader);
					global::Dalvitro.Unity.TTT.DTO.SpriteDto newSprite = readSprite;
					if ((newSprite != null))
					{
						value.MedalSprite = newSprite;
					}
				}
				else if ((field == 6))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					float medalX = reader.ReadSingle();
					value.MedalX = medalX;
				}
				else if ((field == 7))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					string text = reader.ReadString();
					// A null result leaves any earlier Message in place.
					if ((text != null))
					{
						value.Message = text;
					}
				}
				else if ((field == 8))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					float messageX = reader.ReadSingle();
					value.MessageX = messageX;
				}
				else if ((field == 9))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					float rowXOffset = reader.ReadSingle();
					value.RowXOffset = rowXOffset;
				}
				else if ((field == 10))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					// The current array is kept aside so the rows read now can be appended after
					// it.
					global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState[] existingRows = value.Rows;
					global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState[] rows;
					List<global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState> list = new List<global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState>();
					// The tag of this run is stored so that TryReadFieldHeader only consumes
					// headers that repeat the same field number.
					int fieldNumber = reader.FieldNumber;
					// The first row's header is already consumed, so the body runs once before the
					// condition; the loop then keeps reading rows while the next header is field
					// 10 again.
					do
					{
						List<global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState> target = list;
						SubItemToken rowToken = ProtoReader.StartSubItem(reader);
						// A null target means each row is built fresh by the row reader instead of
						// merging into an earlier element.
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState row = Read((global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState)null, reader);
						ProtoReader.EndSubItem(rowToken, reader);
						target.Add(row);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState[] array = existingRows;
					// The variable fieldNumber is reused here to hold the existing count, which
					// later serves as the copy offset.
					int existingCount = (existingRows != null ? array.Length : 0);
					fieldNumber = existingCount;
					// Example: two rows already present and three read now give an array of five,
					// with old rows at 0 and 1 and new rows at 2 to 4.
					rows = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState[existingCount + list.Count];
					// When there were no rows, or only an empty array, the copy of old rows is
					// skipped and the new rows start at index 0.
					if (fieldNumber != 0)
					{
						existingRows.CopyTo(rows, 0);
					}
					// New rows land right after the old ones; if field 10 appears in two separate
					// runs, the second run is appended after the first.
					list.CopyTo(rows, fieldNumber);
					global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState[] newRows = rows;
					if ((newRows != null))
					{
						// The freshly built array replaces the property; the old array object
						// itself is not modified.
						value.Rows = newRows;
					}
				}
				else if ((field == 11))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					int silverThreshold = reader.ReadInt32();
					value.SilverThreshold = silverThreshold;
				}
				else if ((field == 12))
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					int eventIndex = reader.ReadInt32();
					// EventIndex is field 12 and is read as a Variant Int32, matching Write.
					value.EventIndex = eventIndex;
				}
				else
				{
					if (value == null)
					{
						global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
						ProtoReader.NoteObject(timesUpViewModelGameState, reader);
						value = timesUpViewModelGameState;
					}
					// Unknown tags, including any future numbers above 12, are skipped.
					reader.SkipField();
				}
			}
			if (value == null)
			{
				global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState timesUpViewModelGameState = new global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelGameState();
				ProtoReader.NoteObject(timesUpViewModelGameState, reader);
				value = timesUpViewModelGameState;
			}
			return value;
		}

		/// <summary>
		/// Writes one result row body: two strings and a vertical position, each left out when null
		/// or zero.
		/// </summary>
		private static void Write(global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState value, ProtoWriter writer)
		{
			if (value.GetType() != typeof(global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Dalvitro.Unity.TTT.DTO.TimesUpViewModelRowDataGameState), value.GetType());
			}
			string label = value.Label;
			// A null label is omitted; an empty label is still written as a zero-length string.
			if ((label != null))
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(label, writer);
			}
			string rowValue = value.Value;
			// The row's Value string is field 2, written under the String wire type like the
			// label.
			if ((rowValue != null))
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(rowValue, writer);
			}
			float y = value.Y;
			// Y of exactly 0f is not written, so a row at the top position reads back using the
			// instance's default Y.
			if (y != 0f)
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
				ProtoWriter.WriteSingle(y, writer);
			}
		}
	}
}
