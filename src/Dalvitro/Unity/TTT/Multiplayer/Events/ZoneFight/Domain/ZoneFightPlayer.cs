/*
 * Adapts an IPlayer for a zone fight. Name, flag, card, prestige, reputation and skin read through
 * to the wrapped player, and writes to prestige and skin go back to it. The constructor registers
 * itself with its results object before storing it, and sets BatId to 4 whatever the wrapped
 * player holds.
 */
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.Models.Multiplayer;

namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.Domain
{
	public class ZoneFightPlayer : IMultiPlayer
	{
		private readonly IPlayer player;

		protected ZoneFightPlayer(IPlayer player, ZoneFightResultsPlayer results)
		{
			this.player = player;
			results.SetPlayer(this);
			Results = results;
			BatId = 4;
		}

		public byte BatId { get; private set; }

		public ushort FlagCode
		{
			get {
				return player.FlagCode;
			}
		}

		public string Name
		{
			get {
				return player.Name;
			}
		}

		public PlayerCards PlayerCard
		{
			get {
				return player.PlayerCard;
			}
		}

		public uint Prestige
		{
			get {
				return player.Prestige;
			}
			set {
				player.Prestige = value;
			}
		}

		public uint Reputation
		{
			get {
				return player.Reputation;
			}
		}

		public IMatchResultsPlayer Results { get; private set; }

		public ushort SkinId
		{
			get {
				return player.SkinId;
			}
			set {
				player.SkinId = value;
			}
		}

		public Warnings Warning { get; private set; }
	}
}
