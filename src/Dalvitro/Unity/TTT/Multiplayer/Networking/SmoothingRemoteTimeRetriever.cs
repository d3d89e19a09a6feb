/*
 * Runs the same request chain as the averaging retriever but smooths the remote time deltas with
 * an exponential moving average held in total, which RemoteClock reads truncated to an int. Each
 * reply or timeout schedules the next request after 0.03 s, or after interval seconds on every
 * batch-th one. A loop counter makes callbacks from a chain started before a Stop do nothing once
 * Start begins a new one; Stop and disposal only clear running.
 */
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer.Networking
{
    public class SmoothingRemoteTimeRetriever : YObject, IRemoteTimeRetriever
    {
        private readonly ushort batch;
        private readonly float interval;
        private readonly INetwork network;
        private int count;
        private int loop;
        private bool running;
        /// <summary>
        /// Starts at 0 and only moves a tenth of the way per reply, so early readings climb
        /// gradually toward the real delta.
        /// </summary>
        private float total;

        public SmoothingRemoteTimeRetriever(IDisposer disposer, INetwork network, ushort batch, float interval)
            : base(disposer)
        {
            this.network = network;
            this.batch = batch;
            this.interval = interval;
            RemoteClock = new RemoteClock(() => (int) total);
        }

        public RemoteClock RemoteClock { get; private set; }

        /// <summary>
        /// Returns the estimate to 0; it then converges again from there.
        /// </summary>
        public void Reset()
            => total = 0.0f;

        public void Start()
        {
            if(running)
                return;

            running = true;
            // A new loop; one left from before a Stop sees the change and ends.
            loop++;
            MakeRequest();
        }

        public void Stop()
            => running = false;

        private void MakeRequest()
        {
            if(!running)
                return;

            var current = loop;
            network.RequestRemoteTime(rt => { if(current == loop) OnRetrieved(rt); },
                                      () => { if(current == loop) OnTimeOut(); });
        }

        protected override void OnDispose()
            => running = false;

        private void OnRetrieved(RemoteTime rt)
        {
            // Logs before the running check, so a reply from the current chain arriving after Stop
            // is still logged.
            M.Log("Retrieved: " + rt.Delta);

            if(!running)
                return;

            // Example: total 0 and delta 100 give 10, then 19, then 27.1; after 22 replies it is
            // about 90.
            total += (rt.Delta - total)*0.1f;
            Reschedule();
        }

        private void OnTimeOut()
        {
            M.Log("Timed out");

            if(!running)
                return;

            Reschedule();
        }

        private void Reschedule()
        {
            var wait = 0.03f;

            // Example with batch 4: counts 4, 8, 12 wait interval seconds, the rest 0.03 s; count
            // carries over across Start calls.
            if(++count%batch == 0)
                wait = interval;

            var current = loop;
            // Checks loop again because a Stop and Start may happen during the wait.
            Wait.For(wait).Then(() => { if(current == loop) MakeRequest(); });
        }
    }
}
