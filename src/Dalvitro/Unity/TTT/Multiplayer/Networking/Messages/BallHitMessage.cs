/*
 * Wraps one target vector as a network message, sending it alone and rebuilding it from the
 * received bytes.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages
{
	public class BallHitMessage : Message

	{
		public BallHitMessage( Vector3 target )
		{
			Target = target;
		}

		public BallHitMessage( byte[] bytes )
		{
			// The payload is just the target vector from offset 0.
			Target = SerialisationExtensions.DeserialiseToVector3( bytes, 0 );
		}

		public const byte IntroducingCode = Codes.BallHit;
		public override byte Code { get { return 7; } }
		public Vector3 Target { get; private set; }

		protected override byte[] OnSerialise()
		{
			// Only Target is written, so any field added here needs a matching read in the byte
			// constructor.
			return SerialisationExtensions.Serialise( Target );
		}
	}
}
