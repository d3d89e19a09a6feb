/*
 * Picks which HAD to create for a player or a unit type. The _switchPlayers flag starts true; HB
 * clears it, and IB and JB set it. While it is set, FB gives RJD to the first player, otherwise
 * PID to the second, and any other player gets QJD. The player delegates are called on each
 * lookup, so the current players are compared and not those seen at construction.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class JHD {
		private readonly PFD _remotePlayer;		// Player for the remote
		private readonly PFD _remotePlayerWrapIn;		// Player for the remote
		private readonly Func<PFD> _firstPlayer;
		private readonly Func<PFD> _secondPlayer;
		private bool _switchPlayers;


		public JHD(
			PFD a,
			PFD b,
			Func<PFD> d,
			Func<PFD> e
		) {
			_remotePlayer = a;
			_remotePlayerWrapIn = b;
			_firstPlayer = d;
			_secondPlayer = e;
			
			_switchPlayers = true;
		}




		public HAD FB( PFD player ) {
			if( true == _switchPlayers ) {
				if( _firstPlayer() == player )
					return new RJD();
				return new QJD();
			} else {
				if( _secondPlayer() == player )
					return new PID();
				return new QJD();
			}
		}
		/// <summary>
		/// Both team unit kinds and KHD.BB give NJD or OJD. The first two compare the second player
		/// with the remote player, and BB compares it with the wrap-in player. Unlisted kinds fall
		/// back to MJD.
		/// </summary>
		public HAD GB( KHD unitType ) {
			switch( unitType ) {
				case KHD.FB:
					return new PJD();

				case KHD.CB:
				case KHD.DB:
					if( _secondPlayer() == _remotePlayer )
						return new NJD();
					return new OJD();

				case KHD.BB:
					//If the target unit is the same as the wrapIn (kick off) player
					if( _secondPlayer() == _remotePlayerWrapIn )
						return new NJD();
					return new OJD();
			
				default:
					return new MJD();
			}
		}
		public void HB() {
			_switchPlayers = false;
		}
		public void IB() {
			_switchPlayers = true;
		}
		public void JB() {
			_switchPlayers = true;
		}
	}
}
