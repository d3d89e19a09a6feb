/*
 * Screen data with code 2 that carries one selected-game byte; Serialise writes that single byte,
 * and the Deserialiser constructor reads it back.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Ui
{
	public class MiniGameSelectScreenData : IEventSelectGuestScreenData
	{
		public MiniGameSelectScreenData( byte selectedGame )
		{
			this.selectedGame = selectedGame;
		}

		public MiniGameSelectScreenData( Deserialiser d )
		{
			selectedGame = d.GetByte();
		}

		private readonly byte selectedGame;

		public byte Code
		{
			get { return 2; }
		}

		public byte[] Serialise()
		{
			return new[] {selectedGame};
		}
	}
}
