/*
 * Messages go into a dispatch queue, and commands go into it and also into a command queue so they
 * can be tracked. Dispatch serialises the dispatch queue into one packet, sends it, and turns each
 * queued command into a PendingCommand tagged with the returned seqId. Poll applies the ack and
 * nack ids buffered by the adapter events and keeps only the commands still pending after their
 * ack, timeout and nack checks. A PendingCommand can hand its command back through OnRequeue, and
 * the next Dispatch sends it again and moves it to that packet's seqId.
 */
namespace Lanrimex.Core.Networking
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using JetBrains.Annotations;
    using Lanrimex.Core.Extensions;

    /// <summary>
    /// Batches queued messages into one UDP send and tracks the commands in it until each is acked,
    /// nacked or timed out. Enqueue, dispatch, poll and purge run on one thread; the ack/nack lists
    /// are filled by adapter events and locked.
    /// </summary>
    public class Dispatcher : IDisposable
    {
        private readonly Queue<ICommand> commandQueue;

        private readonly Queue<IMessage> dispatchQueue;

        private readonly INetworkAdapter network;

        private readonly List<uint> pendingAcks;

        private readonly List<uint> pendingNacks;

        /// <summary>
        /// PendingCommands whose command was put back in the dispatch queue; the next send re-tags
        /// them with its seqId instead of creating a new PendingCommand.
        /// </summary>
        private readonly Queue<PendingCommand> requeuedCommands;

        private readonly IMessageSerialiser serialiser;

        private List<PendingCommand> pendingCommands;

        /// <summary>
        /// Set by Purge so that a Poll already walking the pending list stops.
        /// </summary>
        private bool purging;

        public Dispatcher(INetworkAdapter network, IMessageSerialiser serialiser)
        {
            this.network = network;
            this.serialiser = serialiser;

            commandQueue = new Queue<ICommand>();
            dispatchQueue = new Queue<IMessage>();
            requeuedCommands = new Queue<PendingCommand>();

            pendingCommands = new List<PendingCommand>();
            pendingAcks = new List<uint>();
            pendingNacks = new List<uint>();

            network.PacketsAcked += OnPacketsAcked;
            network.PacketsNacked += OnPacketsNacked;
        }

        [PublicAPI]
        public int CommandsPendingResponse
        {
            get { return pendingCommands.Count; }
        }

        [PublicAPI]
        public int PendingDispatch
        {
            get { return dispatchQueue.Count; }
        }

        public void Dispatch()
        {
            if (dispatchQueue.Count == 0)
            {
                return;
            }
            purging = false;

            // Gather accumulated commands and send them
            var bytes = GetBytesToSend();
            TempRttLogger.Bytes = bytes.Length;
            var seqId = network.Send(bytes);

            // Requeued commands get the new seqId
            UpdateRequeuedCommands(seqId);

            RecordPendingCommands(seqId);
        }

        public void Dispose()
        {
            network.PacketsAcked -= OnPacketsAcked;
            network.PacketsNacked -= OnPacketsNacked;
        }

        [PublicAPI]
        public void Enqueue(IMessage message)
        {
            dispatchQueue.Enqueue(message);
        }

        /// <summary>
        /// A command is sent like any message and is also queued for tracking, while a message
        /// enqueued through the other overload is sent once and never tracked.
        /// </summary>
        public void Enqueue(ICommand command)
        {
            dispatchQueue.Enqueue(command);
            commandQueue.Enqueue(command);
        }

        public void Poll()
        {
            purging = false;

            // Some events are generated from network thread, copythem here.
            uint[] acks;
            uint[] nacks;
            lock (pendingAcks)
            {
                // Each list is copied and cleared under its lock, so ids that arrive after the
                // copy wait for the next Poll rather than being lost or applied twice.
                acks = pendingAcks.ToArray();
                pendingAcks.Clear();
            }
            lock (pendingNacks)
            {
                nacks = pendingNacks.ToArray();
                pendingNacks.Clear();
            }

            // Tick over all uncompleted commands
            var pending = pendingCommands;
            // Commands are rebuilt into a fresh list, so one that is acked, timed out or nacked is
            // skipped and drops out of tracking.
            pendingCommands = new List<PendingCommand>(pending.Count);
            foreach (var pendingCommand in pending)
            {
                // purging only turns true inside this loop if Purge runs while a command is being
                // processed; the loop then stops, and the commands not yet visited are dropped
                // with the old list because Purge has already cleared the new one.
                if (purging)
                {
                    break;
                }

                // Acks are checked before the timeout and nacks last, so a command acked in this
                // Poll counts as acked even if its time has also run out.
                pendingCommand.TryAck(acks);
                if (!pendingCommand.IsPending)
                {
                    continue;
                }

                if (purging)
                {
                    break;
                }

                pendingCommand.TryTimeOut();
                if (!pendingCommand.IsPending)
                {
                    continue;
                }

                if (purging)
                {
                    break;
                }

                pendingCommand.TryNack(nacks);
                if (!pendingCommand.IsPending)
                {
                    continue;
                }

                if (purging)
                {
                    break;
                }

                pendingCommands.Add(pendingCommand);
            }

            purging = false;
        }

        [PublicAPI]
        public void Purge()
        {
            purging = true;

            commandQueue.Clear();
            dispatchQueue.Clear();
            lock (pendingAcks)
            {
                pendingAcks.Clear();
            }
            lock (pendingNacks)
            {
                pendingNacks.Clear();
            }
            pendingCommands.Clear();
            requeuedCommands.Clear();
        }

        private byte[] GetBytesToSend()
        {
            var stream = new MemoryStream();
            var length = 0;
            // Messages are concatenated in queue order with nothing added between them; for
            // example, serialised sizes of 5 and 7 bytes give a 12-byte packet.
            foreach (var message in dispatchQueue)
            {
                var bytes = serialiser.Serialise(message);
                stream.Write(bytes, 0, bytes.Length);
                length += bytes.Length;
            }
            dispatchQueue.Clear();

            stream.Position = 0;
            return stream.ReadBytes(length);
        }

        private void OnPacketsAcked(uint[] newAcks)
        {
            lock (pendingAcks)
            {
                pendingAcks.AddRange(newAcks);
            }
        }

        private void OnPacketsNacked(uint[] newNacks)
        {
            lock (pendingNacks)
            {
                pendingNacks.AddRange(newNacks);
            }
        }

        /// <summary>
        /// Given to each PendingCommand created here; it resends the command in the next packet and
        /// remembers the PendingCommand so UpdateRequeuedCommands can move it to the new seqId.
        /// </summary>
        private void OnRequeue(PendingCommand pendingCommand)
        {
            dispatchQueue.Enqueue(pendingCommand.Command);
            requeuedCommands.Enqueue(pendingCommand);
        }

        private void RecordPendingCommands(uint seqId)
        {
            foreach (var command in commandQueue)
            {
                var pendingCommand = new PendingCommand(seqId, command, OnRequeue);
                pendingCommands.Add(pendingCommand);
            }
            commandQueue.Clear();
        }

        private void UpdateRequeuedCommands(uint seqId)
        {
            foreach (var pendingCommand in requeuedCommands)
            {
                pendingCommand.UpdateSeqId(seqId);
            }
            requeuedCommands.Clear();
        }
    }
}
