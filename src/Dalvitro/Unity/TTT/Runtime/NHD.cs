/*
 * Holds two XGD players, E and W, and sends most calls to both, E first. A player is found by
 * comparing a PFD with each FD, or by index, where 1 is E and 2 is W. Any other value throws
 * ArgumentException. The EB overloads send a GYB to both players, to one player and another GYB to
 * its opponent, or only to the opponent.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class NHD : IDisposable {
		private readonly XGD _playerE;
		private readonly XGD _playerW;


		public NHD( XGD a, XGD b ) {
			_playerE = a;
			_playerW = b;
		}




		public void Dispose() {
			UJ.AB( _playerE );
			UJ.AB( _playerW );
		}
		public void DB() {
			_playerE.KD();
			_playerW.KD();
		}

		public void EB( GYB a, float b=0f ) {
			Action d = () => {
				_playerE.JD( a );
				_playerW.JD( a );
			};
			// Only a delay of exactly 0 runs at once; every other value, negative ones included,
			// is handed to NJ.AB to run later.
			if( b == 0f )
				d();
			else
				NJ.AB( b ).BB( d );
		}
		/// <summary>
		/// The first component goes to the named player and the second to the other one; an unknown
		/// PFD throws before either is sent.
		/// </summary>
		public void EB( GYB a, PFD b, GYB d ) {
			this[b].JD( a );
			Next(b).JD( d );
		}
		public void EB( GYB a, PFD b ) {
			Next(b).JD( a );
		}

		public void FB() {
			_playerE.LD();
			_playerW.LD();
		}
		public void GB() {
			_playerE.MD();
			_playerW.MD();
		}

		public void HB() {
			_playerE.ND();
			_playerW.ND();
		}

		public void IB() {
			_playerE.OD();
			_playerW.OD();
		}

		public void JB( FJD hit ) {
			_playerE.PD( hit );
			_playerW.PD( hit );
		}
		public void KB() {
			_playerE.QD();
			_playerW.QD();
		}

		/// <summary>
		/// Gives the opponent of the given player. E is checked first, so if both players share one
		/// FD, that FD finds W.
		/// </summary>
		private XGD Next( PFD player ) {
			if (player == _playerE.FD) {
				return _playerW;
			}
			if (player == _playerW.FD) {
				return _playerE;
			}
			throw new ArgumentException( "Unknown player: " + player );
		}


		public XGD this[PFD a] {
			get {
				if (a == _playerE.FD) {
					return _playerE;
				}
				if (a == _playerW.FD) {
					return _playerW;
				}
				throw new ArgumentException( "Unknown player: " + a );
			}
		}
		public XGD this[int a] {
			get {
				if (a == 1) {
					return _playerE;
				}
				if (a == 2) {
					return _playerW;
				}
				throw new ArgumentException( "Unknown player: " + a );
			}
		}

	}
}
