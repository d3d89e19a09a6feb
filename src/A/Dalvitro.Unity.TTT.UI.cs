/*
 * Sealed subclasses of LOE, PPE, DQE, EQE and GQE fill in override hooks, and each passes the KQE
 * and LQE it is built from straight to its base. Several keep a value set from outside through a
 * public setter and read it back through a private getter when calling HD. Those that store an HD
 * result in a field pass that field to UJ.AB in ED. Others chain calls on DB or MC with follow-up
 * lambdas, or call ID, LD or MD with a new object before or after the base call, so where the base
 * call sits decides the order of these effects.
 */
namespace A
{
	using System;

	/// <summary>
	/// Its IC and RC bodies match FRE's line for line, so editing one pair leaves the two classes
	/// out of step unless both are changed.
	/// </summary>
	public sealed class TQE : LOE
	{
		public TQE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		private String get_RE()
		{
			return shareText;
		}

		public void set_RE( String _value_ )
		{
			shareText = _value_;
		}

		/// <summary>
		/// Null until set_RE is called, and DD hands it to HD.ZB as is, without the empty-string
		/// substitution UQE applies to its text.
		/// </summary>
		private String shareText;

		/// <summary>
		/// The order is flag, then HC, then the EB call; RC has the same shape with IC, WD and ZC.
		/// </summary>
		public override void IC()
		{
			EB.KC.set_CE( true );
			EB.HC.VD();
			EB.BD();
		}

		public override void RC()
		{
			EB.IC.set_CE( true );
			EB.HC.WD();
			EB.ZC();
		}

		protected override void DD()
		{
			// vcd is read from FB once, before the chain, and the lambda captures that value, so
			// every run of the lambda passes the same vcd to ZB.
			Dalvitro.Unity.TTT.Runtime.VCD vcd = FB.FB();

			// ZB receives the callback that the lambda is given, along with the share text, vcd
			// and BB.PB; the ID(new PBE()) step goes to GB as a separate lambda.
			Dalvitro.Unity.TTT.Runtime.MC.EB( ( Action<Action> )( ( callback ) => {
					this.HD.ZB( this.get_RE(), vcd, this.BB.PB, callback );
				} ) ).GB( () => {
					ID( new PBE() );
				} ).FB( null );
		}
	}

	public sealed class UQE : PPE
	{
		public UQE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		private String get_TE()
		{
			return text;
		}

		public void set_TE( String _value_ )
		{
			text = _value_;
		}

		private String text;

		/// <summary>
		/// Set from XB's result in FD and passed to UJ.AB in ED; it is still null if ED runs before
		/// FD.
		/// </summary>
		private Dalvitro.Unity.TTT.Runtime.HZ dialog;

		protected override void FD()
		{
			// A null text becomes an empty string before it reaches XB, and the three lambdas call
			// SD, ND and RD on this instance only when they are invoked.
			this.dialog = this.HD.XB( ( this.get_TE() ?? "" ), this.BB.SB, this.BB.TB, 
				() => this.SD(), 
				() => this.ND(), 
				() => this.RD() 
			);
		}

		/// <summary>
		/// WGB.EB runs before the base DD, and ID&lt;HDB&gt; runs after it.
		/// </summary>
		protected override void DD()
		{
			Dalvitro.Unity.TTT.Runtime.LHB.IHB.WGB.EB();
			base.DD();
			this.ID<Dalvitro.Unity.TTT.Runtime.HDB>( new Dalvitro.Unity.TTT.Runtime.HDB() );
		}

		protected override void ED()
		{
			Dalvitro.Unity.TTT.Runtime.UJ.AB( this.dialog );
		}
	}

	public sealed class VQE : LOE
	{
		public VQE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		public override void AC()
		{
			// When DB.CC is false, only EB.UC runs; DB.FC, the CBE and the branch below are all
			// skipped.
			if ( !this.DB.CC ) {
				EB.UC();
				return;
			}

			this.DB.FC();
			ID( new CBE() );

			// BB.RB chooses between EB.AD and EB.RC, and only after the CBE has been passed to ID.
			if ( this.BB.RB )
				EB.AD();
			else
				EB.RC();
		}
	}

	public sealed class WQE : PPE
	{
		public WQE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		private Dalvitro.Unity.TTT.Runtime.VCD get_UE()
		{
			return move;
		}

		public void set_UE( Dalvitro.Unity.TTT.Runtime.VCD _value_ )
		{
			move = _value_;
		}

		private Dalvitro.Unity.TTT.Runtime.VCD move;

		private String get_RE()
		{
			return shareText;
		}

		public void set_RE( String _value_ )
		{
			shareText = _value_;
		}

		private String shareText;

		private Dalvitro.Unity.TTT.Runtime.HZ dialog;

		/// <summary>
		/// Unlike UQE, the share text and move reach EC unchanged, so either can be null if its
		/// setter was never called.
		/// </summary>
		protected override void FD()
		{
			this.dialog = this.HD.EC( this.get_RE(), this.BB.SB, this.BB.TB, this.get_UE(), this.BB.PB, 
				() => this.SD(), 
				() => this.ND(), 
				() => this.RD() 
			);
		}

		protected override void DD()
		{
			// WQE calls WGB.BB where UQE calls WGB.EB, and it adds no ID call after the base.
			Dalvitro.Unity.TTT.Runtime.LHB.IHB.WGB.BB();
			base.DD();
		}

		protected override void ED()
		{
			Dalvitro.Unity.TTT.Runtime.UJ.AB( this.dialog );
		}
	}

	public sealed class XQE : LOE
	{
		public XQE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		/// <summary>
		/// Runs when the callback given to HD.LC in DD is invoked. The request passes 10.0f,
		/// OnWaitTimeout, OnWaitCompleted and false to DB.VC, and its result is kept so ED can pass
		/// it to UJ.AB.
		/// </summary>
		private void OnMatchupShown()
		{
			this.waitRequest = this.DB.VC<RGE>(
				new RGE(),
				10.0f,
				() => this.OnWaitTimeout(),
				() => this.OnWaitCompleted(),
				false
			);
		}

		/// <summary>
		/// ShowNotice receives the chain's callback and OnNoticeClosed goes to GB, so noticeView is
		/// set only on this path.
		/// </summary>
		private void OnWaitTimeout()
		{
			Dalvitro.Unity.TTT.Runtime.MC.EB( ( Action<Action> )( ( callback ) => {
				this.ShowNotice( callback );
			} ) ).GB( () => {
				this.OnNoticeClosed();
			} ).FB( null );
		}

		/// <summary>
		/// Any of the four fields can be null here, for example waitRequest before OnMatchupShown
		/// runs, or noticeView when OnWaitTimeout never ran.
		/// </summary>
		protected override void ED()
		{
			Dalvitro.Unity.TTT.Runtime.UJ.AB( this.matchupView );
			Dalvitro.Unity.TTT.Runtime.UJ.AB( this.waitRequest );
			Dalvitro.Unity.TTT.Runtime.UJ.AB( this.noticeView );
			Dalvitro.Unity.TTT.Runtime.UJ.AB( this.matchup );
		}

		private Dalvitro.Unity.TTT.Runtime.UC waitRequest;

		private Dalvitro.Unity.TTT.Runtime.YB matchupView;

		private Dalvitro.Unity.TTT.Runtime.DZ matchup;

		protected override void DD()
		{
			// The matchup is built from BB.SB and BB.TB before HD.LC, and ShowNotice later reads
			// the same field.
			this.matchup = Dalvitro.Unity.TTT.Runtime.OD.DB<Dalvitro.Unity.TTT.Runtime.OZ>().Multiplayer.CreateMatchup( 
				this.BB.SB, 
				this.BB.TB 
			);

			this.matchupView = this.HD.LC( this.matchup, this.BB.VB, () => this.OnMatchupShown() );
		}

		private Dalvitro.Unity.TTT.Runtime.YB noticeView;

		private void OnWaitCompleted()
		{
			EB.VC();
		}

		private void OnNoticeClosed()
		{
			EB.DD();
		}

		private void ShowNotice( Action _value_ )
		{
			this.noticeView = this.HD.NC( this.matchup, this.FB.GB(), _value_ );
		}
	}

	public sealed class YQE : DQE
	{
		public YQE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		/// <summary>
		/// EC calls ID before the base version, while VC and WC call it after, so in those two the
		/// new object follows whatever the base does.
		/// </summary>
		public override void EC()
		{
			ID( new ABE() );
			base.EC();
		}

		public override void VC()
		{
			base.VC();
			ID( new Dalvitro.Unity.TTT.Runtime.IDB() );
		}

		public override void WC()
		{
			base.WC();
			ID( new SBE() );
		}
	}

	public sealed class ZQE : EQE
	{
		public ZQE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		/// <summary>
		/// MD gets a DLE and a lambda that calls HE; DLE is the type ERE waits for with
		/// CB&lt;DLE&gt;.
		/// </summary>
		protected override void DD()
		{
			base.DD();

			MD( new DLE(),
				() => HE()
			);
		}
	}

	public sealed class ARE : GQE
	{
		public ARE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		/// <summary>
		/// Follows ZQE's shape with UKE and OE; UKE is the type DRE waits for with CB&lt;UKE&gt;.
		/// </summary>
		protected override void DD()
		{
			base.DD();

			MD( new UKE(),
				() => OE()
			);
		}
	}

	public sealed class BRE : LOE
	{
		public BRE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		/// <summary>
		/// These empty overrides replace the base YB and BC, so nothing runs for these hooks in
		/// BRE.
		/// </summary>
		public override void YB()
		{
		}

		public override void BC()
		{
		}

		/// <summary>
		/// JD runs first, then ID&lt;TJB&gt;, then HD.BC with a lambda that calls EB.QC only when
		/// invoked.
		/// </summary>
		protected override void DD()
		{
			JD();

			this.ID<Dalvitro.Unity.TTT.Runtime.TJB>(
				new Dalvitro.Unity.TTT.Runtime.TJB() 
			);

			this.HD.BC( 
				() => EB.QC() 
			);
		}
	}

	public sealed class CRE : DQE
	{
		public CRE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		/// <summary>
		/// Each hook passes its own new object to LD before calling the base version, and the
		/// player hooks log as player 1 (JC, KC, LC) or player 2 (SC, TC, UC).
		/// </summary>
		public override void CC()
		{
			LD( new XKE() );
			base.CC();
		}

		public override void EC()
		{
			LD( new ALE() );
			base.EC();
		}

		public override void FC()
		{
			LD( new BLE() );
			base.FC();
		}

		public override void JC()
		{
			LogPlayerStart( 1 );
			base.JC();
		}

		public override void KC( Dalvitro.Unity.TTT.Runtime.VCD move )
		{
			LogPlayerMove( 1, move );
			base.KC( move );
		}

		public override void LC()
		{
			LogPlayerEnd( 1 );
			base.LC();
		}

		public override void SC()
		{
			LogPlayerStart( 2 );
			base.SC();
		}

		public override void TC( Dalvitro.Unity.TTT.Runtime.VCD move )
		{
			LogPlayerMove( 2, move );
			base.TC( move );
		}

		public override void UC()
		{
			LogPlayerEnd( 2 );
			base.UC();
		}

		public override void WC()
		{
			LD( new FLE() );
			base.WC();
		}

		public override void BD()
		{
			LD( new KLE() );
			base.BD();
		}

		public override void CD()
		{
			LD( new LLE() );
			base.CD();
		}

		/// <summary>
		/// Both UX entries are read from BB.WB at call time, so the logged FB and HB values are the
		/// ones current before the base hook runs.
		/// </summary>
		private void LogPlayerStart( Byte player )
		{
			Dalvitro.Unity.TTT.Runtime.UX ux = this.BB.WB.CB;
			Dalvitro.Unity.TTT.Runtime.UX ux2 = this.BB.WB.DB;

			LD( new YKE( player,
				ux.FB, ux.HB,
				ux2.FB, ux2.HB
			) );
		}

		private void LogPlayerMove( Byte player, Dalvitro.Unity.TTT.Runtime.VCD move )
		{
			Dalvitro.Unity.TTT.Runtime.UX ux = this.BB.WB.CB;
			Dalvitro.Unity.TTT.Runtime.UX ux2 = this.BB.WB.DB;

			// The four coordinate parts of move are narrowed to Byte, which assumes each fits in 0
			// to 255.
			LD( new CLE( player,
				ux.FB, ux.HB,
				ux2.FB, ux2.HB,
				( Byte )move.CB.CB, ( Byte )move.CB.DB, ( Byte )move.DB.CB, ( Byte )move.DB.DB
			) );
		}

		private void LogPlayerEnd( Byte player )
		{
			Dalvitro.Unity.TTT.Runtime.UX ux = this.BB.WB.CB;
			Dalvitro.Unity.TTT.Runtime.UX ux2 = this.BB.WB.DB;

			LD( new ELE( player,
				ux.FB, ux.HB,
				ux2.FB, ux2.HB 
			) );
		}
	}

	public sealed class DRE : EQE
	{
		public DRE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		protected override void DD()
		{
			base.DD();

			// Sends a GLE through DB.JC and routes a UKE reply to HandleReply; the chained EB call
			// gets 5 and a lambda that calls EB.VC, and LB ends the chain.
			this.DB.JC( new GLE() )
				.CB<UKE>( ( _g ) => {
					HandleReply( _g );
				} )
				.EB( 5, () => EB.VC() )
				.LB();
		}

		private void HandleReply( UKE reply )
		{
			HE();
		}
	}

	public sealed class ERE : GQE
	{
		public ERE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		protected override void DD()
		{
			base.DD();

			// Same chain as DRE, but it sends a JLE, waits for a DLE and ends in OE instead of HE.
			this.DB.JC( new JLE() )
				.CB<DLE>( ( _g ) => {
					HandleReply( _g );
				} )
				.EB( 5, () => EB.VC() )
				.LB();
		}

		private void HandleReply( DLE reply )
		{
			OE();
		}
	}

	public sealed class FRE : LOE
	{
		public FRE( KQE this_, LQE that_ ) : base( this_, that_ )
		{
		}

		public override void IC()
		{
			EB.KC.set_CE( true );
			EB.HC.VD();
			EB.BD();
		}

		public override void RC()
		{
			EB.IC.set_CE( true );
			EB.HC.WD();
			EB.ZC();
		}

		protected override void DD()
		{
			// DB.HC gets 5000u before ID<QBE> is called.
			this.DB.HC( 5000u );

			this.ID<QBE>( new QBE() );
		}
	}
}
