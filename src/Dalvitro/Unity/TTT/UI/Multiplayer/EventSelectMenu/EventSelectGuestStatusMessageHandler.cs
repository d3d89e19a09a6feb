/*
 * Switches the guest's screens to match host status messages. The constructor subscribes to
 * HostUiStatusMessage, and each message's ScreenData is compared by runtime type with the previous
 * message's data. The first message shows a screen directly. A message of the same type updates
 * the shown screen in place, and one of a different type switches screens. The received data then
 * becomes the reference for the next comparison. Stop removes the subscription explicitly, apart
 * from the dispose token given at construction.
 */
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Ui;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.EventSelectMenu
{
    public class EventSelectGuestStatusMessageHandler
    {
        private readonly ISession session;
        private readonly IEventSelectGuestPresentable view;
        /// <summary>
        /// This stays null until the first message arrives, and that null is what selects the
        /// first-display path.
        /// </summary>
        private IEventSelectGuestScreenData currentData;

        public EventSelectGuestStatusMessageHandler(Unity.TTT.Multiplayer.Interfaces.ISession session, IDisposer disposeToken, IEventSelectGuestPresentable view)
        {
            this.session = session;
            this.view = view;
            session.Network.SubscribeTo<HostUiStatusMessage>(this.OnStatusMsgReceivedFromHost, disposeToken);
        }

        public void Stop()
        {
            this.session.Network.UnsubscribeFrom<HostUiStatusMessage>(this.OnStatusMsgReceivedFromHost);
        }

        /// <summary>
        /// Maps the data's concrete type to the matching Display call. Data of any other type shows
        /// nothing but is still stored as current afterwards.
        /// </summary>
        private void LoadFirstScreen(IEventSelectGuestScreenData data)
        {
            var name = this.session.Player2.Name;
            if (data is EventTypeScreenData)
            {
                this.view.DisplayMatchTypeSelect(name);
                return;
            }

            if (data is MiniGameSelectScreenData)
            {
                this.view.DisplayMiniGames(name);
                return;
            }

            if (data is VersusConfigScreenData)
            {
                this.view.DisplayVersus(this.session.Player1, this.session.Player2, this.session.ConnectionType);
            }
        }

        private void OnStatusMsgReceivedFromHost(HostUiStatusMessage msg)
        {
            var data = msg.ScreenData;
            if (this.currentData == null)
            {
                this.LoadFirstScreen(data);
            }
            else if (this.currentData.GetType() == data.GetType())
            {
                // Reached only when the runtime types match exactly. For example, two
                // EventTypeScreenData messages in a row give an in-place update, while
                // EventTypeScreenData followed by MiniGameSelectScreenData takes the switch
                // branch.
                this.view.UpdateCurrentScreen(data);
            }
            else
            {
                this.SwitchToScreenFromData(data);
            }

            // The data is stored after every branch, so the next message is compared against this
            // one.
            this.currentData = data;
        }

        /// <summary>
        /// Uses the same type mapping as LoadFirstScreen but calls the SwitchTo variants, because a
        /// screen has already been shown.
        /// </summary>
        private void SwitchToScreenFromData(IEventSelectGuestScreenData data)
        {
            var name = this.session.Player2.Name;
            if (data is EventTypeScreenData)
            {
                this.view.SwitchToDisplayMatchTypeSelect(name);
                return;
            }

            if (data is MiniGameSelectScreenData)
            {
                this.view.SwitchToDisplayMiniGames(name);
                return;
            }

            if (data is VersusConfigScreenData)
            {
                this.view.SwitchToDisplayVersus(this.session.Player1, this.session.Player2, this.session.ConnectionType);
            }
        }
    }
}
