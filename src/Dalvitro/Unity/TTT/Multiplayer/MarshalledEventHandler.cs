/*
 * Buffers values passed to Handler in an EventSink and raises them through Event during
 * Context.Eventing.Update, which lets another component feed it from anywhere and have subscribers
 * called from the update loop.
 */
using System;
using Lanrimex.Core.Networking;

namespace Dalvitro.Unity.TTT.Multiplayer
{
    public class MarshalledEventHandler<T> : IDisposable
    {
        private readonly EventSink<T> sink;
        private Action<T> marshalledEvent = (a) => { };

        public MarshalledEventHandler()
        {
            sink = new EventSink<T>();
            // The Update subscription made here stays until Dispose removes it.
            Context.Eventing.Update += OnUpdate;
        }

        public event Action<T> Event
        {
            add => marshalledEvent += value;
            remove => marshalledEvent -= value;
        }

        public void Dispose()
            => Context.Eventing.Update -= OnUpdate;

        /// <summary>
        /// Handler only queues; no subscriber runs until the next update.
        /// </summary>
        public void Handler(T e)
            => sink.Add(e);

        private void OnUpdate()
        {
            var events = sink.ReadAndClear();

            foreach(var e in events)
                marshalledEvent(e);
        }
    }
}
