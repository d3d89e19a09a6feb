/*
 * Converts between messages and a framed byte stream. Each frame is one code byte, then a two-byte
 * length read with BitConverter in the machine's byte order, then that many body bytes. Serialise
 * produces one frame per message. Deserialise walks a payload that may hold several frames back to
 * back and rebuilds each one through DeserialiseMessage, which maps the code to a concrete type.
 * Several types are rebuilt with no arguments, so any body bytes that arrive for them are skipped
 * and dropped, and codes that match no case come back as a NullMessage rather than an error.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Lanrimex.Core.Diagnostics;
using Lanrimex.Core.Extensions;
using Lanrimex.Core.Networking;
namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	[Logger(LogLevels.None, "/logs/messageSerialiser.log")]
	public class MessageSerialiser : IMessageSerialiser
	{
		/// <summary>
		/// Example: in a 10-byte payload whose first header gives length 4, the body sits at
		/// offsets 3 to 6. Index then moves to 7, and the remaining 3 bytes are read as a second
		/// header.
		/// </summary>
		public IMessage[] Deserialise(byte[] payload)
		{
			var messages = new List<IMessage>();
			var index = 0;

			// Fewer than three remaining bytes cannot hold a header, so any such trailing bytes
			// are ignored without a warning.
			while (payload.Length - index >= 3) // MinimumMessageSize
			{
				var code = payload[index];
				index++;

				var length = BitConverter.ToUInt16(payload, index);
				index += 2;

				// A frame whose declared length runs past the end stops the whole parse. The
				// messages already decoded are returned, and the truncated frame and anything
				// after it are dropped.
				if (payload.Length - index < length)
				{
					M.LogWarning("Could not read {0} bytes from payload.", length);
					return messages.ToArray();
				}

				// bytes holds the declared body length starting at index, without the three header
				// bytes.
				var bytes = payload.Take(index, length);
				index += length;

				// An unknown code still adds an entry, a NullMessage, so the returned array has
				// one element per complete frame.
				var message = DeserialiseMessage(code, bytes);
				messages.Add(message);
			}

			return messages.ToArray();
		}

		public byte[] Serialise(IMessage message)
		{
			var code = message.Code;
			var data = message.Serialise();

			// A null body is sent as a frame whose two length bytes are zero, which Deserialise
			// reads as a zero-length body.
			if (data == null)
				return code.CombineWithArrays(new byte[2]);

			// The body must be at most 65535 bytes for this two-byte length to describe it.
			var length = (ushort) data.Length;
			return code.CombineWithArrays(length.GetBytes(), data);
		}

		/// <summary>
		/// Body bytes are passed only to the types whose constructor takes them. The order of the
		/// cases has no effect, because every code is distinct.
		/// </summary>
		private static IMessage DeserialiseMessage(byte code, byte[] bytes)
		{
			switch (code)
			{
				case AcknowledgingCommand.IntroducingCode:
					return new AcknowledgingCommand(bytes);

				case BallFlightSimMessage.IntroducingCode:
					return new BallFlightSimMessage(bytes);

				case BallHitMessage.IntroducingCode:
					return new BallHitMessage(bytes);

				case BallTableContactMarkerMessage.IntroducingCode:
					return new BallTableContactMarkerMessage(bytes);

				case BatMovedMessage.IntroducingCode:
					return new BatMovedMessage(bytes);

				case CallTimeOutCommand.IntroducingCode:
					return new CallTimeOutCommand();

				case CameraBallRetreatMessage.IntroducingCode:
					return new CameraBallRetreatMessage(bytes);

				case CrowdEventCommand.IntroducingCode:
					return new CrowdEventCommand(bytes);

				case DisconnectCommand.IntroducingCode:
					return new DisconnectCommand();

				case FailedToServeCommand.IntroducingCode:
					return new FailedToServeCommand(bytes);

				case EventForfeitedCommand.IntroducingCode:
					return new EventForfeitedCommand();

				case EventLoadedCommand.IntroducingCode:
					return new EventLoadedCommand(bytes);

				case GamePointCommand.IntroducingCode:
					return new GamePointCommand();

				case GameWonCommand.IntroducingCode:
					return new GameWonCommand(bytes);

				case GlassTableBallHitCommand.IntroducingCode:
					return new GlassTableBallHitCommand(bytes);

				case GlassTableClaimRevokedCommand.IntroducingCode:
					return new GlassTableClaimRevokedCommand(bytes);

				case GlassTableClaimTargetCommand.IntroducingCode:
					return new GlassTableClaimTargetCommand(bytes);

				case GlassTableClaimResponseCommand.IntroducingCode:
					return new GlassTableClaimResponseCommand(bytes);

				case GlassTableResultsCommand.IntroducingCode:
					return new GlassTableResultsCommand(bytes);

				case GlassTableTargetHitCommand.IntroducingCode:
					return new GlassTableTargetHitCommand(bytes);

				case GlassTableUpdateTargetsCommand.IntroducingCode:
					return new GlassTableUpdateTargetsCommand(bytes);

				case ServeWhenReadyCommand.IntroducingCode:
					return new ServeWhenReadyCommand();

				case GuestPlayerStateMessage.IntroducingCode:
					return new GuestPlayerStateMessage(bytes);

				case GuestPreparingToReceiveCommand.IntroducingCode:
					return new GuestPreparingToReceiveCommand();

				case GuestPreparingToServeCommand.IntroducingCode:
					return new GuestPreparingToServeCommand();

				case GuestToServeCommand.IntroducingCode:
					return new GuestToServeCommand();

				case HandshakeCommand.IntroducingCode:
					return new HandshakeCommand(bytes);

				case HeartbeatMessage.IntroducingCode:
					return new HeartbeatMessage();

				case HostPreparingToServeCommand.IntroducingCode:
					return new HostPreparingToServeCommand();

				case HostReadyToStartMatchCommand.IntroducingCode:
					return new HostReadyToStartMatchCommand(bytes);

				case HostReadyToStartGlassTableCommand.IntroducingCode:
					return new HostReadyToStartGlassTableCommand(bytes);

				case HostUiStatusMessage.IntroducingCode:
					return new HostUiStatusMessage(bytes);

				case InvitationToPairCommand.IntroducingCode:
					return new InvitationToPairCommand(bytes);

				case InvitationToPairResponseCommand.IntroducingCode:
					return new InvitationToPairResponseCommand(bytes);

				case LetServeCommand.IntroducingCode:
					return new LetServeCommand();

				case MatchNotificationCommand.IntroducingCode:
					return new MatchNotificationCommand(bytes);

				case MatchPointCommand.IntroducingCode:
					return new MatchPointCommand();

				case MatchResultsBonusesDisplayedCommand.IntroducingCode:
					return new MatchResultsBonusesDisplayedCommand(bytes);

				case MatchWonCommand.IntroducingCode:
					return new MatchWonCommand(bytes);

				case NiceToMeetYouCommand.IntroducingCode:
					return new NiceToMeetYouCommand();

				case NullMessage.IntroducingCode:
					return new NullMessage();

				case P2MatchResultsCommand.IntroducingCode:
					return new P2MatchResultsCommand(bytes);

				case PointWonCommand.IntroducingCode:
					return new PointWonCommand(bytes);

				case ReadyCommand.IntroducingCode:
					return new ReadyCommand(bytes);

				case ReadyToContinueCommand.IntroducingCode:
					return new ReadyToContinueCommand();

				case ReadyToPlayCommand.IntroducingCode:
					return new ReadyToPlayCommand();

				case ReplayPointCommand.IntroducingCode:
					return new ReplayPointCommand();

				case VoiceChatStatusCommand.IntroducingCode:
					return new VoiceChatStatusCommand(bytes);

				case ResumedCommand.IntroducingCode:
					return new ResumedCommand();

				case ScreenLoadedCommand.IntroducingCode:
					return new ScreenLoadedCommand(bytes);

				case ServingCommand.IntroducingCode:
					return new ServingCommand();

				case SuddenDeathCommand.IntroducingCode:
					return new SuddenDeathCommand();

				case SuspendedCommand.IntroducingCode:
					return new SuspendedCommand();

				case TerminateCommand.IntroducingCode:
					return new TerminateCommand();

				case TieBreakCommand.IntroducingCode:
					return new TieBreakCommand();

				case UpdateProfileCommand.IntroducingCode:
					return new UpdateProfileCommand(bytes);
			}

			// Reached only for a code that has no case above.
			return new NullMessage();
		}
	}
}
