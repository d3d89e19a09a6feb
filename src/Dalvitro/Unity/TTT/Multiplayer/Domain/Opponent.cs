/*
 * Holds the remote player's profile as received over the network. Skin changes broadcast
 * P2SkinChangedEvent, and so does construction with a non-zero skin.
 */
using Dalvitro.Unity.TTT.BroadcastEvents;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Models.Domain;

namespace Dalvitro.Unity.TTT.Multiplayer.Domain
{
	public class Opponent : IPlayer
	{
		public byte BestBatId { get; private set; }

		public CareerLevel CareerLevel { get; private set; }

		public ushort FlagCode { get; set; }

		public string Name { get; set; }

		public PlayerCards PlayerCard { get; private set; }

		public uint Prestige { get; set; }

		public uint Reputation { get; private set; }

		public Opponent(byte bestBatId, ushort skinId, CareerLevel careerLevel, ushort flagCode, string name, PlayerCards playerCard, uint prestige, uint reputation)
		{
			BestBatId = bestBatId;
			FlagCode = flagCode;
			Name = name;
			Reputation = reputation;
			Prestige = prestige;
			PlayerCard = playerCard;
			// Goes through the property, not the field; the field starts at 0, so a skinId of 5
			// broadcasts a change here, while 0 does not.
			SkinId = skinId;
			CareerLevel = careerLevel;
		}

		ushort skinId;

		public ushort SkinId
		{
			get
			{
				return skinId;
			}
			// Broadcasts only when the value differs from the previous one, so repeating the same
			// id raises no event.
			set
			{
				var old = skinId;

				skinId = value;

				if(old != SkinId)
				{
					Context.Eventing.BroadcastEvent(new P2SkinChangedEvent(value));
				}
			}
		}
	}
}
