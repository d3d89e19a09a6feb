/*
 * Routes a received message to a handler that the caller supplies as an untyped object. Broadcast
 * switches on the message's code and picks the concrete message type that owns that code. InvokeAs
 * then casts the handler to an Action of that type and the message to that type, and calls the
 * handler. So the caller must pass a handler whose parameter type matches the message's code; a
 * mismatch surfaces as a cast exception rather than a skipped call. Codes with no case here, such
 * as those of HeartbeatMessage and NullMessage, are ignored and the handler is not called, even
 * though MessageSerialiser can produce them.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Lanrimex.Core.Networking;
namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
	/// <summary>
	/// Holds no state, so one instance can serve any number of callers.
	/// </summary>
	public class MessageBroadcaster : IMessageBroadcaster
	{
		/// <summary>
		/// The action parameter is typed object so that one method can serve every message type
		/// listed. The case for the message's code decides which delegate type it must be; for
		/// example, a BallHitMessage needs an Action&lt;BallHitMessage&gt;.
		/// </summary>
		public void Broadcast(IMessage message, object action)
		{
			// There is no default branch, so an unknown code returns without calling the action or
			// reporting anything. Case labels must be constants, so each IntroducingCode is a
			// compile-time constant and no two listed types may share a value. A message type
			// added to MessageSerialiser.DeserialiseMessage is only delivered once a matching case
			// is also added here.
			switch (message.Code)
			{
				case AcknowledgingCommand.IntroducingCode:
					InvokeAs<AcknowledgingCommand>(message, action);
					break;

				case BallFlightSimMessage.IntroducingCode:
					InvokeAs<BallFlightSimMessage>(message, action);
					break;

				case BallHitMessage.IntroducingCode:
					InvokeAs<BallHitMessage>(message, action);
					break;

				case BallTableContactMarkerMessage.IntroducingCode:
					InvokeAs<BallTableContactMarkerMessage>(message, action);
					break;

				case BatMovedMessage.IntroducingCode:
					InvokeAs<BatMovedMessage>(message, action);
					break;

				case CallTimeOutCommand.IntroducingCode:
					InvokeAs<CallTimeOutCommand>(message, action);
					break;

				case CameraBallRetreatMessage.IntroducingCode:
					InvokeAs<CameraBallRetreatMessage>(message, action);
					break;

				case CrowdEventCommand.IntroducingCode:
					InvokeAs<CrowdEventCommand>(message, action);
					break;

				case DisconnectCommand.IntroducingCode:
					InvokeAs<DisconnectCommand>(message, action);
					break;

				case FailedToServeCommand.IntroducingCode:
					InvokeAs<FailedToServeCommand>(message, action);
					break;

				case EventForfeitedCommand.IntroducingCode:
					InvokeAs<EventForfeitedCommand>(message, action);
					break;

				case EventLoadedCommand.IntroducingCode:
					InvokeAs<EventLoadedCommand>(message, action);
					break;

				case GamePointCommand.IntroducingCode:
					InvokeAs<GamePointCommand>(message, action);
					break;

				case GameWonCommand.IntroducingCode:
					InvokeAs<GameWonCommand>(message, action);
					break;

				case GlassTableBallHitCommand.IntroducingCode:
					InvokeAs<GlassTableBallHitCommand>(message, action);
					break;

				case GlassTableClaimRevokedCommand.IntroducingCode:
					InvokeAs<GlassTableClaimRevokedCommand>(message, action);
					break;

				case GlassTableClaimTargetCommand.IntroducingCode:
					InvokeAs<GlassTableClaimTargetCommand>(message, action);
					break;

				case GlassTableClaimResponseCommand.IntroducingCode:
					InvokeAs<GlassTableClaimResponseCommand>(message, action);
					break;

				case GlassTableResultsCommand.IntroducingCode:
					InvokeAs<GlassTableResultsCommand>(message, action);
					break;

				case GlassTableTargetHitCommand.IntroducingCode:
					InvokeAs<GlassTableTargetHitCommand>(message, action);
					break;

				case GlassTableUpdateTargetsCommand.IntroducingCode:
					InvokeAs<GlassTableUpdateTargetsCommand>(message, action);
					break;

				case ServeWhenReadyCommand.IntroducingCode:
					InvokeAs<ServeWhenReadyCommand>(message, action);
					break;

				case GuestPlayerStateMessage.IntroducingCode:
					InvokeAs<GuestPlayerStateMessage>(message, action);
					break;

				case GuestPreparingToReceiveCommand.IntroducingCode:
					InvokeAs<GuestPreparingToReceiveCommand>(message, action);
					break;

				case GuestPreparingToServeCommand.IntroducingCode:
					InvokeAs<GuestPreparingToServeCommand>(message, action);
					break;

				case GuestToServeCommand.IntroducingCode:
					InvokeAs<GuestToServeCommand>(message, action);
					break;

				case HandshakeCommand.IntroducingCode:
					InvokeAs<HandshakeCommand>(message, action);
					break;

				case HostPreparingToServeCommand.IntroducingCode:
					InvokeAs<HostPreparingToServeCommand>(message, action);
					break;

				case HostReadyToStartMatchCommand.IntroducingCode:
					InvokeAs<HostReadyToStartMatchCommand>(message, action);
					break;

				case HostReadyToStartGlassTableCommand.IntroducingCode:
					InvokeAs<HostReadyToStartGlassTableCommand>(message, action);
					break;

				case HostUiStatusMessage.IntroducingCode:
					InvokeAs<HostUiStatusMessage>(message, action);
					break;

				case InvitationToPairCommand.IntroducingCode:
					InvokeAs<InvitationToPairCommand>(message, action);
					break;

				case InvitationToPairResponseCommand.IntroducingCode:
					InvokeAs<InvitationToPairResponseCommand>(message, action);
					break;

				case LetServeCommand.IntroducingCode:
					InvokeAs<LetServeCommand>(message, action);
					break;

				case MatchNotificationCommand.IntroducingCode:
					InvokeAs<MatchNotificationCommand>(message, action);
					break;

				case MatchPointCommand.IntroducingCode:
					InvokeAs<MatchPointCommand>(message, action);
					break;

				case MatchResultsBonusesDisplayedCommand.IntroducingCode:
					InvokeAs<MatchResultsBonusesDisplayedCommand>(message, action);
					break;

				case MatchWonCommand.IntroducingCode:
					InvokeAs<MatchWonCommand>(message, action);
					break;

				case NiceToMeetYouCommand.IntroducingCode:
					InvokeAs<NiceToMeetYouCommand>(message, action);
					break;

				case P2MatchResultsCommand.IntroducingCode:
					InvokeAs<P2MatchResultsCommand>(message, action);
					break;

				case PointWonCommand.IntroducingCode:
					InvokeAs<PointWonCommand>(message, action);
					break;

				case ReadyCommand.IntroducingCode:
					InvokeAs<ReadyCommand>(message, action);
					break;

				case ReadyToContinueCommand.IntroducingCode:
					InvokeAs<ReadyToContinueCommand>(message, action);
					break;

				case ReadyToPlayCommand.IntroducingCode:
					InvokeAs<ReadyToPlayCommand>(message, action);
					break;

				case ReplayPointCommand.IntroducingCode:
					InvokeAs<ReplayPointCommand>(message, action);
					break;

				case VoiceChatStatusCommand.IntroducingCode:
					InvokeAs<VoiceChatStatusCommand>(message, action);
					break;

				case ResumedCommand.IntroducingCode:
					InvokeAs<ResumedCommand>(message, action);
					break;

				case ScreenLoadedCommand.IntroducingCode:
					InvokeAs<ScreenLoadedCommand>(message, action);
					break;

				case ServingCommand.IntroducingCode:
					InvokeAs<ServingCommand>(message, action);
					break;

				case SuddenDeathCommand.IntroducingCode:
					InvokeAs<SuddenDeathCommand>(message, action);
					break;

				case SuspendedCommand.IntroducingCode:
					InvokeAs<SuspendedCommand>(message, action);
					break;

				case TerminateCommand.IntroducingCode:
					InvokeAs<TerminateCommand>(message, action);
					break;

				case TieBreakCommand.IntroducingCode:
					InvokeAs<TieBreakCommand>(message, action);
					break;

				case UpdateProfileCommand.IntroducingCode:
					InvokeAs<UpdateProfileCommand>(message, action);
					break;
			}
		}

		/// <summary>
		/// Neither cast has a fallback: if action is not an Action&lt;T&gt; or message is not a T,
		/// an InvalidCastException propagates out of Broadcast. A null action passes the cast, but
		/// calling Invoke on it then throws a NullReferenceException.
		/// </summary>
		private static void InvokeAs<T>(IMessage message, object action)
			where T : IMessage
			=>
				((Action<T>) action).Invoke((T) message)
					;
	}
}
