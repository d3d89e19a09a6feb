/*
 * Drives the time-out screen. On display it records an analytics screen view and asks the network
 * to synchronise a ScreenLoadedCommand, then has the view show its ready panel. A ready request
 * and a ready timeout both go through CloseView and differ only in which constructor callback runs
 * at the end. Tab requests are checked against currTab, so the view is told to switch only when
 * the tab actually changes.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Commands;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
	public class TimeOutPresenter : Presenter<ITimeOutPresentable>
	{
		private readonly Action onReady;
		private readonly Action onTimeOut;

        /// <summary>
        /// Starts as TimeOut, the enum's default value, so a time-out tab request made before any
        /// other switch does nothing.
        /// </summary>
        private TimeOutTabs currTab;

        public TimeOutPresenter(INetwork network, Action onReady, Action onTimeOut) : base(true)
		{
			Network = network;
			this.onReady = onReady;
			this.onTimeOut = onTimeOut;
		}

		public INetwork Network { get; private set; }

        public void Displaying()
        {
            Track.Screen("Time Out");
            Network.Synchronise<ScreenLoadedCommand>(new ScreenLoadedCommand(), 6, View.DisplayReady);
        }

        public void ReadyRequested()
        {
            CloseView(onReady);
        }

        public void ReadyTimedOut()
        {
            CloseView(onTimeOut);
        }

        public void RequestBack()
        {
            // A back press does not leave the screen. It marks player one as ready on the ready
            // panel.
            View.ForceP1Ready();
        }

        public void RequestControlsTab()
        {
            if (currTab == TimeOutTabs.Controls) return;
            View.SwitchToControls();
            currTab = TimeOutTabs.Controls;
        }

        public void RequestSkinTab()
        {
            if (currTab == TimeOutTabs.Skin) return;
            View.SwitchToSkin();
            currTab = TimeOutTabs.Skin;
        }

        public void RequestTimeOutTab()
        {
            if (currTab == TimeOutTabs.TimeOut) return;
            View.SwitchToTimeOut();
            currTab = TimeOutTabs.TimeOut;
        }

        private void CloseView(Action action)
        {
            // Input is disabled first so no tab or ready request can arrive during the exit
            // animation.
            View.DisableInput();
            Chains.Start.With(view => View.AnimateOut(view)).Then(() =>
            {
                // Disposal and the chosen callback run only after AnimateOut reports completion.
                AutoDisposeIfRequired();
                action();
            }).Run();
        }

        private enum TimeOutTabs
        {
            TimeOut,
            Controls,
            Skin
        }
	}
}
