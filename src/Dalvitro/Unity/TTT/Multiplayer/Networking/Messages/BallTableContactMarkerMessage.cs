/*
 * Sends the ball's table-contact marker as X and Z coordinates plus a visibility flag. The
 * coordinates travel as shorts holding thousandths. Equality and hashing use all three fields, so
 * two messages compare by value.
 */
using System;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Messages
{
	public class BallTableContactMarkerMessage : Message, IEquatable<BallTableContactMarkerMessage>
	{
		public BallTableContactMarkerMessage( float x, float z, bool visible )
		{
			X = x;
			Z = z;
			Visible = visible;
		}

		public BallTableContactMarkerMessage( byte[] bytes )
		{
			var d = new Deserialiser( bytes, 0 );
			// Dividing the short by 1000 restores the coordinate to 0.001 resolution, so 1234
			// becomes 1.234.
			X = d.GetInt16() / scaler;
			Z = d.GetInt16() / scaler;
			Visible = d.GetBool();
		}

		/// <summary>
		/// One wire unit is 0.001, so X and Z must stay within about -32.768 to 32.767 to fit a
		/// short.
		/// </summary>
		private const float scaler = 1000f;
		public const byte IntroducingCode = Codes.BallTableContactMarker;
		public override byte Code { get { return 9; } }
		public bool Visible { get; private set; }
		public float X { get; private set; }
		public float Z { get; private set; }

		public bool Equals( BallTableContactMarkerMessage other )
		{
			if ( other == null ) return false;
			if ( ReferenceEquals( this, other ) ) return true;
			return Visible.Equals( other.Visible ) && X == other.X && Z == other.Z;
		}

		public override bool Equals( object obj )
		{
			if ( obj == null ) return false;
			if ( ReferenceEquals( this, obj ) ) return true;
			// The exact-type check means an instance of a subclass never equals an instance of
			// this class.
			if ( obj.GetType() != GetType() ) return false;
			return Equals( (BallTableContactMarkerMessage)obj );
		}

		public override int GetHashCode()
		{
			// With unchecked, the multiply-and-xor wraps on overflow instead of throwing.
			unchecked
			{
				var hashCode = Visible.GetHashCode();
				hashCode = ( hashCode * 397 ) ^ X.GetHashCode();
				hashCode = ( hashCode * 397 ) ^ Z.GetHashCode();

				return hashCode;
			}
		}

		protected override byte[] OnSerialise()
		{
			// Scaling and then casting truncates toward zero: 1.2349 is sent as 1234 and read back
			// as 1.234.
			return Serialiser.Add( (short)( X * scaler ) ).Add( (short)( Z * scaler ) ).Add( Visible ).Serialise();
		}

		public override string ToString()
		{
			return "BallTableContactMarkerMessage";
		}
	}
}
