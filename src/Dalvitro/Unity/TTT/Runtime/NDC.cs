/*
 * Runs one round-based session on top of DBC: it builds the REC presenter and KEC controller,
 * subscribes four presenter handlers to session events, and PC removes the same four. At the end
 * it builds an NEC result and stores session.EC when the result's PB is set. The controller's two
 * done callbacks each feed a ReadyGate; when it fires, OnBothDone starts a presentation unless
 * JPB.RB.YB.TB is set, and OnPresented sets that flag. OnNextRound advances the session, takes the
 * next level from levelSource and resets the gate.
 */
using Dalvitro.Unity.TTT.Runtime.BD;
using LHB = Dalvitro.Unity.TTT.Runtime.LHB;
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NDC : DBC
	{
		readonly PDC stage;
		readonly PNB scoreStore;
		readonly bool specialFlag;
		readonly FDC levelSource;
		readonly LEC session;
		readonly ReadyGate readyGate;
		readonly KEC controller;
		readonly REC presenter;

		public NDC( PDC a, LEC b, PNB d, JCC e, FDC f, Action g, Action h, Action i, bool j )
			: base( a, g, h, i )
		{
			stage = a;
			session = b;
			scoreStore = d;
			specialFlag = j;
			levelSource = f;

			LB = presenter = new REC( PKC.MB( a ), BD, SC );
			HB = controller = new KEC( a.PC, e, a.TC, OnFirstDone, OnSecondDone, OnNextRound, OnGain, OnLoss );

			b.UB += LB.RC;
			b.VB += LB.OC;
			b.XB += LB.TC;
			b.WB += LB.QC;

			ZKD.DB();
			controller.YD( f.EB );
			readyGate = new ReadyGate( OnBothDone, f.EB );
		}

		protected override void NC()
		{
			var best = scoreStore.HE();
			var result = new NEC( session.EC, best, session.YB, new[] { stage.FC, stage.JC, stage.HC }, session.CC, specialFlag );
			if( result.PB ) {
				scoreStore.JE( session.EC );
			}
			JB = new KLC( result, CB, DD, CD );
		}

		protected override void OC()
		{
			base.OC();
			presenter.VD();
		}

		protected override void PC()
		{
			session.UB -= LB.RC;
			session.VB -= LB.OC;
			session.XB -= LB.TC;
			session.WB -= LB.QC;
		}

		protected override void QC()
		{
			base.QC();
			ZKD.CB();
		}

		protected override void RC()
		{
			base.RC();
			ZKD.EB();
		}

		protected override void SC()
		{
			HB.TD( null );
			base.SC();
		}

		protected override void UC()
		{
			LHB.IHB.YGB.AB( session.AC );
			LHB.IHB.YGB.BB( session.CC );
		}

		void OnGain( int amount )
		{
			LB.LC( amount );
		}

		void OnFirstDone()
		{
			session.GC();
			readyGate.NotifyFirst();
		}

		void OnNextRound()
		{
			session.FC();
			LB.FD( session.EC );
			presenter.WD();

			var next = levelSource.FB();

			readyGate.Reset( next );
			controller.XD( next );
		}

		void OnLoss( int amount )
		{
			LB.LC( -amount );
		}

		void OnSecondDone()
		{
			session.GC();
			readyGate.NotifySecond();
		}

		void OnBothDone()
		{
			if( JPB.RB.YB.TB ) {
				return;
			}

			Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
			QC();
			HB.TD( null );
			LB.ZC();
			presenter.XD( OnPresented );
		}

		void OnPresented()
		{
			JPB.RB.YB.TB = true;
			RC();
			HB.WD();
			HB.VD();
			LB.DD();
		}

		/// <summary>
		/// NotifyFirst and NotifySecond raise one shared counter, so any two calls since the last
		/// Reset reach the check.
		/// </summary>
		sealed class ReadyGate
		{
			readonly Action onReady;
			HHC level;
			int count;
			public ReadyGate( Action ready, HHC current )
			{
				onReady = ready;
				level = current;
			}

			public void NotifyFirst()
			{
				NotifySecond();
			}

			public void Reset( HHC next )
			{
				count = 0;
				level = next;
			}

			public void NotifySecond()
			{
				// Only the second call can fire, since a third gives 3; at that call a null level
				// or false GD drops the event for this round.
				if( ++count != 2 ) {
					return;
				}
				if( level == null ) {
					return;
				}
				if( !level.GD ) {
					return;
				}

				onReady();
			}
		}
	}
}
