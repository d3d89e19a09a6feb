/*
 * Runs one versus match: the constructor builds the ball, a local player driven by the UHE
 * control, a remote player, the WXB rules and the court side, registers ball callbacks with YED,
 * and subscribes to match messages on BD.AD into one VC collection. From then on the message
 * handlers move the match through its phases, while each player's HD point event updates the
 * rules, camera and controls. Dispose cancels the subscriptions, releases each owned object and
 * undoes the YED registrations.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class AJE : IDisposable
	{
		readonly IJD ball;
		readonly WXB rules;
		readonly UHE playerControl;
		readonly SHE courtSide;
		readonly VC subscriptions;
		readonly JBB context;
		readonly GIE localPlayer;
		private readonly WME remotePlayer;
		readonly NHD players;
		VHE cameraFollow;

		public AJE(IAB a, JBB b, SBB c)
		{
			LHB.EB ("Versus Match");
			
			context = b;

			ball = new IJD (a.NB.IC, null, null, null, false, null, true);
			ball.WP ();
			ball.KM (0);
			playerControl = new UHE (b, ball, c);
			// Serve requests raised by the control are forwarded to the remote player together
			// with the ball.
			playerControl.DC += OnServeRequested;
			localPlayer = CreateLocalPlayer (b, playerControl, a.SB, a.NB.XC);
			remotePlayer = CreateRemotePlayer (b, a.TB);
			players = new NHD (localPlayer, remotePlayer);
			localPlayer.PD (ball);
			localPlayer.HD += OnLocalPlayerPoint;
			remotePlayer.HD += OnRemotePlayerPoint;
			rules = new WXB (ball, localPlayer.GD, remotePlayer.GD);
			courtSide = new SHE (IJD.GJD.AB, b);
			// All five ball callbacks are registered together; the contact and release variants
			// that take a KHD argument ignore it.
			YED.VB (OnContact, OnContactWith, OnRelease, OnReleaseWith, OnBallSettled);
			YED.XC.JC (ball);
			YED.XC.KC (localPlayer.GD, remotePlayer.GD);
			subscriptions = new VC ();
			BD.AD.WC<RKB> (OnMatchFinished, subscriptions);
			BD.AD.WC<TJB> (OnOpponentLeft, subscriptions);
			BD.AD.WC<TAE> (OnPaused, subscriptions);
			BD.AD.WC<UAE> (OnResumed, subscriptions);
			BD.AD.WC<ABE> (OnServeFault, subscriptions);
			BD.AD.WC<IDB> (OnRallyEnded, subscriptions);
			BD.AD.WC<OBE> (OnPrepareToReceive, subscriptions);
			BD.AD.WC<XAE> (OnPrepareToServe, subscriptions);
			BD.AD.WC<PBE> (OnServeStarted, subscriptions);
			BD.AD.WC<QBE> (OnMatchStarted, subscriptions);
			BD.AD.WC<SBE> (OnBallReset, subscriptions);
			BD.AD.WC<VBE> (OnServeWhenReady, subscriptions);
		}

		private static GIE CreateLocalPlayer (JBB a, UHE b, [NF] HX c, [NF] URB d)
		{
			return GIE.OG (c, a, b);
		}

		private static WME CreateRemotePlayer (JBB a, HX b)
		{
			XME setup = new XME (b.IB, b.HB, new TCD (UCD.BB, 2));
			return new WME (setup, a, b.GB, b.NB);
		}
		
		public void Dispose()
		{
			// Subscriptions are cancelled first so no message handler runs while the objects it
			// uses are being released.
			subscriptions.Dispose ();

			UJ.AB (rules);
			UJ.AB (playerControl);
			UJ.AB (cameraFollow);
			UJ.AB (courtSide);
			UJ.AB (localPlayer);
			UJ.AB (remotePlayer);
			
			// YED registrations are undone only while YED.XC still exists.
			if (YED.XC != null) {
				YED.XC.LC (ball);
				YED.XC.MC (localPlayer.GD, remotePlayer.GD);
			}
		}
		
		private void StartCamera (JBB a)
		{
			LLD.HLD.FB.JW = ball;
			LLD.HLD.FB.QW (BPB.HB);
			
			ZKD.FB = false;
			ZKD.EB ();
			
			PJC cd = LLD.HLD.EB.MX (ball, 1);
			cd.AK = true;
			
			// cameraFollow stays null until this runs from OnMatchStarted; both point handlers and
			// Dispose use it.
			cameraFollow = new VHE (a, cd);
		}

		private void OnBallSettled (FJD a)
		{
			rules.IB ();
		}
		
		/// <summary>
		/// Unlike the remote case, a local point also calls EC on the control and MC on the match
		/// context.
		/// </summary>
		private void OnLocalPlayerPoint (FJD a)
		{
			BD.AD.OC<DBE> (new DBE ());
			a.YP ();
			rules.JB (localPlayer.GD);
			cameraFollow.DB ();
			playerControl.EC ();
			context.MC();
		}
		
		private void OnRemotePlayerPoint (FJD a)
		{
			BD.AD.OC<JBE> (new JBE ());
			a.YP ();
			rules.JB (remotePlayer.GD);
			cameraFollow.DB ();
			localPlayer.DE ();
		}
		
		private void OnReleaseWith (FJD a, KHD b)
		{
			a.ZP ();
		}
		
		private void OnContact (FJD a)
		{
			a.AQ ();
		}
		
		private void OnContactWith (FJD a, KHD b)
		{
			a.AQ ();
		}
		
		private void OnRelease (FJD a)
		{
			a.ZP ();
		}
		
		private void OnMatchFinished (RKB a)
		{
			players.FB ();
			// Match end and opponent leaving both stop the players and pass 0.8 to KM, where the
			// constructor and the delayed reset pass 0.
			ball.KM (0.8f);
		}
		
		private void OnServeFault (ABE a)
		{
			playerControl.FC ();
			localPlayer.EE ();
			ResetBallLater ();
		}
		
		private void OnOpponentLeft (TJB a)
		{
			ZKD.FB = false;

			players.FB ();
			ball.KM (0.8f);
		}
		
		/// <summary>
		/// OnResumed calls the matching steps in the same order: FQ after BQ, MB after KB, and
		/// players.HB after FB.
		/// </summary>
		private void OnPaused (TAE a)
		{
			ball.BQ ();
			rules.KB ();
			playerControl.GC ();
			players.FB ();
		}
		
		private void OnRallyEnded (IDB a)
		{
			playerControl.JC ();
			localPlayer.FE ();
			ResetBallLater ();
		}
		
		private void OnPrepareToReceive (OBE a)
		{
			TL.IB (">>>>>>>>>> OnPrepareToReceive");

			playerControl.IC ();
			localPlayer.GE ();
		}
		
		private void OnPrepareToServe (XAE a)
		{
			players.IB ();
			
			ball.DQ ();
			ball.EQ ();
			ball.WL.DB = false;
			// The serve spot reuses the y and z of LJD.AB, the position OnBallReset puts the ball
			// on, with x taken from ball.EM and z further scaled by GK.RB of ball.GM.
			ball.VL = new Vector3 (GK.EB (ball.EM, -2, 2), LJD.AB.y, GK.AB (LJD.AB.z) * GK.RB (ball.GM));
		}
		
		private void OnServeStarted (PBE a)
		{
			players.HB ();
		}
		
		private void OnMatchStarted (QBE a)
		{
			StartCamera (context);
			ZKD.FB = true;
		}
		
		private void OnBallReset (SBE a)
		{
			playerControl.JC (); //빨리 끊어버리기
			rules.LB (); //못 터지게 막기
			ball.DQ ();
			ball.EQ ();

			ball.VL = LJD.AB;

			ball.WL.DB = false;
			ball.NM ();
		}

		private void OnResumed (UAE a)
		{
			LHB.EB ("Versus Match");

			ball.FQ ();
			rules.MB ();
			players.HB ();
		}
		
		private void OnServeWhenReady (VBE a)
		{
			TL.IB (">>>>>>>>>> OnServeWhenReady");

			playerControl.HC ();

			localPlayer.HE ();
			localPlayer.ND ();
		}

		/// <summary>
		/// Shared by the serve-fault and rally-end handlers; the ball is not reset at once but
		/// inside the callback handed to NJ.AB(0.8f).BB.
		/// </summary>
		void ResetBallLater()
		{
			NJ.AB (0.8f).BB (() => {
				ball.DQ ();
				ball.EQ ();

				rules.LB ();

				ball.KM (0);
			});
		}

		void OnServeRequested()
		{
			remotePlayer.VE (ball);
		}
	}
}
