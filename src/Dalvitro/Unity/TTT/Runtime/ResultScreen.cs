/*
 * Defines hooks that the result screen calls on its extensions, with accessors that reach data,
 * flow, game and view through the context's controller; the base hooks and the flow extension do
 * nothing. On show, the multiplayer extension locks input and configures the game controller with
 * a reconnector built around an event completion flow. It then pushes the completion scene and
 * shows loading. The scene's finish callback and OnContinue both end the screen through the
 * context.
 */
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Multiplayer;
using System;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class ResultScreenExtension
	{
		protected readonly ResultScreenContext Context;

		protected ResultScreenExtension(ResultScreenContext i)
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

		protected ResultScreenController Controller
		{
			get { return this.Context.Controller; }
		}

		protected GameControllerBase Game
		{
			get { return this.Controller.Game; }
		}

		protected ResultScreenAdapter View
		{
			get { return this.Controller.View; }
		}

		public virtual void OnShow()
		{
		}

		public virtual void OnKey(KeyInput i)
		{
		}

		public virtual void OnEvent(MultiplayerEvent i)
		{
		}

		public virtual void OnContinue()
		{
		}

		public virtual void OnBack()
		{
		}

		public virtual void OnHide()
		{
		}
	}

	public sealed class ResultScreenFlowExtension : ResultScreenExtension
	{
		public ResultScreenFlowExtension(ResultScreenContext i) : base(i)
		{
		}
	}

	public sealed class ResultScreenMultiplayerExtension : ResultScreenExtension
	{
		public ResultScreenMultiplayerExtension(ResultScreenContext i) : base(i)
		{
		}

		public MultiplayerEvent Event { private get; set; }

		public override void OnShow()
		{
			((IInputLockable)this.View).LockInput();
			EventInfo info = this.Event.Info;
			// The first argument is true exactly when the event is not friendly, and the gameplay
			// type comes from the same event info.
			EventCompletionFlow implementation = new EventCompletionFlow(!info.IsFriendly, (IRaceHost)this.Game.Host, ((GameController)this.Game).Results, ServiceRegistry.Resolve<IPlayerProfileService>(), ServiceRegistry.Resolve<IContentService>(), info.GameplayType);
			SceneStack multiplayer = ServiceRegistry.Resolve<IProfileService>().Multiplayer;
			MultiplayerReconnectorOptions options = new MultiplayerReconnectorOptions(this.Game, implementation, multiplayer);
			((GameController)this.Game).Configure(options);
			// Configure runs first, so the reconnector options are in place before the completion
			// scene is pushed.
			this.Flow.PushScene<EventCompletionScene>(new EventCompletionScene(), new Action(this.View.HideContent), null, new Action(this.Context.Finish));
			this.View.ShowLoading();
		}

		public override void OnContinue()
		{
			this.Context.Finish();
		}
	}
}
