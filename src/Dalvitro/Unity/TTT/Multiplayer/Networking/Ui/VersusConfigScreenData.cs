/*
 * Carries the versus setup as three bytes in this order: an optional arena, a bat and a best-of
 * count.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Ui
{
	public class VersusConfigScreenData : IEventSelectGuestScreenData
	{
		public VersusConfigScreenData( byte? arena, byte bat, byte bestOf )
		{
			Arena = arena;
			Bat = bat;
			BestOf = bestOf;
		}


		public VersusConfigScreenData( Deserialiser d )
		{
			int receivedArena = d.GetByte() - 1;
			Arena = receivedArena == -1 ? (byte?)null : (byte)receivedArena;
			Bat = d.GetByte();
			BestOf = d.GetByte();
		}

		public byte? Arena { get; private set; }
		public byte Bat { get; private set; }
		public byte BestOf { get; private set; }

		public byte Code
		{
			get { return 3; }
		}

		public byte[] Serialise()
		{
			// Arena is sent shifted up by one, with 0 meaning none, so arena 4 goes out as 5 and
			// null as 0; the cast wraps 255 to 0, so arena 255 arrives as null.
			var receivedArena = (byte)(Arena == null ? 0 : Arena + 1);

			return (byte[])Serialiser.Add( receivedArena ).Add( Bat ).Add( BestOf );
		}
	}
}
