/*
 * Declares the room events KSD subscribes to on construction, unsubscribes from on disposal and
 * relays to overlay states, plus four parameterless calls.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using A;
    using System;
    using Lanrimex.Core.Networking;

    public interface RQD
    {
        event Action FC;

        event Action GC;

        event Action<INetworkInterface> HC;

        event Action IC;

        event Action<string> JC;

        void KC();

        void LC();

        void MC();

        void NC();
    }
}
