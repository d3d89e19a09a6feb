/*
 * Holds the lobby's matchmaking model and remote-player snapshots of the local player and, once
 * SetOpponentModel is called, the opponent. OpponentModel stays null until then, and disposing the
 * model disposes only the matchmaking model.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class RemoteBeginGameScreenScreenModel: IDisposable {
		public MatchMakingModel MatchMaking { get; private set; }
		public PlayerRemoteModel Playermodel { get; private set; }
		public PlayerRemoteModel OpponentModel { get; private set; }
		public RemoteBeginGameScreenScreenModel(PlayerModel player, MatchMakingSettings matchMakingSettings)
		{
			this.MatchMaking = new MatchMakingModel(matchMakingSettings);
			this.Playermodel = PlayerRemoteModel.FromPlayer(player);
		}

		public void Dispose() {
			MatchMaking.Dispose();
		}

		public void SetOpponentModel(PlayerModel opponent) => OpponentModel = PlayerRemoteModel.FromPlayer(opponent);
	}
}
