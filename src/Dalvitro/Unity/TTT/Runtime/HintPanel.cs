/*
 * Defines hooks that the hint panel calls on its extensions, with accessors that reach data, flow,
 * game and view through the context's controller. The base hooks do nothing, and the flow
 * extension keeps them that way. On show, the multiplayer extension waits up to ten seconds for
 * its assigned event to reach the completion scene, while the view shows a waiting state.
 * Completion switches the view to its completed state; a timeout cancels the pending wait and
 * continues.
 */
using Dalvitro.Unity.TTT.Multiplayer;
using System;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class HintPanelExtension
	{
		protected readonly HintPanelContext Context;

		protected HintPanelExtension(HintPanelContext i)
		{
			this.Context = i;
		}

		protected SessionData Data
		{
			get { return this.Controller.Data; }
		}

		protected AppFlowController Flow
		{
			get { return ((GameController)this.Game).Flow; }
		}

		protected HintStateAdapter Controller
		{
			get { return this.Context.Controller; }
		}

		protected HintGameController Game
		{
			get { return this.Controller.Game; }
		}

		protected HintUiAdapter View
		{
			get { return this.Controller.View; }
		}

		public virtual void OnCreate()
		{
		}

		public virtual void OnShow()
		{
		}

		public virtual void OnHide()
		{
		}

		public virtual void OnContinue()
		{
		}

		public virtual void OnCancel()
		{
		}

		public virtual void OnBack()
		{
		}

		public virtual void OnHintService(IHintService i, bool n)
		{
		}

		public virtual void OnFocusChanged(bool i)
		{
		}
	}

	public sealed class HintPanelFlowExtension : HintPanelExtension
	{
		public HintPanelFlowExtension(HintPanelContext i) : base(i)
		{
		}
	}

	public sealed class HintPanelMultiplayerExtension : HintPanelExtension
	{
		public HintPanelMultiplayerExtension(HintPanelContext i) : base(i)
		{
		}

		/// <summary>
		/// OnShow and OnCancel both use the assigned event, and OnHide sets it back to null.
		/// </summary>
		public MultiplayerEvent Event { private get; set; }

		public override void OnShow()
		{
			this.Flow.Await((IAwaitableEvent)this.Event).On<EventCompletionScene>(new Action<EventCompletionScene>(this.OnEventCompleted)).Timeout(10f, new Action(this.OnTimeout)).Start();
			this.View.ShowWaiting();
		}

		public override void OnHide()
		{
			this.Event = null;
		}

		public override void OnContinue()
		{
			this.Context.Continue();
		}

		public override void OnCancel()
		{
			((IDismissible)this.Event).Dismiss();
			this.Context.Leave();
		}

		private void OnEventCompleted(EventCompletionScene i)
		{
			this.View.ShowCompleted();
		}

		private void OnTimeout()
		{
			this.Flow.CancelPending();
			this.Context.Continue();
		}
	}
}
