/*
 * Match-in-progress status in which each override sends a message through LD before running the
 * base logic. The messages it sends (VRE, YRE, ZRE, WRE, ASE, CSE, DSE, ISE, JSE) are the same
 * types that FIF receives and routes back to a status.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	/// <summary>Статус минигры. Окно матча. В это окно попадаем после полной навигации.
	/// Внутри этого окна игра проходит своим ходом.
	/// В процессе игры лишь показывается окно соперника и окно времени ожидания следующего хода.</summary>
	public sealed class QIF : RHF {
		public QIF(YHF matchView, ZHF matchService) : base(matchView, matchService) {
		}

		public override void CC() {
			LD(new VRE());
			base.CC();
		}

		public override void EC() {
			LD(new YRE());
			base.EC();
		}

		public override void FC() {
			LD(new ZRE());
			base.FC();
		}

		public override void JC() {
			// JC and SC send WRE with side 1 and 2, while KC/TC and LC/UC follow the same 1/2
			// split for ASE and CSE.
			SendWRE(1);
			base.JC();
		}

		public override void KC(WFD move) {
			SendMove(1, move);
			base.KC(move);
		}

		public override void LC() {
			SendCSE(1);
			base.LC();
		}

		public override void SC() {
			SendWRE(2);
			base.SC();
		}

		public override void TC(WFD move) {
			SendMove(2, move);
			base.TC(move);
		}

		public override void UC() {
			SendCSE(2);
			base.UC();
		}

		public override void WC() {
			LD(new DSE());
			base.WC();
		}

		public override void BD() {
			LD(new ISE());
			base.BD();
		}

		public override void CD() {
			LD(new JSE());
			base.CD();
		}

		/// <summary>
		/// Both players are read from BB.WB at send time, so each message carries the player values
		/// current at that moment.
		/// </summary>
		private void SendWRE(byte side) {
			IFB first = BB.WB.CB;
			IFB second = BB.WB.DB;

			LD(new WRE(side, first.FB, first.HB, second.FB, second.HB));
		}

		private void SendMove(byte side, WFD move) {
			IFB first = BB.WB.CB;
			IFB second = BB.WB.DB;

			// The explicit byte casts keep only the low eight bits in the default unchecked
			// context; for example, a coordinate of 300 would be sent as 44.
			LD(new ASE(side, first.FB, first.HB, second.FB, second.HB, (byte)move.CB.CB, (byte)move.CB.DB, (byte)move.DB.CB, (byte)move.DB.DB));
		}

		private void SendCSE(byte side) {
			IFB first = BB.WB.CB;
			IFB second = BB.WB.DB;

			LD(new CSE(side, first.FB, first.HB, second.FB, second.HB));
		}
	}
}
