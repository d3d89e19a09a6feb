/*
 * Carries a snapshot of the ball's flight between peers: time, hit count, position, velocity,
 * strike, target and launch vectors, top spin, bounciness and two flags. One constructor takes
 * live values. The byte constructor rebuilds the message with a Deserialiser that reads the fields
 * in the order OnSerialise writes them, so a change to either list must be made in both.
 */
using System;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages
{
	public class BallFlightSimMessage : Message

	{
		public BallFlightSimMessage( DateTime time,
			bool ballEnabled,
			bool ballUsesGravity,
			Vector3 position,
			Vector3 velocity,
			ushort hitCount,
			Vector3 targetPosition,
			Vector3 strikePosition,
			float bounciness,
			float topSpinPower,
			Vector3 launchVelocity )
		{
			Time = time;
			BallEnabled = ballEnabled;
			BallUsesGravity = ballUsesGravity;
			Bounciness = bounciness;
			Velocity = velocity;
			Position = position;
			HitCount = hitCount;
			TargetPosition = targetPosition;
			StrikePosition = strikePosition;
			TopSpinPower = topSpinPower;
			LaunchVelocity = launchVelocity;
		}

		public BallFlightSimMessage( byte[] bytes )
		{
			var d = new Deserialiser( bytes, 0 );
			Time = DateTime.FromBinary( d.GetInt64() );
			HitCount = d.GetUInt16();
			Position = d.GetVector3();
			Velocity = d.GetVector3();
			StrikePosition = d.GetVector3( 3 );
			TargetPosition = d.GetVector3( 3 );
			LaunchVelocity = d.GetVector3( 3 );
			TopSpinPower = d.GetSingle();
			var bouncinessSent = d.GetUInt16();
			// Bounciness arrives as a ushort count of ten-thousandths, so dividing by the constant
			// restores it: 8500 becomes 0.85.
			Bounciness = bouncinessSent / bouncinessPrecisionCoefficient;
			BallEnabled = d.GetBool();
			BallUsesGravity = d.GetBool();
		}

		/// <summary>
		/// Scale between Bounciness and its ushort wire form: four decimal places are kept, and
		/// only values from 0 to 6.5535 fit.
		/// </summary>
		private const float bouncinessPrecisionCoefficient = 10000f;

		public bool BallEnabled { get; private set; }
		public bool BallUsesGravity { get; private set; }
		public float Bounciness { get; private set; }
		public const byte IntroducingCode = Codes.BallFlightSim;
		public override byte Code { get { return 5; } }
		public ushort HitCount { get; private set; }
		public Vector3 LaunchVelocity { get; private set; }
		public Vector3 Position { get; private set; }
		public Vector3 StrikePosition { get; private set; }
		public Vector3 TargetPosition { get; private set; }
		public DateTime Time { get; private set; }
		public float TopSpinPower { get; private set; }
		public Vector3 Velocity { get; private set; }

		public override string ToString()
		{
			return "t:{0}\thc:{1}\tp:{2}\tv:{3}\tsp:{4}\ttp:{5}\tbo:{6}\tbe:{7}\tbug:{8}\tbounciness:{9}\ttop:{10}\tlv: {11}".Fill( Time.ToString( "HH:mm:ss.fff" ), HitCount,
				Position.PP( 5, 3 ), Velocity.PP( 5, 3 ), StrikePosition.PP( 5, 3 ), TargetPosition.PP( 5, 3 ), Bounciness.PP( 4, 2 ), BallEnabled ? 1 : 0, BallUsesGravity ? 1 : 0, Bounciness,
				TopSpinPower.PP( 4, 2 ), LaunchVelocity.PP( 5, 3 ) );
		}

		protected override byte[] OnSerialise()
		{
			// Bounciness is rounded to four places, multiplied by 10000 and cast to ushort, so it
			// must lie between 0 and 6.5535 to fit.
			var bouncinessToSend = (ushort)(Bounciness.Round( 4 ) * bouncinessPrecisionCoefficient);

			// Write order is Time as a DateTime.ToBinary Int64, HitCount, Position, Velocity,
			// StrikePosition, TargetPosition, LaunchVelocity, TopSpinPower, bounciness,
			// BallEnabled, BallUsesGravity; the three vectors carry argument 3 here and in the
			// reads.
			return (byte[])Serialiser.Add( Time.ToBinary() )
				.Add( HitCount )
				.Add( Position )
				.Add( Velocity )
				.Add( StrikePosition, 3 )
				.Add( TargetPosition, 3 )
				.Add( LaunchVelocity, 3 )
				.Add( TopSpinPower )
				.Add( bouncinessToSend )
				.Add( BallEnabled )
				.Add( BallUsesGravity );
		}
	}
}
