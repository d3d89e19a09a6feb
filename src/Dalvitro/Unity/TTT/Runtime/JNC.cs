/*
 * Runs a message-driven state machine whose ten states are named for stages of a served and
 * returned ball. The foul and ready-for-service states are plain GNC states; the other eight are
 * INC states given a 2 or 3 duration and OnStateTimedOut. TB gives each state other than foul its
 * message-type edges (MMC, IMC, HMC, JMC) plus a UK node pointing at foulState. AC feeds messages
 * into the machine. Entering ready-for-service, ready-to-be-returned or foul raises XB, WB or UB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JNC
	{

		/// <summary>
		/// Each event field starts as an empty delegate, so Invoke never meets null even when
		/// nothing has subscribed.
		/// </summary>
		private KNC fouled = delegate { };

		private KNC timedOut = delegate { };

		private KNC readyToBeReturned = delegate { };

		private KNC readyForService = delegate { };

		private readonly ZK foulState;

		private readonly ZK goodServiceState;

		private readonly ZK farSideNetState;

		private readonly ZK beingReturnedState;

		private readonly ZK beingReturnedNetState;

		private readonly ZK readyToBeReturnedState;

		private readonly ZK servedBouncedOnceState;

		private readonly ZK servedInMotionState;

		private readonly ZK servedBouncedNetState;

		private readonly ZK readyForServiceState;

		private DL stateMachine;

		public event KNC UB
		{
			add
			{
				this.fouled += value;
			}
			remove
			{
				this.fouled -= value;
			}
		}

		public event KNC VB
		{
			add
			{
				this.timedOut += value;
			}
			remove
			{
				this.timedOut -= value;
			}
		}

		public event KNC WB
		{
			add
			{
				this.readyToBeReturned += value;
			}
			remove
			{
				this.readyToBeReturned -= value;
			}
		}

		public event KNC XB
		{
			add
			{
				this.readyForService += value;
			}
			remove
			{
				this.readyForService -= value;
			}
		}

		public JNC()
		{
			this.foulState = new JNC.GNC("ItsAFoul");
			this.goodServiceState = new INC("ItsAGoodService", 2f, this.OnStateTimedOut);
			this.farSideNetState = new INC("TheBallHasHitTheFarSideThenTheNet", 2f, this.OnStateTimedOut);
			this.beingReturnedState = new INC("TheBallIsBeingReturned", 3f, this.OnStateTimedOut);
			this.beingReturnedNetState = new INC("TheBallIsBeingReturnedAndHasHitTheNet", 2f, this.OnStateTimedOut);
			this.readyToBeReturnedState = new INC("TheBallIsReadyToBeReturned", 3f, this.OnStateTimedOut);
			this.servedBouncedOnceState = new INC("TheBallIsServedAndHasBouncedOnce", 2f, this.OnStateTimedOut);
			this.servedInMotionState = new INC("TheBallIsServedAndInMotion", 2f, this.OnStateTimedOut);
			this.servedBouncedNetState = new INC("TheBallIsServedHasBouncedOnceAndThenHitTheNet", 2f, this.OnStateTimedOut);
			this.readyForServiceState = new JNC.GNC("WeAreReadyForService");
		}

		/// <summary>
		/// Must run before AC or YB, which use stateMachine. It must also run after handlers are
		/// added to UB, WB and XB: OnEnter captures each delegate as it is at that moment, so a
		/// later += builds a new delegate the states never call. VB is read when it fires, so it
		/// can be joined at any time.
		/// </summary>
		public void TB()
		{
			// Example: MMC moves ready-for-service to served-in-motion, IMC moves it to
			// bounced-once, HMC to good service, and IMC to ready-to-be-returned, which raises WB.
			// An HMC while in served-in-motion instead leads through the UK node to foulState.
			this.From(this.readyForServiceState).OnEnter(this.readyForService).On<MMC>(this.servedInMotionState).Otherwise(this.foulState);
			this.From(this.servedInMotionState).On<IMC>(this.servedBouncedOnceState).Otherwise(this.foulState);
			this.From(this.servedBouncedOnceState).On<HMC>(this.goodServiceState).Or<JMC>(this.servedBouncedNetState).Otherwise(this.foulState);
			this.From(this.servedBouncedNetState).On<HMC>(this.goodServiceState).Otherwise(this.foulState);
			this.From(this.goodServiceState).On<HMC>(this.goodServiceState).Or<IMC>(this.readyToBeReturnedState).Or<JMC>(this.farSideNetState).Otherwise(this.foulState);
			// Foul gets only an entry callback and no edges, so nothing in this table leads out of
			// it.
			this.From(this.foulState).OnEnter(this.fouled);
			this.From(this.readyToBeReturnedState).OnEnter(this.readyToBeReturned).On<MMC>(this.beingReturnedState).Otherwise(this.foulState);
			this.From(this.beingReturnedState).On<HMC>(this.goodServiceState).Or<JMC>(this.beingReturnedNetState).Otherwise(this.foulState);
			this.From(this.beingReturnedNetState).On<HMC>(this.goodServiceState).Otherwise(this.foulState);
			this.From(this.farSideNetState).On<IMC>(this.readyToBeReturnedState).Otherwise(this.foulState);
			this.stateMachine = new DL(this.readyForServiceState);
		}

		public void YB()
		{
			this.stateMachine.HB();
		}

		private JNC.StateBuilder From(ZK state)
		{
			return new JNC.StateBuilder(state);
		}

		/// <summary>
		/// The FMC is cast to WK, so a message that does not also implement WK throws
		/// InvalidCastException.
		/// </summary>
		public bool AC(FMC message)
		{
			return this.stateMachine.GB((WK)message);
		}

		/// <summary>
		/// The name and duration are ignored, so every INC time-out raises the same VB event.
		/// </summary>
		private void OnStateTimedOut(string name, float duration)
		{
			this.timedOut.Invoke();
		}

		/// <summary>
		/// Adds edges to one state. Each call returns a fresh builder on that same state, so On, Or
		/// and Otherwise can be chained.
		/// </summary>
		private sealed class TransitionBuilder
		{

			private readonly ZK state;

			public TransitionBuilder(ZK state)
			{
				this.state = state;
			}

			public JNC.TransitionBuilder On<A>(ZK target) where A : FMC
			{
				this.state.EC(new VK[]
				{
					new VK(typeof(A), target)
				});
				return new JNC.TransitionBuilder(this.state);
			}

			/// <summary>
			/// Adds an NMC edge and sends the state a new NMC on every entry, so that edge can be
			/// taken as soon as the state is entered.
			/// </summary>
			public void Then(ZK target)
			{
				this.state.EC(new VK[]
				{
					new VK(typeof(NMC), target)
				});
				this.state.BC += this.OnStateEntered;
			}

			public JNC.TransitionBuilder Or<A>(ZK target) where A : FMC
			{
				return this.On<A>(target);
			}

			/// <summary>
			/// Registers a UK node through DC instead of a type-keyed VK, and ends the chain.
			/// </summary>
			public void Otherwise(ZK target)
			{
				UK node = new UK(target);
				this.state.DC(node);
			}

			private void OnStateEntered(AL data)
			{
				this.state.UB(new NMC());
			}
		}

		private sealed class StateBuilder
		{

			private readonly ZK state;

			public StateBuilder(ZK state)
			{
				this.state = state;
			}

			public JNC.TransitionBuilder OnEnter(KNC callback)
			{
				this.state.BC += delegate (AL data)
				{
					callback.Invoke();
				};
				return new JNC.TransitionBuilder(this.state);
			}

			public JNC.TransitionBuilder On<A>(ZK target) where A : FMC
			{
				this.state.EC(new VK[]
				{
					new VK(typeof(A), target)
				});
				return new JNC.TransitionBuilder(this.state);
			}
		}

		public class GNC : ZK
		{

			public GNC(string name) : base(name)
			{
			}

			/// <summary>
			/// KMC and LMC are consumed here: they reach XB or YB and never reach base.UB. Any
			/// other message falls through to the base.
			/// </summary>
			public override bool UB(WK message)
			{
				if (message is KMC)
				{
					this.XB();
					return true;
				}
				if (message is LMC)
				{
					this.YB();
					return true;
				}
				return base.UB(message);
			}

			protected virtual void XB()
			{
			}

			protected virtual void YB()
			{
			}
		}

		/// <summary>
		/// Ties its SG timer to the state. The VB and WB overrides call MB and NB, and KMC and LMC
		/// messages, through XB and YB, call KB and LB, each before the base method.
		/// </summary>
		public sealed class INC : JNC.GNC
		{

			private readonly SG timer;

			protected override void VB(AL data)
			{
				this.timer.MB();
				base.VB(data);
			}

			protected override void WB(AL data)
			{
				this.timer.NB();
				base.WB(data);
			}

			protected override void XB()
			{
				this.timer.KB();
				base.XB();
			}

			protected override void YB()
			{
				this.timer.LB();
				base.YB();
			}
		}
	}
}
