/*
 * Wraps a rules object and a state object. Decisions raised by the rules are forwarded as public
 * events, and the rules read the current players through three delegates into the state. Hits
 * enter through HC, and the rules pass the hitting player to state.JB. Fouls and winners also end
 * the point, and ending it calls state.LB before PointComplete fires. GC sets the players on the
 * state, and IC forwards to the rules' AD.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class YTC
	{
		readonly OZC state;
		readonly MKD rules;
		/// <summary>
		/// Each event field starts with an empty handler that calls Trace. The private raise calls
		/// therefore need no null check, and removing every subscriber through the event still
		/// leaves that handler.
		/// </summary>
		FKD badService = delegate (PFD a) { Trace("BadService"); };
		FKD foul = delegate (PFD a) { Trace("Foul"); };
		FKD goodReturn = delegate (PFD a) { Trace("GoodReturn"); };
		FKD goodService = delegate (PFD a) { Trace("GoodService"); };
		FKD letService = delegate (PFD a) { Trace("LetService"); };
		EKD pointComplete = delegate () { Trace("PointComplete"); };
		EKD replayPoint = delegate () { Trace("ReplayPoint"); };
		FKD serveWhenReady = delegate (PFD a) { Trace("ServeWhenReady"); };
		FKD winner = delegate (PFD a) { Trace("Winner"); };
		public event FKD VB
		{
			add { this.badService += value; }
			remove { this.badService -= value; }
		}
		public event FKD WB
		{
			add { this.foul += value; }
			remove { this.foul -= value; }
		}
		public event FKD XB
		{
			add { this.goodReturn += value; }
			remove { this.goodReturn -= value; }
		}
		public event FKD YB
		{
			add { this.goodService += value; }
			remove { this.goodService -= value; }
		}
		public event FKD ZB
		{
			add { this.letService += value; }
			remove { this.letService -= value; }
		}
		public event EKD AC
		{
			add { this.pointComplete += value; }
			remove { this.pointComplete -= value; }
		}
		public event EKD BC
		{
			add { this.replayPoint += value; }
			remove { this.replayPoint -= value; }
		}
		public event FKD CC
		{
			add { this.serveWhenReady += value; }
			remove { this.serveWhenReady -= value; }
		}
		public event FKD DC
		{
			add { this.winner += value; }
			remove { this.winner -= value; }
		}
		public RFD EC
		{
			get
			{
				return this.state.GB;
			}
		}
		public RFD FC
		{
			get
			{
				return this.state.IB;
			}
		}
		public YTC()
		{
			this.state = new OZC();
			this.rules = new MKD();
			this.rules.KC += new NKD(this.OnBadService);
			this.rules.LC += new NKD(this.OnHit);
			this.rules.MC += new NKD(this.OnFoul);
			this.rules.NC += new NKD(this.OnGoodReturn);
			this.rules.OC += new NKD(this.OnGoodService);
			// Replay and serve-when-ready ignore the player that the rules pass in.
			// Serve-when-ready instead reports the state's IB player.
			this.rules.PC += new NKD(delegate (RFD aa)
			{
				this.OnReplayPoint();
			});
			this.rules.QC += new NKD(this.OnLetService);
			this.rules.RC += new NKD(delegate (RFD aa)
			{
				this.OnServeWhenReady();
			});
			this.rules.SC += new NKD(this.OnWinner);
			// The rules read players through these delegates at the moment of use, so each read
			// sees the state as it is then rather than as it was at construction.
			this.rules.XC = delegate ()
			{
				return this.state.GB;
			};
			this.rules.YC = delegate ()
			{
				return this.state.HB;
			};
			this.rules.ZC = delegate ()
			{
				return this.state.IB;
			};
			// JC is called only after every handler and reader above is attached.
			this.rules.JC();
		}

		static void Trace(string a_event)
		{
		}

		public void GC(RFD a_first, RFD a_second)
		{
			this.state.KB(a_first, a_second);
			this.state.MB(a_second);
		}
		public void HC(HAD a_hit)
		{
			this.rules.IC(a_hit);
		}
		public void IC()
		{
			this.rules.AD();
		}
		void OnBadService(RFD a_player)
		{
			this.badService(a_player);
		}
		void OnHit(RFD a_player)
		{
			this.state.JB(a_player);
		}
		void OnFoul(RFD a_player)
		{
			this.foul(a_player);
			this.OnPointComplete();
		}
		void OnGoodReturn(RFD a_player)
		{
			this.goodReturn(a_player);
		}
		void OnGoodService(RFD a_player)
		{
			this.goodService(a_player);
		}
		void OnReplayPoint()
		{
			this.replayPoint();
		}
		void OnLetService(RFD a_player)
		{
			this.letService(a_player);
		}
		/// <summary>
		/// Both fouls and winners end here. The state's LB runs before pointComplete subscribers
		/// are told.
		/// </summary>
		void OnPointComplete()
		{
			this.state.LB();
			this.pointComplete();
		}
		void OnServeWhenReady()
		{
			this.serveWhenReady(this.state.IB);
		}
		void OnWinner(RFD a_player)
		{
			this.winner(a_player);
			this.OnPointComplete();
		}
	}
}
