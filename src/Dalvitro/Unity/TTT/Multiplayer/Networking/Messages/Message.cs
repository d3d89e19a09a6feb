/*
 * Base for the message types. Each subclass supplies a one-byte Code and, if it carries data,
 * overrides OnSerialise to produce its payload. Serialisation reaches the subclass through the
 * explicit IMessage.Serialise, which only forwards to OnSerialise.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages {
    public abstract class Message : Lanrimex.Core.Networking.IMessage {
        /// <summary>
        /// One-byte wire identifiers that the subclasses return from Code. Each value must be
        /// unique and fit in a byte. The table skips 38, so the free values are 38 and anything
        /// from 57 up.
        /// </summary>
        public static class Codes {
            public const byte NullMessage = 0;
            public const byte Handshake = 1;
            public const byte Heartbeat = 2;
            public const byte HostReadyToStartMatchCommand = 3;
            public const byte HostReadyToStartGlassTableCommand = 4;
            public const byte BallFlightSim = 5;
            public const byte BatMoved = 6;
            public const byte BallHit = 7;
            public const byte GuestPlayerStateMessage = 8;
            public const byte BallTableContactMarker = 9;

            public const byte ReadyToContinueCommand = 10;
            public const byte EventForfeitedCommand = 11;
            public const byte CallTimeOutCommand = 12;
            public const byte ReadyToPlayCommand = 13;
            public const byte GuestToServeCommand = 14;
            public const byte HostPreparingToServeCommand = 15;
            public const byte GuestPreparingToReceiveCommand = 16;
            public const byte ServingCommand = 17;
            public const byte FailedToServeCommand = 18;
            public const byte PointWonCommand = 19;

            public const byte GameWonCommand = 20;
            public const byte MatchWonCommand = 21;
            public const byte GamePointCommand = 22;
            public const byte MatchPointCommand = 23;
            public const byte LetServeCommand = 24;
            public const byte ReplayPointCommand = 25;
            public const byte SuddenDeathCommand = 26;
            public const byte TieBreakCommand = 27;
            public const byte CameraBallRetreatMessage = 28;
            public const byte GuestPreparingToServeCommand = 29;

            public const byte ServeWhenReadyCommand = 30;
            public const byte HostUiStatusMessage = 31;
            public const byte AcknowledgingCommand = 32;
            public const byte DisconnectCommand = 33;
            public const byte NiceToMeetYouCommand = 34;
            public const byte Terminate = 35;
            public const byte MatchResultsBonusesDisplayedCommand = 36;
            public const byte P2MatchResultsCommand = 37;
            public const byte InvitationToPairCommand = 39;

            public const byte InvitationToPairResponseCommand = 40;
            public const byte UpdateProfileCommand = 41;
            public const byte SuspendedCommand = 42;
            public const byte ResumedCommand = 43;
            public const byte EventLoaded = 44;
            public const byte ScreenLoadedCommand = 45;
            public const byte GlassTableTargetsMessage = 46;
            public const byte GlassTableClaimTargetCommand = 47;
            public const byte GlassTableClaimResponseCommand = 48;
            public const byte GlassTableBallHitCommand = 49;

            public const byte ReadyCommand = 50;
            public const byte GlassTableClaimRevokedCommand = 51;
            public const byte GlassTableTargetHitCommand = 52;
            public const byte GlassTableResultsCommand = 53;
            public const byte MatchNotificationCommand = 54;
            public const byte CrowdEventCommand = 55;
            public const byte VoiceChatStatusCommand = 56;
        }

        /// <summary>
        /// Each subclass returns its entry from Codes here. The subclasses shown also expose the
        /// same value as IntroducingCode, a compile-time constant that can be used where no
        /// instance exists, such as in switch labels.
        /// </summary>
        public abstract byte Code { get; }

        /// <summary>
        /// An explicit interface implementation, so Serialise is reachable only through IMessage.
        /// It adds nothing and defers to the overridable OnSerialise.
        /// </summary>
        byte[] Lanrimex.Core.Networking.IMessage.Serialise() {
            return OnSerialise();
        }

        /// <summary>
        /// The default is an empty payload, which suits messages that carry only their code.
        /// </summary>
        protected virtual byte[] OnSerialise() {
            return new byte[0];
        }
    }
}
