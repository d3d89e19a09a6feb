/*
 * Wraps one XYE view behind open and close calls, and listens on a shared UBB hub for an event
 * that ends the flow. PB must run first. It creates the view and swaps openAction from a no-op to
 * the view's UP, and both NB and Dispose dereference the view it assigns.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using DTO;
	using Dalvitro.Unity.TTT.Multiplayer;
	using UnityEngine;
	using System;

	/// <summary>
	/// PlayerName作成
	/// </summary>
	public sealed partial class TXE : UXB, IDisposable
	{
		private readonly UXE settings;
		private readonly UBB eventHub;
		private readonly Action<BDB> resultHandler;
		private readonly GEF options;
		private readonly Action onCompleted;
		private ODB handler;
		private Action<Action> openAction;
		private XYE view;

		public TXE(UXE settings, Action onCompleted, Action<BDB> resultHandler, GEF options)
		{
			this.settings = settings;
			this.onCompleted = onCompleted;
			this.resultHandler = resultHandler;
			this.options = options;
			this.eventHub = MD.DB<UBB>();
			this.eventHub.DB(new Action(this.OnEventRaised));
			// Until PB runs, OB calls this no-op, so its onFinished callback is never invoked.
			this.openAction = new Action<Action>(TXE.DoNothing);
		}

		public void NB(Action onFinished)
		{
			KC.EB(new Action<Action>(this.view.QP)).GB(new Action(TR.MB.IB)).GB(onFinished).FB(null);
		}

		public void Dispose()
		{
			this.eventHub.BB(new Action(this.OnEventRaised));
			this.view.AB();
			this.handler.AB();
		}

		public void OB(Action onFinished)
		{
			this.openAction(onFinished);
		}

		public void QB()
		{
			TR.MB.WB().WB(0f);
		}

		public void PB(Action onFinished)
		{
			// Results from the view go to IgnoreResult, so resultHandler is not reached through
			// this path.
			this.view = new XYE(this.settings.EB, this.onCompleted, new Action(this.SB), new Action<BDB>(TXE.IgnoreResult), this.options);
			this.openAction = new Action<Action>(this.view.UP);
			this.view.RP(onFinished);
		}

		private void OnEventRaised()
		{
			ZC.WC.HB();
			// Passes its own delegate to CB on the hub before calling onCompleted. Dispose passes
			// the same delegate to BB.
			this.eventHub.CB(new Action(this.OnEventRaised));
			this.onCompleted();
		}

		private static void DoNothing(Action onFinished)
		{
		}

		private static void IgnoreResult(BDB result)
		{
		}

		private void InvokeResult(BDB result)
		{
			this.resultHandler(result);
		}

		private void RunHandler(Action onFinished)
		{
			this.handler.WP(this.settings.FB, onFinished);
		}
	}
}
