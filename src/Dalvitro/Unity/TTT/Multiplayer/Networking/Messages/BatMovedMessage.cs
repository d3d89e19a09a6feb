/*
 * Reports the bat's position and its enabled flag. Delta is held and shown by ToString. The wire
 * form, written by OnSerialise and read by the byte constructor, holds only Position with argument
 * 3, followed by Enabled.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages
{
	public class BatMovedMessage : Message

	{
		public BatMovedMessage( bool enabled, Vector3 position, Vector3 delta )
		{
			Enabled = enabled;
			Position = position;
			Delta = delta;
		}

		public BatMovedMessage( byte[] bytes )
		{
			var d = new Deserialiser( bytes, 0 );
			Position = d.GetVector3( 3 );
			Enabled = d.GetBool();
		}

		public const byte IntroducingCode = Codes.BatMoved;
		public override byte Code
		{
			get { return 6; }
		}

		public bool Enabled { get; private set; }
		public Vector3 Position { get; private set; }
		public Vector3 Delta { get; private set; }

		protected override byte[] OnSerialise()
		{
			return (byte[])Serialiser.Add( Position, 3 ).Add( Enabled );
		}

		public override string ToString()
		{
			return "BatMovedMessage:\r\n    Posiition: {0}\r\n    Delta:     {1}\r\n    Enabled:   {2}".Fill( Position.PP( 5, 3 ), Delta.PP( 5, 3 ), Enabled );
		}
	}
}
