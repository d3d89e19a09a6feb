/*
 * Screen data with code 1 and no payload, so Serialise returns an empty array.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking.Ui
{
	public class EventTypeScreenData : IEventSelectGuestScreenData
	{
		public byte Code
		{
			get { return 1; }
		}

		public byte[] Serialise()
		{
			return new byte[0];
		}
	}
}
