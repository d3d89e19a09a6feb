/*
 * Extends IMessage with methods to Ack, Nack, Cancel or TimeOut a command, matching events for
 * listeners, and nullable Retries and Ttl values.
 */
using System;

namespace Lanrimex.Core.Networking
{
    public interface ICommand : IMessage
    {
        event Action<ICommand> Acked;
        event Action<ICommand> Cancelled;
        event Action<ICommand> Nacked;
        event Action<ICommand> TimedOut;
        bool IsCancelled { get; }
        int? Retries { get; }
        int? Ttl { get; }
        void Ack();
        void Cancel();
        void Nack();
        void TimeOut();
    }
}
