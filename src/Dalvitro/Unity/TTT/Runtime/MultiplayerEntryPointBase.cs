/*
 * Decides, when the core menu is ready, whether to start a multiplayer session or load the
 * fallback scene. It also releases that session on exit or disposal. Both paths first reset
 * GameState and install an EmptyModelListener. With no network session it loads level 1. Otherwise
 * it enters a session mode that matches the current role, then takes the session's instance and
 * calls Begin. The instance and the mode scope are kept in fields so that exit and OnDispose can
 * release them.
 */
using System;
using Dalvitro.Unity.TTT.Logic;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class MultiplayerEntryPointBase : Rabbit
	{
		private MultiplayerInstanceBase _instance;
		private SessionModeScope _modeScope;

		protected MultiplayerEntryPointBase(Func<ICoreContext> contextFactory) : base(contextFactory)
		{
		}

		[Skip]
		private static void LoadDefault()
		{
			GameState.Reset();
			ModelEvents.Listener = new EmptyModelListener();
			UnityEngine.Application.LoadLevel(1);
		}

		protected override void HandleCoreMenuExit()
		{
			Disposables.SafeDispose(_instance);
			NetworkSession.Current.Close();
		}

		protected override void HandleCoreMenuReady()
		{
			GameState.Reset();
			ModelEvents.Listener = new EmptyModelListener();
			if (!NetworkSession.Exists)
			{
				LoadDefault();
				return;
			}

			// The mode scope is entered before Begin is called. Roles other than Client and Host
			// enter SessionMode.None.
			EnterSessionMode();
			_instance = NetworkSession.Current.Instance;
			_instance.Begin();
		}

		protected override void OnDispose()
		{
			Logger.Debug("Disposing of MultiplayerEntryPointBase");
			base.OnDispose();
			Disposables.SafeDispose(_instance);
			Disposables.SafeDispose(_modeScope);
		}

		private void EnterSessionMode()
		{
			switch (NetworkSession.Current.Role)
			{
				case NetworkRole.Client:
					_modeScope = SessionModeTracker.Instance.Enter(SessionMode.MultiplayerClient);
					return;
				case NetworkRole.Host:
					_modeScope = SessionModeTracker.Instance.Enter(SessionMode.MultiplayerHost);
					return;
				default:
					_modeScope = SessionModeTracker.Instance.Enter(SessionMode.None);
					return;
			}
		}
	}
}
