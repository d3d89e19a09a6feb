/*
 * Drives an opponent for one piece through a single-player DID round and an LHD controller. The
 * table's TB and WB events feed the controller SID and YYC inputs, each acted on once per turn
 * number in the piece's EP. The round's OE raises JB, and the controller's HD calls YP on the
 * piece and raises KB. Dispose unhooks the table events and disposes the controller.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class WUB : IDisposable
	{
		private readonly global::Dalvitro.Unity.TTT.Runtime.DID round;

		private readonly TSB table;

		private readonly LHD controller;

		private Action readyHandlers;

		private int startedTurn;

		private int finishedTurn;

		private Action doneHandlers;

		public WUB(global::Dalvitro.Unity.TTT.Runtime.TSB a, FJD b, bool d, int e)
		{
			// Empty starting delegates let the last two handlers invoke them without a null check.
			this.readyHandlers = delegate
			{
			};
			this.doneHandlers = delegate
			{
			};
			this.table = a;
			// Both counters start at −1 so the first turn, numbered 0, is accepted.
			this.startedTurn = -1;
			this.finishedTurn = -1;
			a.TB += new Action<FJD>(this.OnTurnStarted);
			a.WB += new Action<FJD>(this.OnTurnEnded);
			global::Dalvitro.Unity.TTT.Runtime.VFD player = new global::Dalvitro.Unity.TTT.Runtime.VFD("Player1", 0)
			{
				TB = new global::Dalvitro.Unity.TTT.Runtime.TCD(global::Dalvitro.Unity.TTT.Runtime.UCD.AB, 1)
			};
			this.round = new global::Dalvitro.Unity.TTT.Runtime.DID();
			this.round.OE += this.OnRoundReady;
			this.controller = new LHD(player, this.round, new global::Dalvitro.Unity.TTT.Runtime.LFB(), e, 0, XJC.BC(), d);
			this.controller.PD(b);
			this.controller.HD += new Action<FJD>(this.OnPieceDone);
			this.LB();
		}

		public event Action JB
		{
			add
			{
				this.readyHandlers += value;
			}
			remove
			{
				this.readyHandlers -= value;
			}
		}

		public event Action KB
		{
			add
			{
				this.doneHandlers += value;
			}
			remove
			{
				this.doneHandlers -= value;
			}
		}

		public void Dispose()
		{
			this.table.TB -= new Action<FJD>(this.OnTurnStarted);
			this.table.WB -= new Action<FJD>(this.OnTurnEnded);
			UJ.AB(this.controller);
		}

		public void LB()
		{
			// GE then TE run on the round. The constructor calls this once, and VUB calls it again
			// for each new throw.
			this.round.GE();
			this.round.TE();
		}

		private void OnTurnStarted(FJD piece)
		{
			if (piece.EP == null)
			{
				return;
			}
			// Starts with a missing, repeated or older EP are dropped. With startedTurn 2, another
			// start for EP 2 is ignored and EP 3 goes through.
			if (piece.EP <= this.startedTurn)
			{
				return;
			}
			this.startedTurn = piece.EP.Value;
			this.controller.PD(piece);
			this.controller.JD(new global::Dalvitro.Unity.TTT.Runtime.SID());
		}

		private void OnTurnEnded(FJD piece)
		{
			if (piece == null || !piece.CM)
			{
				return;
			}
			if (piece.EP == null)
			{
				return;
			}
			// An end event must match the started turn and be newer than the last finished one;
			// finishedTurn starts at -1, so a turn numbered 0 can finish here.
			if (piece.EP != this.startedTurn)
			{
				return;
			}
			if (piece.EP <= this.finishedTurn)
			{
				return;
			}
			this.finishedTurn = piece.EP.Value;
			this.controller.JD(new global::Dalvitro.Unity.TTT.Runtime.YYC());
		}

		private void OnPieceDone(FJD piece)
		{
			piece.YP();
			this.doneHandlers();
		}

		private void OnRoundReady()
		{
			this.readyHandlers();
		}
	}
}
