/*
 * Abstract match mode between a local and a remote player. The constructor builds the IJD and a
 * local LHD and remote YGD controller, whose HD events both call HD with their own player. It
 * groups the controllers in NHD, wires nine YTC events to private handlers, and creates the keeper
 * and stats. SendEvent feeds the keeper's results into the state machine. Its callbacks broadcast
 * messages to the players, pass serves and restarts to the CH timer, and call virtual hooks.
 */
using Dalvitro.Unity.TTT.Runtime.Rallies.View;

using System;
using Dalvitro.Unity.TTT.Runtime.Experiment.Debugging;
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime.Actors;
using Dalvitro.Unity.TTT.Runtime.Actors.View;
using Dalvitro.Unity.TTT.Runtime.BallControlProviders;
using Dalvitro.Unity.TTT.Runtime.Events;
using Dalvitro.Unity.TTT.Runtime.Experiment;
using Dalvitro.Unity.TTT.Runtime.Rallies;
using Dalvitro.Unity.TTT.Runtime.Utilities;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class OKC : FEC
	{
		protected readonly IJD BB;

		private readonly VWB rallyStats;

		private readonly JHD scoreKeeper;

		private readonly RFD localPlayer;

		private readonly int playerLevel;

		private readonly Action onLocalPlayerPoint;

		private readonly NHD players;

		private readonly CH timer;

		protected PJC UC;

		private YTC stateMachine;

		private float serveDelay;

		public float RF
		{
			get
			{
				return serveDelay;
			}
			set
			{
				serveDelay = value;
			}
		}

		protected OKC(RFD a, SFD b, int d, IJD.GJD e, URB f, Action g)
		{
			localPlayer = a;
			playerLevel = d;
			onLocalPlayerPoint = g;
			BB = new IJD(e);
			timer = new CH();
			// KD is abstract and called from this constructor. A subclass override therefore runs
			// before the subclass's own constructor body and cannot rely on its fields.
			BB.QU = KD();
			LHD localController = CreateLocalController(a);
			YGD remoteController = new YGD(b, f);
			localController.HD += _ => HD(a);
			remoteController.HD += _ => HD(b);
			players = new NHD(localController, remoteController);
			players.JB(BB);
			CreateStateMachine(a, b);
			// The lambdas read the state machine on each call, so the keeper always sees the
			// current server and receiver.
			scoreKeeper = new JHD(a, b, () => GetServer(), () => GetReceiver());
			rallyStats = new VWB(e);
		}

		protected abstract void JD();

		protected abstract XZC KD();

		protected void SF(FJD a)
		{
			players.EB(new SID());
			rallyStats.FB();
		}

		/// <summary>
		/// The keeper's result is sent to the state machine before the players receive VID with the
		/// point's player.
		/// </summary>
		protected virtual void HD(RFD a)
		{
			UC.AP();
			rallyStats.GB();
			BB.YP();
			HAD rallyEvent = scoreKeeper.FB(a);
			SendEvent(rallyEvent);
			players.EB(new VID(), a);
		}

		protected void TF(FJD a, KHD b)
		{
			a.ZP();
			SendEvent(scoreKeeper.GB(b));
		}

		protected void UF(FJD a)
		{
			// The cast needs a to be a QD at runtime; otherwise it throws InvalidCastException.
			rallyStats.HB(((QD)a).VL);
			a.AQ();
			SendEvent(scoreKeeper.GB(KHD.BB));
		}

		protected void VF(FJD a, KHD b)
		{
			rallyStats.IB(((QD)a).VL, b);
			SendEvent(scoreKeeper.GB(b));
		}

		protected void WF(FJD a)
		{
			a.ZP();
			SendEvent(new PJD());
		}

		protected virtual void ID()
		{
			LLD.HLD.FB.QW(BPB.AB);
			LLD.HLD.FB.JW = BB;
			ZKD.FB = true;
			UC = ((SD)LLD.HLD.EB).IM<PJC>().WJ(BB, 1f);
			UC.AK = true;
		}

		protected virtual FKB LD()
		{
			return new EKC(new DKC(), null, null);
		}

		/// <summary>
		/// Runs JD, then ID, which creates UC, then starts the state machine. HD, OD and QD use UC,
		/// so they depend on this having run.
		/// </summary>
		protected override void BD()
		{
			JD();
			ID();
			stateMachine.IC();
		}

		protected virtual void MD()
		{
		}

		protected override void CD()
		{
			UJ.AB(BB);
			UJ.AB(rallyStats);
			UJ.AB(players);
			UJ.AB(timer);
		}

		protected virtual void ND()
		{
		}

		protected virtual void OD()
		{
			UC.BP();
		}

		protected override void DD()
		{
			timer.BB();
			BB.BQ();
			players.FB();
			SendEvent(new IAD());
		}

		protected virtual void PD()
		{
		}

		protected override void FD()
		{
			BB.FQ();
			timer.CB();
			players.HB();
			SendEvent(new JAD());
		}

		protected override void GD()
		{
			players.IB();
		}

		protected virtual void QD()
		{
			UC.CP();
		}

		protected virtual void RD()
		{
		}

		private LHD CreateLocalController(RFD a)
		{
			// LD sits inside a lambda, so it is not called here, and any subclass override is used
			// whenever the lambda runs.
			return new LHD(a, new FID(), new LFB(), playerLevel, JPB.VB.XB, XJC.DC(() => LD()), true);
		}

		private void CreateStateMachine(RFD a, RFD b)
		{
			stateMachine = new YTC();
			stateMachine.VB += OnServeStarted;
			stateMachine.WB += OnBallReturned;
			stateMachine.XB += OnPointScored;
			stateMachine.YB += OnRallyEnded;
			stateMachine.ZB += OnLet;
			stateMachine.AC += OnMatchEnded;
			stateMachine.BC += OnMatchReset;
			stateMachine.CC += OnServeDue;
			stateMachine.DC += OnServeTurn;
			stateMachine.GC(a, b);
		}

		private void SendEvent(HAD a)
		{
			stateMachine.HC(a);
		}

		private void OnServeStarted(PFD a)
		{
			players.EB(new WID());
		}

		private void OnBallReturned(PFD a)
		{
			if (a == localPlayer)
			{
				ND();
			}
			else
			{
				MD();
			}
		}

		private void OnPointScored(PFD a)
		{
			if (a == localPlayer)
			{
				onLocalPlayerPoint();
			}
			players.EB(new XID());
		}

		private void OnRallyEnded(PFD a)
		{
			scoreKeeper.HB();
			players.EB(new YID());
			OD();
		}

		private void OnLet(PFD a)
		{
			players.EB(new ZID());
			stateMachine.IC();
		}

		/// <summary>
		/// Passes RestartRally to timer.EB with 0.5. Unlike OnMatchReset, this also runs PD,
		/// scoreKeeper.IB and rallyStats.JB, and leaves BB.KM to RestartRally.
		/// </summary>
		private void OnMatchEnded()
		{
			PD();
			scoreKeeper.IB();
			rallyStats.JB();
			players.EB(new BJD());
			BB.DQ();
			timer.EB(0.5f, () => RestartRally());
		}

		private void OnMatchReset()
		{
			scoreKeeper.JB();
			BB.DQ();
			BB.KM(0f);
			players.EB(new BJD());
			stateMachine.IC();
		}

		private void OnServeDue(PFD a)
		{
			// RF is read when the event arrives, so a change affects later serves only.
			timer.EB(RF, () => BeginServe());
		}

		/// <summary>
		/// ND covers two cases: the remote player's serve turn here, and the local player's return
		/// in OnBallReturned.
		/// </summary>
		private void OnServeTurn(PFD a)
		{
			if (a == localPlayer)
			{
				RD();
			}
			else
			{
				ND();
			}
		}

		private PFD GetServer()
		{
			return stateMachine.FC;
		}

		private PFD GetReceiver()
		{
			return stateMachine.EC;
		}

		private void RestartRally()
		{
			BB.KM(0f);
			stateMachine.IC();
		}

		private void BeginServe()
		{
			rallyStats.KB();
			players.EB(new LID(), stateMachine.FC, new HID());
			QD();
		}
	}
}
