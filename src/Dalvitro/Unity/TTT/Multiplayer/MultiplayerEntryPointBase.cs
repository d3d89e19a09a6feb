/*
 * Base entry point for multiplayer scenes. On delayed awake it deletes saved game state, points
 * the main menu at a table direct accessor, and then either starts the event held by a ready
 * Session or loads scene 1 through SwitchToMainMenu. An incoming online invitation disposes the
 * running event and closes the session; disposing the entry point disposes the event as well.
 */
using System;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Multiplayer.Domain;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using UnityEngine;
using Object = System.Object;

namespace Dalvitro.Unity.TTT.Multiplayer
{
    public abstract class MultiplayerEntryPointBase : Scenes.EntryPoint
    {
        /// <summary>
        /// Null until OnDelayedAwake starts an event, hence the DisposeIfNotNull calls.
        /// </summary>
        private IMultiplayerEvent currEvent;

        protected MultiplayerEntryPointBase(Func<IRegisterServices> registrations)
            : base(registrations)
        {
        }

        protected override void HandleOnlineInviationReceived()
        {
            currEvent.DisposeIfNotNull();
            Session.Instance.Close();
        }

        [UsedImplicitly]
        private static void SwitchToMainMenu()
        {
            GameState.DeleteFromDisk();
            MainMenuEntryPointBase.DirectAccessor = new MainMenuTableDirectAccess();
            Application.LoadLevel(1);
        }

        protected override void OnDelayedAwake()
        {
            GameState.DeleteFromDisk();
            MainMenuEntryPointBase.DirectAccessor = new MainMenuTableDirectAccess();

            // Without a ready session there is no event to start, so currEvent stays null.
            if(Session.InstanceIsReadyToStartEvent)
            {
                currEvent = Session.Instance.Event;
                currEvent.Start();
            }
            else
            {
                SwitchToMainMenu();
            }
        }

        protected override void OnDispose()
        {
            M.Log("Disposing of MultiplayerEntryPointBase");
            base.OnDispose();

            // Base disposal runs before the event is disposed.
            currEvent.DisposeIfNotNull();
        }
    }
}
