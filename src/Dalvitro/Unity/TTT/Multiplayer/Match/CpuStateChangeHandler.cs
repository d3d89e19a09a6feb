/*
 * Turns guest player state messages from the network into calls on a GuestCpuPlayerController, one
 * controller method per recognised CpuStates value. The constructor subscribes OnMessageReceived
 * through disposeToken, so Dispose ends delivery. lastState suppresses repeats: a message is acted
 * on only when its state differs from the last one seen, and identical messages in between are
 * only counted. Reset clears lastState so the next differing state is handled again.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Multiplayer.Match.Proxies;
using Dalvitro.Unity.TTT.Multiplayer.Networking.Messages;
using Lanrimex.Core.Diagnostics;
using Time = UnityEngine.Time;

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    [Logger(LogLevels.Debug, "/logs/cpuStateChangeHandler.log", false, "")]
    public class CpuStateChangeHandler : IStateChangeHandler, IDisposable
    {
        private readonly ActionsToken disposeToken;
        private readonly GuestCpuPlayerController controller;
        /// <summary>
        /// Last state acted on or ignored; starts at 0, so an incoming state of 0 is treated as a
        /// repeat until another state arrives.
        /// </summary>
        private byte lastState;
        private readonly Logger logger;
        /// <summary>
        /// Number of identical messages dropped since the last change; logged with the next new
        /// state and then zeroed.
        /// </summary>
        private int i;

        public CpuStateChangeHandler(INetwork network, GuestCpuPlayerController controller)
        {
            disposeToken = new ActionsToken();
            this.controller = controller;

            network.SubscribeTo<GuestPlayerStateMessage>(OnMessageReceived, disposeToken);
            logger = new Logger(GetType());
        }

        public void Dispose() => disposeToken.Dispose();

        public void Reset()
        {
            var name = CpuStates.GetName(lastState);
            logger.Debug("{0}  Reset    ({1})", Time.frameCount, name);
            // After this, a repeat of the state held before Reset is handled again instead of
            // dropped.
            lastState = 0;
        }

        private void OnMessageReceived(GuestPlayerStateMessage msg)
        {
            var msgName = CpuStates.GetName(msg.State);
            if (msg.State == lastState)
            {
                i++;
                return;
            }

            logger.Debug("{0}  Handling:   {1}      {2}", Time.frameCount, msgName, i);
            i = 0;
            // Set before the switch, so an unrecognised state also becomes lastState and its
            // repeats are dropped silently.
            lastState = msg.State;

            switch (msg.State)
            {
                case CpuStates.Waiting_YouAreWaitingForTheMatchToStart: controller.Waiting_YouAreWaitingForTheMatchToStart();
                    break;
                case CpuStates.Serving_ItsALetService: controller.Serving_ItsALetService();
                    break;
                case CpuStates.Receiving_YouAreWaitingForTheBallToCrossTheNet: controller.Receiving_YouAreWaitingForTheBallToCrossTheNet();
                    break;
                case CpuStates.Receiving_TheBallIsInPlay: controller.Receiving_TheBallIsInPlay();
                    break;
                case CpuStates.Receiving_ItsALetService: controller.Receiving_ItsALetService();
                    break;
                case CpuStates.Rallying_YouAreWaitingForTheBallToCrossTheNet: controller.Rallying_YouAreWaitingForTheBallToCrossTheNet();
                    break;
                case CpuStates.Rallying_TheBallIsInPlay: controller.Rallying_TheBallIsInPlay();
                    break;
                // Any state without a case is logged and does nothing else.
                default:
                    logger.Debug("{0}  Ignoring:   {1}", Time.frameCount, msgName);
                    M.Log("Ignoring state:  {0}  {1}", msg.State, CpuStates.GetName(msg.State));
                    return;
            }
        }
    }
}
